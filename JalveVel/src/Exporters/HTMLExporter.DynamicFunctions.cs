/*
 * Builds the script text that gives the exported HTML page per-instance state and helper functions
 * for interactive items; most fragments are emitted as B+="..."; statements. DynamicFunctions
 * scans every scene, layer and sprite of an ISceneHolder once for each enabled feature: toggles,
 * text, checkboxes, video, timelines, image grids, image sequences, sliders and image viewers. For
 * each matching sprite it writes a variable named from the sprite's scene, layer and item
 * position. It also keeps one library item per name, so each per-item update function is written
 * once. Timelines recurse into their own scene data with a longer id prefix, sharing RepeatItem
 * and HED with the outer call. Image sizing helpers requested along the way are written at the
 * end.
 */
using System;
using System.Collections.Generic;

using SolbeRia;
using QuataRex;
using QuataRex.Animation;
using QuataRex.CustomValues;


namespace JalveVel.Exporters
{
    internal partial class HTMLExporter
    {
        /// <summary>
        /// Returns script text for one scene holder. ParentId prefixes every generated id, so
        /// nested timelines get distinct names. RepeatItem is shared across the recursive calls and
        /// marks helpers that must appear only once. HED supplies the line endings and the value
        /// handed to GetFunctionName. Each section below is gated by a Has... member of the class
        /// or by a HED count; a disabled section appends nothing.
        /// </summary>
        static string DynamicFunctions(ISceneHolder MySceneHolder, string ParentId, Dictionary<string, bool> RepeatItem, HTMLExporterDetails HED)
        {
            // Collects every emitted fragment in order. Sections append in a fixed sequence:
            // toggle, text, checkbox, video, timeline, grid, sequence, slider, viewer, then
            // renderers. The returned text follows that same order, with nested timeline output
            // spliced in where each timeline instance is declared.
            HCStringBuilder OutputS = new HCStringBuilder();

            //-- Get All Toggle Items
            Dictionary<string, bool> FunctionList = new Dictionary<string, bool>();
            // These lists hold one library item per ItemName. Several sprites can place the same
            // item, and each sprite still gets its own Details variable. The update function named
            // from the item (IVUpdate, ISUpdate, IGUpdate, SLUpdate or TUpdate plus the name) is
            // written once, from the first sprite found. FunctionList, declared just above,
            // gathers the SizeImg renderer names to write at the end. It is local, so each nested
            // timeline call keeps its own list.
            Dictionary<string, ImageViewer> ImageViewList = new Dictionary<string, ImageViewer>();
            Dictionary<string, InputSlider> SliderList = new Dictionary<string, InputSlider>();
            Dictionary<string, ImageSequence> ImageSequenceList = new Dictionary<string, ImageSequence>();
            Dictionary<string, ImageGrid> ImageGridList = new Dictionary<string, ImageGrid>();
            Dictionary<string, Timeline> TimelineList = new Dictionary<string, Timeline>();
            // Holds the sprite's ItemName just before it is used as a key in one of the per-name
            // lists.
            string TempInstanceName = null;
            Sprite MySprite;
            ILibraryItem MyLibItem;

            // Each section that scans the scenes uses the same walk: scenes in index order, layers
            // from the highest index down to 0, and items from last to first. Sprites are skipped
            // if they have no frames (Count 0), an empty ItemName, or a name missing from the
            // library. For ParentId "P" and the sprite at scene 0, layer 2, item 1, the id is
            // PC0L2S1, and this branch emits PC0L2S1Toggle=false.
            if (HasToggle)
            {
                for (int SceneCount = 0; SceneCount < MySceneHolder.SceneCount; SceneCount++)
                {
                    Scene MyScene = MySceneHolder[SceneCount];
                    for (int LayerCount = MyScene.LayerCount - 1; LayerCount >= 0; LayerCount--)
                    {
                        for (int ItemCount = MyScene[LayerCount].Count - 1; ItemCount >= 0; ItemCount--)
                        {
                            MySprite = MyScene[LayerCount][ItemCount];
                            if (MySprite.Count > 0 && !string.IsNullOrEmpty(MySprite.ItemName) && MySceneHolder.Library.Contains(MySprite.ItemName))
                            {
                                MyLibItem = MySceneHolder.Library[MySprite.ItemName];
                                // Only ToggleButton items get the flag, and it is written as false
                                // whatever the item's own settings are.
                                if (MyLibItem != null && MyLibItem.Type == LibraryItemTypes.ToggleButton)
                                {
                                    OutputS.Append("B+=\"var " + ParentId + "C" + SceneCount + "L" + LayerCount + "S" + ItemCount + "Toggle=false;" + HED.ER + "\";" + HED.E);
                                }
                            }
                        }
                    }
                }
            }
            // TextBox and Link items each get a FontSize variable holding the library item's font
            // size at export time, as one number per instance, e.g. PC0L2S1FontSize=24.
            if (HasText)
            {
                for (int SceneCount = 0; SceneCount < MySceneHolder.SceneCount; SceneCount++)
                {
                    Scene MyScene = MySceneHolder[SceneCount];
                    for (int LayerCount = MyScene.LayerCount - 1; LayerCount >= 0; LayerCount--)
                    {
                        for (int ItemCount = MyScene[LayerCount].Count - 1; ItemCount >= 0; ItemCount--)
                        {
                            MySprite = MyScene[LayerCount][ItemCount];
                            if (MySprite.Count > 0 && !string.IsNullOrEmpty(MySprite.ItemName) && MySceneHolder.Library.Contains(MySprite.ItemName))
                            {
                                MyLibItem = MySceneHolder.Library[MySprite.ItemName];
                                // TextBox and Link are cast to their own types before the font is
                                // read; both expose Font.FontSize the same way.
                                if (MyLibItem != null && MyLibItem.Type == LibraryItemTypes.TextBox)
                                {
                                    OutputS.Append("B+=\"var " + ParentId + "C" + SceneCount + "L" + LayerCount + "S" + ItemCount + "FontSize=" + ((TextBox)MyLibItem).Font.FontSize + ";" + HED.ER + "\";" + HED.E);
                                }
                                else if (MyLibItem != null && MyLibItem.Type == LibraryItemTypes.Link)
                                {
                                    OutputS.Append("B+=\"var " + ParentId + "C" + SceneCount + "L" + LayerCount + "S" + ItemCount + "FontSize=" + ((Link)MyLibItem).Font.FontSize + ";" + HED.ER + "\";" + HED.E);
                                }
                            }
                        }
                    }
                }
            }

            // Checkboxes and radio buttons go through the same InputCheckbox path. Items with
            // UseNativeStyle set are skipped entirely, so they get no Checked variable and never
            // join an option group.
            if (HasCheckbox)
            {
                InputCheckbox MyInputC;
                //-- Groups added here
                Dictionary<string, List<string>> GroupList = new Dictionary<string, List<string>>();
                // GroupList maps an OptionGroup name to the ids of its members. It is cleared at
                // the start of each scene, so groups never span scenes. A group name reused in two
                // scenes yields two separate arrays and functions, whose names include the scene
                // number.
                List<string> TheList = null;
                for (int SceneCount = 0; SceneCount < MySceneHolder.SceneCount; SceneCount++)
                {
                    Scene MyScene = MySceneHolder[SceneCount];
                    // Clearing here, per scene, is what scopes groups to a scene. Without it,
                    // later scenes would append their ids to earlier groups and write every
                    // earlier group's array and function again.
                    GroupList.Clear();
                    for (int LayerCount = MyScene.LayerCount - 1; LayerCount >= 0; LayerCount--)
                    {
                        for (int ItemCount = MyScene[LayerCount].Count - 1; ItemCount >= 0; ItemCount--)
                        {
                            MySprite = MyScene[LayerCount][ItemCount];
                            if (MySprite.Count > 0 && !string.IsNullOrEmpty(MySprite.ItemName) && MySceneHolder.Library.Contains(MySprite.ItemName))
                            {
                                MyLibItem = MySceneHolder.Library[MySprite.ItemName];
                                if (MyLibItem != null)
                                {
                                    // InputRadio items are cast to InputCheckbox as well, so this
                                    // path relies on radio items being InputCheckbox instances.
                                    if (MyLibItem.Type == LibraryItemTypes.InputCheckbox || MyLibItem.Type == LibraryItemTypes.InputRadio)
                                    {
                                        MyInputC = (InputCheckbox)MyLibItem;
                                        if (!MyInputC.UseNativeStyle)
                                        {
                                            // Checked is the lowercased .NET bool text, giving
                                            // true or false as a script literal. Focused is
                                            // declared only when UseFocus is set, and it starts
                                            // false.
                                            OutputS.Append("B+=\"var " + ParentId + "C" + SceneCount + "L" + LayerCount + "S" + ItemCount + "Checked=" + MyInputC.Checked.ToString().ToLower() + ";" + HED.ER + "\";" + HED.E);
                                            if (MyInputC.UseFocus)
                                            {
                                                OutputS.Append("B+=\"var " + ParentId + "C" + SceneCount + "L" + LayerCount + "S" + ItemCount + "Focused=false;" + HED.ER + "\";" + HED.E);
                                            }
                                            // UnCheck Function for Option list is added here
                                            if (MyInputC.Option && !string.IsNullOrEmpty((string)MyInputC.OptionGroup))
                                            {
                                                // Only items with Option set and a non-empty
                                                // OptionGroup join a group. Members are added in
                                                // walk order, highest layer first; e.g. a group
                                                // "Size" in scene 0 might collect PC0L3S0 and then
                                                // PC0L1S2.
                                                if (GroupList.ContainsKey((string)MyInputC.OptionGroup))
                                                {
                                                    TheList = GroupList[(string)MyInputC.OptionGroup];
                                                }
                                                else
                                                {
                                                    TheList = new List<string>();
                                                    GroupList.Add((string)MyInputC.OptionGroup, TheList);
                                                }
                                                TheList.Add(ParentId + "C" + SceneCount + "L" + LayerCount + "S" + ItemCount);
                                            }//-- End

                                        }
                                    }
                                }
                            }
                        }
                    }
                    // For each group of the scene just walked, writes an array of member ids and
                    // an UnCheck function. Their names are built from ParentId, C, the scene
                    // number and _Group_ or _UnCheck_ plus the group key. They are passed through
                    // GetVariableName and GetFunctionName, so the literal output names depend on
                    // those helpers.
                    if (GroupList.Count > 0)
                    {
                        foreach (KeyValuePair<string, List<string>> ThisGroup in GroupList)
                        {
                            OutputS.Append("B+=\"var " + GetVariableName(ParentId + "C" + SceneCount + "_Group_" + ThisGroup.Key) + "=new Array(");
                            for (int SubCount = 0; SubCount < ThisGroup.Value.Count; SubCount++)
                            {
                                if (SubCount > 0)
                                {
                                    OutputS.Append(",");
                                }
                                // Each id is wrapped in escaped quotes because the array literal
                                // itself sits inside the quoted B+= string; an unescaped quote
                                // would end that string early.
                                OutputS.Append("\\\"" + ThisGroup.Value[SubCount] + "\\\"");
                            }
                            OutputS.Append(");" + HED.ER + "\";" + HED.E);

                            //-- Creates the Uncheck function
                            OutputS.Append("B+=\"function " + GetFunctionName(ParentId + "C" + SceneCount + "_UnCheck_" + ThisGroup.Key, HED) + "(Option){" + HED.ER + "\";" + HED.E);
                            // The emitted UnCheck(Option) walks the group array and skips the
                            // member equal to Option. For every other id it fetches the node
                            // through GetNode, copies the node's alt into its src, and sets
                            // window[id+"Checked"] to false. The member passed as Option is left
                            // as it is.
                            OutputS.Append("B+=\"var ID;" + HED.ER + "\";" + HED.E);
                            OutputS.Append("B+=\"for(var i=0;i<" + GetVariableName(ParentId + "C" + SceneCount + "_Group_" + ThisGroup.Key) + ".length;i++){" + HED.ER + "\";" + HED.E);
                            OutputS.Append("B+=\"ID=" + GetVariableName(ParentId + "C" + SceneCount + "_Group_" + ThisGroup.Key) + "[i];" + HED.ER + "\";" + HED.E);
                            OutputS.Append("B+=\"if(ID!=Option){" + HED.ER + "\";" + HED.E);
                            OutputS.Append("B+=\"var Div=" + GetFunctionName("GetNode", HED) + "(ID);Div.src=Div.alt;" + HED.ER + "\";" + HED.E);
                            OutputS.Append("B+=\"window[ID+\\\"Checked\\\"]=false;" + HED.ER + "\";" + HED.E);
                            OutputS.Append("B+=\"}}}" + HED.ER + "\";" + HED.E);
                            //-- End
                        }
                    }
                }
            }

            // Runs when HasVideo is set or HED.SoundsUsed is non-empty. In the sound-only case the
            // scan finds no VideoCanvas, and only UpdateVideoJS is written.
            if (HasVideo || HED.SoundsUsed.Count > 0)
            {
                for (int SceneCount = 0; SceneCount < MySceneHolder.SceneCount; SceneCount++)
                {
                    Scene MyScene = MySceneHolder[SceneCount];
                    for (int LayerCount = MyScene.LayerCount - 1; LayerCount >= 0; LayerCount--)
                    {
                        for (int ItemCount = MyScene[LayerCount].Count - 1; ItemCount >= 0; ItemCount--)
                        {
                            MySprite = MyScene[LayerCount][ItemCount];
                            if (MySprite.Count > 0 && !string.IsNullOrEmpty(MySprite.ItemName) && MySceneHolder.Library.Contains(MySprite.ItemName))
                            {
                                MyLibItem = MySceneHolder.Library[MySprite.ItemName];
                                if (MyLibItem != null && MyLibItem.Type == LibraryItemTypes.VideoCanvas)
                                {
                                    // Each VideoCanvas gets a Details object made by a named
                                    // constructor expression, starting with Volume 100 and
                                    // Position, Duration and Buffer at 0.
                                    OutputS.Append("B+=\"var " + ParentId + "C" + SceneCount + "L" + LayerCount + "S" + ItemCount + "Details=new function " + GetFunctionName("CreateV", HED) + "(){this.Volume=100;this.Position=0;this.Duration=0;this.Buffer=0;};" + HED.ER + "\";" + HED.E);
                                }
                            }
                        }
                    }
                }
                //-- Update Video for YouTube, Vimeo and DailyMotion
                OutputS.Append("B+=\"function UpdateVideoJS(Id,Position,Duration,Volume,Buffer){" + HED.ER + "\";" + HED.E);
                // UpdateVideoJS is written with its literal name rather than through
                // GetFunctionName, so its output name stays fixed. It finds the instance through
                // window[Id+"Details"] and copies Position, Duration and Volume into it. Id must
                // be the generated id, e.g. PC0L2S1 to reach PC0L2S1Details.
                OutputS.Append("B+=\"var Details=window[Id+\\\"Details\\\"];" + HED.ER + "\";" + HED.E);
                OutputS.Append("B+=\"Details.Position=Position;" + HED.ER + "\";" + HED.E);
                OutputS.Append("B+=\"Details.Duration=Duration;" + HED.ER + "\";" + HED.E);
                OutputS.Append("B+=\"Details.Volume=Volume;" + HED.ER + "\";" + HED.E);
                OutputS.Append("B+=\"}" + HED.ER + "\";" + HED.E);
            }

            //-- Create Timelines
            if (HasTimeline)
            {
                // Timelines are written in three steps. Each instance first gets a Details
                // variable, then its nested content is exported recursively, and finally one
                // TUpdate function is written per distinct timeline item name.
                Timeline MyTimeline;
                string IntendedScriptId;
                for (int SceneCount = 0; SceneCount < MySceneHolder.SceneCount; SceneCount++)
                {
                    Scene MyScene = MySceneHolder[SceneCount];
                    for (int LayerCount = MyScene.LayerCount - 1; LayerCount >= 0; LayerCount--)
                    {
                        for (int ItemCount = MyScene[LayerCount].Count - 1; ItemCount >= 0; ItemCount--)
                        {
                            MySprite = MyScene[LayerCount][ItemCount];
                            if (MySprite.Count > 0 && !string.IsNullOrEmpty(MySprite.ItemName) && MySceneHolder.Library.Contains(MySprite.ItemName))
                            {
                                MyLibItem = (ILibraryItem)MySceneHolder.Library[MySprite.ItemName];
                                if (MyLibItem != null && MyLibItem.Type == LibraryItemTypes.Timeline)
                                {
                                    MyTimeline = (Timeline)MyLibItem;
                                    // A timeline whose data has no scenes is skipped entirely: no
                                    // Details, no recursion and no TUpdate entry.
                                    if (MyTimeline.TimelineData.SceneCount > 0)
                                    {
                                        // IntendedScriptId stays the bare word null unless
                                        // ParentScriptId or ScriptId is non-empty. In that case it
                                        // becomes their quoted concatenation, e.g. "Main" and
                                        // "Intro" give an escaped "MainIntro" inside the emitted
                                        // string.
                                        IntendedScriptId = "null";
                                        if (!string.IsNullOrEmpty(MySprite.ParentScriptId) || !string.IsNullOrEmpty(MySprite.ScriptId))
                                        {
                                            IntendedScriptId = "\\\"" + MySprite.ParentScriptId + MySprite.ScriptId + "\\\"";
                                        }
                                        // CreateT receives, in order: the timeline speed, the
                                        // auto-play and loop flags lowered to true or false, the
                                        // current scene's LastTime, and the script id. TUpdate
                                        // below reads Time, Playing, Speed, Loop, LastTime,
                                        // InClip, InLoop, StartTime and EndTime from this same
                                        // Details object.
                                        OutputS.Append("B+=\"var " + ParentId + "C" + SceneCount + "L" + LayerCount + "S" + ItemCount + "Details=" + GetFunctionName("CreateT", HED) + "(" + MyTimeline.Speed + "," + Tools.StringToLower(MyTimeline.TimelineData.AutoPlay.ToString()) + "," + Tools.StringToLower(MyTimeline.TimelineData.Loop.ToString()) + "," + MyTimeline.TimelineData.CurrentScene.LastTime + "," + IntendedScriptId + ");" + HED.ER + "\";" + HED.E);
                                        // Only the first timeline sprite for a given item name is
                                        // stored. Later instances still get their own Details and
                                        // nested output but share that name's TUpdate.
                                        TempInstanceName = MySprite.ItemName;
                                        if (!TimelineList.ContainsKey(TempInstanceName))
                                        {
                                            TimelineList.Add(TempInstanceName, MyTimeline);
                                        }

                                        // The timeline's own scene holder is exported with
                                        // ParentId extended by this sprite's position, so its
                                        // items get ids like PC0L2S1C0L0S3 that cannot collide
                                        // with outer ones. RepeatItem and HED are passed through,
                                        // which keeps one-time helpers single across levels. The
                                        // nested output is appended right after this instance's
                                        // Details line.
                                        OutputS.Append(DynamicFunctions(MyTimeline.TimelineData, ParentId + "C" + SceneCount + "L" + LayerCount + "S" + ItemCount, RepeatItem, HED));
                                    }
                                }
                            }
                        }
                    }
                }

                // Writes one TUpdate<name>(Id,Span,MovieSpeed) per timeline item name. While
                // Playing, it advances Details.Time by Span*Speed*MovieSpeed; e.g. Span 0.5, Speed
                // 2 and MovieSpeed 1 add 1 per call. A negative product runs time backwards.
                foreach (KeyValuePair<string, Timeline> kvp in TimelineList)
                {
                    //-- Loop Audio and Video
                    MyTimeline = kvp.Value;
                    OutputS.Append("B+=\"function " + GetFunctionName("TUpdate" + kvp.Key, HED) + "(Id,Span,MovieSpeed){" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var Details=window[Id+\\\"Details\\\"];" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"if(Details.Playing){Details.Time+=Span*Details.Speed*MovieSpeed;" + HED.ER + "\";" + HED.E);
                    // Sound and script triggers are taken from TimelineData.CurrentScene only, not
                    // from every scene of the timeline.
                    Scene MyScene = kvp.Value.TimelineData.CurrentScene;
                    // The trigger block is written only when timeline sounds are flagged or the
                    // scene has scripts. It fires once per whole-number time step. Time 4.7 gives
                    // IntTime 4, and nothing fires again until IntTime or the movie's scene
                    // variable changes, so a frame at Time 4 triggers once while time passes from
                    // 4 to 4.99.
                    if (HasTimelineSounds || MyScene.Scripts.Count > 0)
                    {
                        OutputS.Append("B+=\"var IntTime=parseInt(Details.Time);if(IntTime!=Details.LastIntTime||" + GetVariableName("Scene") + "!=Details.LastIntScene){Details.LastIntTime=IntTime;Details.LastIntScene=" + GetVariableName("Scene") + ";" + HED.ER + "\";" + HED.E);
                        for (int LayerCount = MyScene.LayerCount - 1; LayerCount >= 0; LayerCount--)
                        {
                            for (int ItemCount = MyScene[LayerCount].Count - 1; ItemCount >= 0; ItemCount--)
                            {
                                MySprite = MyScene[LayerCount][ItemCount];
                                if (MySprite.Count > 0)
                                {
                                    // The item is looked up by ItemName in MySceneHolder.Library
                                    // without the Contains check used elsewhere. Every sprite with
                                    // frames in the timeline scene therefore has to name an item
                                    // present in that library.
                                    ILibraryItem MyItem = MySceneHolder.Library[MySprite.ItemName];
                                    if (MyItem.Type == LibraryItemTypes.Sound || MyItem.Type == LibraryItemTypes.AdvanceSound)
                                    {
                                        // Each frame of a sound sprite becomes a check against its
                                        // Time. A Play frame calls SoundPlay with the item name
                                        // and its Loop flag as true or false; any other frame
                                        // calls SoundStop. E.g. a play frame at 0 and a stop frame
                                        // at 40 give two checks, at IntTime 0 and 40.
                                        for (int MyIndex = 0; MyIndex < MySprite.Count; MyIndex++)
                                        {
                                            Frame MyFrame = MySprite[MyIndex];
                                            if (MyFrame.Play)
                                            {
                                                if (MyFrame.Loop)
                                                {
                                                    OutputS.Append("B+=\"if(IntTime==" + MyFrame.Time + "){SoundPlay(\\\"" + MySprite.ItemName + "\\\",true);}" + HED.ER + "\";" + HED.E);
                                                }
                                                else
                                                {
                                                    OutputS.Append("B+=\"if(IntTime==" + MyFrame.Time + "){SoundPlay(\\\"" + MySprite.ItemName + "\\\",false);}" + HED.ER + "\";" + HED.E);
                                                }
                                            }
                                            else
                                            {
                                                OutputS.Append("B+=\"if(IntTime==" + MyFrame.Time + "){SoundStop(\\\"" + MySprite.ItemName + "\\\");}" + HED.ER + "\";" + HED.E);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // -- Check and Perform Script (onTime)
                        if (MyScene.Scripts.Count > 0)
                        {
                            ScriptFrame MyScriptF;
                            // Scripts with empty text are skipped, but ScriptCount still counts
                            // them, so the called name Frame_<item>_0_<index> keeps the script's
                            // position in Scripts. E.g. the third script, at Time 12, calls the
                            // function named from Frame_<item>_0_2 with Details.ID when IntTime is
                            // 12.
                            for (int ScriptCount = 0; ScriptCount < MyScene.Scripts.Count; ScriptCount++)
                            {
                                MyScriptF = MyScene.Scripts[ScriptCount];
                                if (!string.IsNullOrEmpty((string)MyScriptF.Script))
                                {
                                    OutputS.Append("B+=\"if(IntTime==" + MyScriptF.Time + "){" + GetFunctionName("Frame_" + kvp.Key + "_0_" + ScriptCount, HED) + "(Details.ID);}" + HED.ER + "\";" + HED.E);
                                }
                            }
                        }
                        // Closes the block that runs only when the whole-number time or scene
                        // changed.
                        OutputS.Append("B+=\"}" + HED.ER + "\";" + HED.E);
                    }

                    // Handles the end of the range, chosen by Details flags. InClip: once time
                    // passes EndTime in the direction of travel, it is clamped to EndTime and
                    // playback stops with the clip and loop flags cleared. InLoop: passing EndTime
                    // jumps back to StartTime. Otherwise the whole timeline applies: going forward
                    // past LastTime wraps to 0 if Loop is set, or stops; going backward below 0
                    // wraps to LastTime, or stops. E.g. LastTime 100 with Loop on turns Time 101
                    // into 0.
                    OutputS.Append("B+=\"if(Details.InClip){if(Details.Speed*MovieSpeed>0&&Details.Time>=Details.EndTime){Details.Time=Details.EndTime;Details.Playing=false;Details.InClip=false;Details.InLoop=false;}if(Details.Speed*MovieSpeed<0&&Details.Time<=Details.EndTime){Details.Time=Details.EndTime;Details.Playing=false;Details.InClip=false;Details.InLoop=false;}}else{if(Details.InLoop){if(Details.Speed*MovieSpeed>0&&Details.Time>=Details.EndTime){Details.Time=Details.StartTime;}if(Details.Speed*MovieSpeed<0&&Details.Time<=Details.EndTime){Details.Time=Details.StartTime;}}else{if(Details.Speed*MovieSpeed>0&&Details.Time>Details.LastTime){if(Details.Loop){Details.Time=0;}else{Details.Playing=false;Details.InClip=false;Details.InLoop=false;}}if(Details.Speed*MovieSpeed<0&&Details.Time<0){if(Details.Loop){Details.Time=Details.LastTime;}else{Details.Playing=false;Details.InClip=false;Details.InLoop=false;}}}}" + HED.ER + "\";" + HED.E);
                    // Closes the if(Details.Playing) block opened above and the TUpdate function
                    // itself.
                    OutputS.Append("B+=\"}}" + HED.ER + "\";" + HED.E);
                }
            }
            //-- Create Image Grid
            if (HasImageGrid)
            {
                // Each ImageGrid instance gets Details with its layout fields zeroed and two
                // arrays of natural image widths and heights, taken from the library at export
                // time. One IGUpdate per grid item name then lays the images out again on every
                // call.
                ImageGrid MyImageGrid;
                for (int SceneCount = 0; SceneCount < MySceneHolder.SceneCount; SceneCount++)
                {
                    Scene MyScene = MySceneHolder[SceneCount];
                    for (int LayerCount = MyScene.LayerCount - 1; LayerCount >= 0; LayerCount--)
                    {
                        for (int ItemCount = MyScene[LayerCount].Count - 1; ItemCount >= 0; ItemCount--)
                        {
                            MySprite = MyScene[LayerCount][ItemCount];
                            if (MySprite.Count > 0 && !string.IsNullOrEmpty(MySprite.ItemName) && MySceneHolder.Library.Contains(MySprite.ItemName))
                            {
                                MyLibItem = MySceneHolder.Library[MySprite.ItemName];
                                if (MyLibItem != null && MyLibItem.Type == LibraryItemTypes.ImageGrid)
                                {
                                    MyImageGrid = (ImageGrid)MyLibItem;
                                    OutputS.Append("B+=\"var " + ParentId + "C" + SceneCount + "L" + LayerCount + "S" + ItemCount + "Details=new function " + GetFunctionName("CreateIG", HED) + "(){this.InnerWidth=0;this.InnerHeight=0;this.MaxWidth=0;this.MaxHeight=0;this.ImgWidths=new Array(");
                                    for (int Count = 0; Count < MyImageGrid.ImageList.Count; Count++)
                                    {
                                        if (Count > 0)
                                        {
                                            OutputS.Append(",");
                                        }
                                        // Entries follow the grid's ImageList by index. A name
                                        // whose library item is not a BitmapItem writes "0", which
                                        // keeps the width and height arrays aligned. Values are
                                        // quoted strings, so the script converts them implicitly
                                        // when comparing and dividing.
                                        MyLibItem = MySceneHolder.Library[MyImageGrid.ImageList[Count].Name];
                                        if (MyLibItem is BitmapItem)
                                        {
                                            OutputS.Append("\\\"" + ((HCImage)MyLibItem.Value).Width + "\\\"");
                                        }
                                        else
                                        {
                                            OutputS.Append("\\\"0\\\"");
                                        }
                                    }
                                    OutputS.Append(");this.ImgHeights=new Array(");
                                    for (int Count = 0; Count < MyImageGrid.ImageList.Count; Count++)
                                    {
                                        if (Count > 0)
                                        {
                                            OutputS.Append(",");
                                        }
                                        MyLibItem = MySceneHolder.Library[MyImageGrid.ImageList[Count].Name];
                                        if (MyLibItem is BitmapItem)
                                        {
                                            OutputS.Append("\\\"" + ((HCImage)MyLibItem.Value).Height + "\\\"");
                                        }
                                        else
                                        {
                                            OutputS.Append("\\\"0\\\"");
                                        }
                                    }
                                    OutputS.Append(");};" + HED.ER + "\";" + HED.E);
                                    TempInstanceName = MySprite.ItemName;
                                    if (!ImageGridList.ContainsKey(TempInstanceName))
                                    {
                                        ImageGridList.Add(TempInstanceName, MyImageGrid);
                                    }
                                }
                            }
                        }
                    }
                }
                // IGUpdate<name> expects Div.firstChild to hold one holder per image, each
                // containing an img. It walks them with ImgH and nextSibling in step with the
                // width array, so the DOM order must match ImageList order. Padding, cell size and
                // spacing are written as numbers that are multiplied by the PScale variable at run
                // time.
                foreach (KeyValuePair<string, ImageGrid> KVP in ImageGridList)
                {
                    MyImageGrid = KVP.Value;
                    OutputS.Append("B+=\"function " + GetFunctionName("IGUpdate" + KVP.Key, HED) + "(Id,Span,MovieSpeed){" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var Div=window[Id];" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var Details=window[Id+\\\"Details\\\"];" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var ImgP=Div.firstChild,ImgH=Div.firstChild.firstChild,Img;" + HED.ER + "\";" + HED.E);
                    // PosX and PosY start one padding in from the top-left corner. MaxWidth and
                    // MaxHeight are reset to 0 on each call and end as the furthest cell edge plus
                    // padding.
                    OutputS.Append("B+=\"var PosX=" + MyImageGrid.Padding + "*" + GetVariableName("PScale") + ",PosY=" + MyImageGrid.Padding + "*" + GetVariableName("PScale") + ",ScaleX=1,ScaleY=1;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.InnerWidth=Div.clientWidth;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.InnerHeight=Div.clientHeight;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.MaxWidth=0;Details.MaxHeight=0;" + HED.ER + "\";" + HED.E);

                    OutputS.Append("B+=\"for(var i=0;i<Details.ImgWidths.length;i++){" + HED.ER + "\";" + HED.E);
                    // Chooses ScaleX and ScaleY for each image inside its ImageWidth x ImageHeight
                    // cell. FitCenter only shrinks: with PScale 1, a 400x200 image in a 100x100
                    // cell gets ScaleX .25 and ScaleY .5, both set to .25, and is drawn 100x50; a
                    // 60x40 image stays at 1. Fit takes the smaller ratio even when that enlarges,
                    // and Fill takes the larger, so the cell is covered. Center keeps 1, and the
                    // default scales each axis on its own.
                    switch (MyImageGrid.ImageScale)
                    {
                        case ImageViewScale.FitCenter:
                            OutputS.Append("B+=\"if(Details.ImgWidths[i]>" + MyImageGrid.ImageWidth + "*" + GetVariableName("PScale") + "){ScaleX=(" + MyImageGrid.ImageWidth + "*" + GetVariableName("PScale") + ")/Details.ImgWidths[i];}else{ScaleX=1;}" + HED.ER + "\";" + HED.E);
                            OutputS.Append("B+=\"if(Details.ImgHeights[i]>" + MyImageGrid.ImageHeight + "*" + GetVariableName("PScale") + "){ScaleY=(" + MyImageGrid.ImageHeight + "*" + GetVariableName("PScale") + ")/Details.ImgHeights[i];}else{ScaleY=1;}" + HED.ER + "\";" + HED.E);
                            OutputS.Append("B+=\"if(ScaleX<ScaleY){ScaleY=ScaleX;}else{ScaleX=ScaleY;}" + HED.ER + "\";" + HED.E);
                            break;
                        case ImageViewScale.Center:
                            OutputS.Append("B+=\"ScaleX=1;ScaleY=1;" + HED.ER + "\";" + HED.E);
                            break;
                        case ImageViewScale.Fit:
                            OutputS.Append("B+=\"ScaleX=(" + MyImageGrid.ImageWidth + "*" + GetVariableName("PScale") + ")/Details.ImgWidths[i];" + HED.ER + "\";" + HED.E);
                            OutputS.Append("B+=\"ScaleY=(" + MyImageGrid.ImageHeight + "*" + GetVariableName("PScale") + ")/Details.ImgHeights[i];" + HED.ER + "\";" + HED.E);
                            OutputS.Append("B+=\"if(ScaleX<ScaleY){ScaleY=ScaleX;}else{ScaleX=ScaleY;}" + HED.ER + "\";" + HED.E);
                            break;
                        case ImageViewScale.Fill:
                            OutputS.Append("B+=\"ScaleX=(" + MyImageGrid.ImageWidth + "*" + GetVariableName("PScale") + ")/Details.ImgWidths[i];" + HED.ER + "\";" + HED.E);
                            OutputS.Append("B+=\"ScaleY=(" + MyImageGrid.ImageHeight + "*" + GetVariableName("PScale") + ")/Details.ImgHeights[i];" + HED.ER + "\";" + HED.E);
                            OutputS.Append("B+=\"if(ScaleX>ScaleY){ScaleY=ScaleX;}else{ScaleX=ScaleY;}" + HED.ER + "\";" + HED.E);
                            break;
                        default: //-- Stretch
                            OutputS.Append("B+=\"ScaleX=(" + MyImageGrid.ImageWidth + "*" + GetVariableName("PScale") + ")/Details.ImgWidths[i];" + HED.ER + "\";" + HED.E);
                            OutputS.Append("B+=\"ScaleY=(" + MyImageGrid.ImageHeight + "*" + GetVariableName("PScale") + ")/Details.ImgHeights[i];" + HED.ER + "\";" + HED.E);
                            break;
                    }
                    // Each holder is placed at the current position at full cell size. The img
                    // inside is centred in the cell: with the 100x50 result above, its left is 0
                    // and its top is (100-50)/2 = 25.
                    OutputS.Append("B+=\"ImgH.style.left=PosX+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"ImgH.style.top=PosY+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"ImgH.style.width=(" + MyImageGrid.ImageWidth + "*" + GetVariableName("PScale") + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"ImgH.style.height=(" + MyImageGrid.ImageHeight + "*" + GetVariableName("PScale") + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                    // ImageWidth+Padding is summed in C# before output, so the emitted text holds
                    // one number multiplied by PScale. Heights and spacing are combined the same
                    // way below.
                    OutputS.Append("B+=\"if(Details.MaxWidth<PosX+(" + (MyImageGrid.ImageWidth + MyImageGrid.Padding) + "*" + GetVariableName("PScale") + ")){Details.MaxWidth=PosX+(" + (MyImageGrid.ImageWidth + MyImageGrid.Padding) + "*" + GetVariableName("PScale") + ");}" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"if(Details.MaxHeight<PosY+(" + (MyImageGrid.ImageHeight + MyImageGrid.Padding) + "*" + GetVariableName("PScale") + ")){Details.MaxHeight=PosY+(" + (MyImageGrid.ImageHeight + MyImageGrid.Padding) + "*" + GetVariableName("PScale") + ");}" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Img=ImgH.firstChild;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Img.style.left=(((" + MyImageGrid.ImageWidth + "*" + GetVariableName("PScale") + ")-(Details.ImgWidths[i]*ScaleX))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Img.style.top=(((" + MyImageGrid.ImageHeight + "*" + GetVariableName("PScale") + ")-(Details.ImgHeights[i]*ScaleY))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Img.style.width=(Details.ImgWidths[i]*ScaleX)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Img.style.height=(Details.ImgHeights[i]*ScaleY)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);

                    //-- Get Ready for next image
                    if (MyImageGrid.ArrangeType == GridArrangeTypes.Horizontal || MyImageGrid.ArrangeType == GridArrangeTypes.Diagonal)
                    {
                        // Horizontal and Diagonal arrangements fill rows. PosX steps by width plus
                        // spacing and wraps to the next row when the next cell plus padding would
                        // pass InnerWidth. With padding 5, width 100, spacing 10, PScale 1 and
                        // InnerWidth 330, cells sit at x 5, 115 and 225. The next x would be 335,
                        // and 335+105 > 330, so it wraps to x 5 one row down: three cells per row.
                        OutputS.Append("B+=\"PosX+=" + (MyImageGrid.ImageWidth + MyImageGrid.ImageSpacing) + "*" + GetVariableName("PScale") + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"if(PosX+(" + (MyImageGrid.ImageWidth + MyImageGrid.Padding) + "*" + GetVariableName("PScale") + ")>Details.InnerWidth){PosX=" + MyImageGrid.Padding + "*" + GetVariableName("PScale") + ";PosY+=" + (MyImageGrid.ImageHeight + MyImageGrid.ImageSpacing) + "*" + GetVariableName("PScale") + ";}" + HED.ER + "\";" + HED.E);
                    }
                    else
                    {
                        // All other arrangement types fill columns the same way, stepping PosY and
                        // wrapping to the next column against InnerHeight.
                        OutputS.Append("B+=\"PosY+=" + (MyImageGrid.ImageHeight + MyImageGrid.ImageSpacing) + "*" + GetVariableName("PScale") + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"if(PosY+(" + (MyImageGrid.ImageHeight + MyImageGrid.Padding) + "*" + GetVariableName("PScale") + ")>Details.InnerHeight){PosY=" + MyImageGrid.Padding + "*" + GetVariableName("PScale") + ";PosX+=" + (MyImageGrid.ImageWidth + MyImageGrid.ImageSpacing) + "*" + GetVariableName("PScale") + ";}" + HED.ER + "\";" + HED.E);
                    }
                    // Moves to the next holder. The loop runs for ImgWidths.length steps, so the
                    // grid needs at least that many holder elements.
                    OutputS.Append("B+=\"var ImgH=ImgH.nextSibling;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"}" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"}" + HED.ER + "\";" + HED.E);
                }
            }

            //-- Create Image Sequence
            if (HasImageSequence)
            {
                // Image sequences get Details holding speed, play and loop state, the image
                // sources, their names, and an ImgUrls flag per image. Img starts at -1, so the
                // first forward step in ISUpdateState lands on index 0.
                ImageSequence MyImageSequence;
                for (int SceneCount = 0; SceneCount < MySceneHolder.SceneCount; SceneCount++)
                {
                    Scene MyScene = MySceneHolder[SceneCount];
                    for (int LayerCount = MyScene.LayerCount - 1; LayerCount >= 0; LayerCount--)
                    {
                        for (int ItemCount = MyScene[LayerCount].Count - 1; ItemCount >= 0; ItemCount--)
                        {
                            MySprite = MyScene[LayerCount][ItemCount];
                            if (MySprite.Count > 0 && !string.IsNullOrEmpty(MySprite.ItemName) && MySceneHolder.Library.Contains(MySprite.ItemName))
                            {
                                MyLibItem = MySceneHolder.Library[MySprite.ItemName];
                                if (MyLibItem != null && MyLibItem.Type == LibraryItemTypes.ImageSequence)
                                {
                                    MyImageSequence = (ImageSequence)MyLibItem;
                                    OutputS.Append("B+=\"var " + ParentId + "C" + SceneCount + "L" + LayerCount + "S" + ItemCount + "Details=new function " + GetFunctionName("CreateIS", HED) + "(){this.StateTime=0;this.ISpeed=" + MyImageSequence.Speed + ";this.Speed=" + MyImageSequence.Speed + ";this.IPlaying=" + Tools.StringToLower(MyImageSequence.AutoPlay.ToString()) + ";this.Playing=" + Tools.StringToLower(MyImageSequence.AutoPlay.ToString()) + ";this.Img=-1;this.Loop=" + Tools.StringToLower(MyImageSequence.Loop.ToString()) + ";this.Imgs=new Array(");
                                    for (int Count = 0; Count < MyImageSequence.ImageList.Count; Count++)
                                    {
                                        if (Count > 0)
                                        {
                                            OutputS.Append(",");
                                        }
                                        // A source is written either as an unquoted base64
                                        // variable name, when CanEmbedImage allows it, or as a
                                        // quoted exported filename found through FindExport.
                                        if (CanEmbedImage(MySceneHolder, MyImageSequence.ImageList[Count].Name))
                                        {
                                            OutputS.Append(GetBase64VariableName(MyImageSequence.ImageList[Count].Name));
                                        }
                                        else
                                        {
                                            OutputS.Append("\\\"" + GetImageFilename(MyImageSequence.ImageList[Count].Name, FindExport(MySceneHolder, MyImageSequence.ImageList[Count].Name)) + "\\\"");
                                        }
                                    }
                                    OutputS.Append(");this.ImgNames=new Array(");
                                    for (int Count = 0; Count < MyImageSequence.ImageList.Count; Count++)
                                    {
                                        if (Count > 0)
                                        {
                                            OutputS.Append(",");
                                        }
                                        OutputS.Append("\\\"" + MyImageSequence.ImageList[Count].Name + "\\\"");
                                    }
                                    OutputS.Append(");this.ImgUrls=new Array(");
                                    for (int Count = 0; Count < MyImageSequence.ImageList.Count; Count++)
                                    {
                                        if (Count > 0)
                                        {
                                            OutputS.Append(",");
                                        }
                                        // Every ImgUrls entry is exported as false. The flag is
                                        // read by ISSetImg when it decides whether to prefix the
                                        // source.
                                        OutputS.Append("false");
                                    }

                                    OutputS.Append(");};" + HED.ER + "\";" + HED.E);
                                    TempInstanceName = MySprite.ItemName;
                                    if (!ImageSequenceList.ContainsKey(TempInstanceName))
                                    {
                                        ImageSequenceList.Add(TempInstanceName, MyImageSequence);
                                    }
                                }
                            }
                        }
                    }
                }

                // RepeatItem outlives this call and is shared with nested timeline calls.
                // ISImgLoaded, ISSetImg and ISUpdateState are therefore written at most once
                // across every call sharing it, even when sequences occur at several nesting
                // levels. The per-name ISUpdate functions below are not guarded this way.
                if (!RepeatItem.ContainsKey("ImageSequence"))
                {
                    RepeatItem.Add("ImageSequence", true);

                    //-- Only need to create this once
                    OutputS.Append("B+=\"function " + GetFunctionName("ISImgLoaded", HED) + "(Details,Inner,NewImg,Img,Id){" + HED.ER + "\";" + HED.E);
                    // ISImgLoaded runs from the new image's onload. It resets StateTime, records
                    // the loaded image's natural size for the sizing helper, and inserts the image
                    // as Inner's first child. The previous image stays behind it for ISUpdate to
                    // remove.
                    OutputS.Append("B+=\"Details.StateTime=0;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.ImgWidth=NewImg.width;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.ImgHeight=NewImg.height;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"NewImg.className=\\\"ViewImg\\\";" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Inner.insertBefore(NewImg,Inner.firstChild);" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"}" + HED.ER + "\";" + HED.E);

                    // ISSetImg returns at once for an index outside the image array. The StateTime
                    // step keeps only the amount past the threshold: 1.2 becomes 0.2 going
                    // forward, and -1.3 becomes -0.3 going backward, so leftover time carries into
                    // the next image.
                    OutputS.Append("B+=\"function " + GetFunctionName("ISSetImg", HED) + "(Id,Div,Index){" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var Details=window[Id+\\\"Details\\\"];if(Index<0||Index>=Details.Imgs.length){return;}" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var Inner=Div.firstChild;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var Img=Inner.firstChild;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var Png=Details.Imgs[Index];" + HED.ER + "\";" + HED.E);
                    // The source gets the MF prefix unless it already begins with data: or its
                    // ImgUrls flag is true.
                    OutputS.Append("B+=\"if(Png.indexOf(\\\"data:\\\")!=0&&!Details.ImgUrls[Index]){Png=MF+Png;}" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"if(Details.StateTime>0){Details.StateTime--;}else{Details.StateTime++;}" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.Img=Index;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var NewImg=new Image();" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"NewImg.onload=function(){" + GetFunctionName("ISImgLoaded", HED) + "(Details,Inner,NewImg,Img,Id);};" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"NewImg.src=Png;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"}" + HED.ER + "\";" + HED.E);

                    //-- Move to next image if time elapsed.
                    OutputS.Append("B+=\"function " + GetFunctionName("ISUpdateState", HED) + "(Id,Div,Details,Span,MovieSpeed){" + HED.ER + "\";" + HED.E);
                    // ISUpdateState advances only while Playing with at least one image, and only
                    // when looping or not yet at the end in the current direction. StateTime grows
                    // by Span*Speed*MovieSpeed. Crossing 1 steps forward and crossing -1 steps
                    // back, wrapping at either end. E.g. Speed 2, MovieSpeed 1 and Span 0.25 add
                    // 0.5 per call, so the image changes every second call.
                    OutputS.Append("B+=\"if(Details.Playing&&Details.Imgs.length>0){" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"if (Details.Loop || (Details.Speed*MovieSpeed>0&&Details.Img < Details.Imgs.length-1)||(Details.Speed*MovieSpeed<0&&Details.Img >0)){" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.StateTime+=Span*Details.Speed*MovieSpeed;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"if (Details.Speed*MovieSpeed>0&&Details.StateTime >= 1){" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.Img++;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"if(Details.Img>=Details.Imgs.length){Details.Img=0;}" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"" + GetFunctionName("ISSetImg", HED) + "(Id,Div,Details.Img);" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"}else if (Details.Speed*MovieSpeed<0&&Details.StateTime <= -1){" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.Img--;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"if(Details.Img<0){Details.Img=Details.Imgs.length-1;}" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"" + GetFunctionName("ISSetImg", HED) + "(Id,Div,Details.Img);" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"}}}}" + HED.ER + "\";" + HED.E);
                }

                //-- Create the update functions
                foreach (KeyValuePair<string, ImageSequence> kvp in ImageSequenceList)
                {
                    // ISUpdate<name> advances the state first. It then makes Inner fill the Div
                    // and sizes the first child with the SizeImg helper for the item's ImageScale,
                    // using the last loaded size. Once a new image has been inserted ahead of the
                    // old one, it removes the old last child and makes the new one visible.
                    MyImageSequence = kvp.Value;
                    OutputS.Append("B+=\"function " + GetFunctionName("ISUpdate" + kvp.Key, HED) + "(Id,Span,MovieSpeed){" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var Div=window[Id];" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var Details=window[Id+\\\"Details\\\"];" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"" + GetFunctionName("ISUpdateState", HED) + "(Id,Div,Details,Span,MovieSpeed);" + HED.ER + "\";" + HED.E);

                    OutputS.Append("B+=\"var Inner=Div.firstChild;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var Img=Inner.firstChild;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var InnerWidth=Div.clientWidth;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var InnerHeight=Div.clientHeight;" + HED.ER + "\";" + HED.E);

                    OutputS.Append("B+=\"Inner.style.left=\\\"0px\\\";" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Inner.style.top=\\\"0px\\\";" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Inner.style.width=InnerWidth+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Inner.style.height=InnerHeight+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);

                    // The helper name is built from the enum value's name, e.g. ImageScale Fit
                    // gives SizeImgFit. The same key is recorded in FunctionList, so the matching
                    // renderer is written at the end of this call.
                    OutputS.Append("B+=\"" + GetFunctionName("SizeImg" + MyImageSequence.ImageScale, HED) + "(Img,Details.ImgWidth,Details.ImgHeight,InnerWidth,InnerHeight);" + HED.ER + "\";" + HED.E);

                    // Img differs from lastChild only while two images are present, after
                    // ISImgLoaded has inserted a new one. With a single child this does nothing.
                    OutputS.Append("B+=\"if(Img!=Inner.lastChild){Img.style.display=" + GetVariableName("Visible") + ";Inner.removeChild(Inner.lastChild);}" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"}" + HED.ER + "\";" + HED.E);

                    //-- HTML 5 renderers
                    if (!FunctionList.ContainsKey("SizeImg" + MyImageSequence.ImageScale))
                    {
                        FunctionList.Add("SizeImg" + MyImageSequence.ImageScale, true);
                    }
                }
            }

            //-- Create Slider 
            if (HasSlider)
            {
                // Sliders get Details holding grab state, bar and button sizes, and the value
                // range. SLPosition and SLArrange are written once per direction in use, and
                // SLUpdate once per slider item name.
                InputSlider MyInputSlider;
                Dictionary<ImageViewTransitionDirection, bool> SliderDirectionList = new Dictionary<ImageViewTransitionDirection, bool>();
                for (int SceneCount = 0; SceneCount < MySceneHolder.SceneCount; SceneCount++)
                {
                    Scene MyScene = MySceneHolder[SceneCount];
                    for (int LayerCount = MyScene.LayerCount - 1; LayerCount >= 0; LayerCount--)
                    {
                        for (int ItemCount = MyScene[LayerCount].Count - 1; ItemCount >= 0; ItemCount--)
                        {
                            MySprite = MyScene[LayerCount][ItemCount];
                            if (MySprite.Count > 0 && !string.IsNullOrEmpty(MySprite.ItemName) && MySceneHolder.Library.Contains(MySprite.ItemName))
                            {
                                MyLibItem = MySceneHolder.Library[MySprite.ItemName];
                                if (MyLibItem != null && MyLibItem.Type == LibraryItemTypes.InputSlider)
                                {
                                    MyInputSlider = (InputSlider)MyLibItem;
                                    // Value and LastValue both start at InitialValue, so the
                                    // OnChange check in SLUpdate stays quiet until the value
                                    // moves.
                                    OutputS.Append("B+=\"var " + ParentId + "C" + SceneCount + "L" + LayerCount + "S" + ItemCount + "Details=new function " + GetFunctionName("CreateSL", HED) + "(){this.Grabbed=false;this.BarSize=" + MyInputSlider.BarSize + ";this.ButtonSize=" + MyInputSlider.ButtonSize + ";this.Value=" + MyInputSlider.InitialValue + ";this.LastValue=" + MyInputSlider.InitialValue + ";this.MinValue=" + MyInputSlider.MinValue + ";this.MaxValue=" + MyInputSlider.MaxValue + ";};" + HED.ER + "\";" + HED.E);

                                    //-- Directions is a list
                                    //-- Add Slide starter functions
                                    //-- Horizontal Left to Right
                                    //-- Vertical Down to Up
                                    //-- Add Position function
                                    //-- Add Arrange Function
                                    if (!SliderDirectionList.ContainsKey(MyInputSlider.Direction))
                                    {
                                        SliderDirectionList.Add(MyInputSlider.Direction, true);
                                    }

                                    TempInstanceName = MySprite.ItemName;
                                    if (!SliderList.ContainsKey(TempInstanceName))
                                    {
                                        SliderList.Add(TempInstanceName, MyInputSlider);
                                    }
                                }
                            }
                        }
                    }
                }
                // SLStartSlide normalises a mouse event through GetEvent, and SLStartSlideT reads
                // the first touch. Both call the direction-specific Position function with Div as
                // this, so GetLeftOffset(this) and clientWidth inside it refer to the slider
                // element.
                if (SliderDirectionList.Count > 0)
                {
                    OutputS.Append("B+=\"function " + GetFunctionName("SLStartSlide", HED) + "(Div,Details,e,Position){e=" + GetFunctionName("GetEvent", HED) + "(e);if(e!=null){var X=e.clientX,Y=e.clientY;Position.call(Div,Details,X,Y);}}" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"function " + GetFunctionName("SLStartSlideT", HED) + "(Div,Details,evnt,Position){var X=evnt.touches[0].clientX,Y=evnt.touches[0].clientY;Position.call(Div,Details,X,Y);}" + HED.ER + "\";" + HED.E);

                    foreach (KeyValuePair<ImageViewTransitionDirection, bool> DirList in SliderDirectionList)
                    {
                        // SLPosition<direction> turns a pointer coordinate into a 0..1 fraction
                        // along the slider, leaving half a button at each end. For Left_To_Right
                        // with width 200, height 20 and ButtonSize 100, BW = 100*.01*20 = 20. An X
                        // 110 px from the left edge then gives P = (110-10)/180 ≈ .556, and a
                        // range of 0..100 yields Value 55 because parseInt truncates. Reversed
                        // directions use 1-P.
                        OutputS.Append("B+=\"function " + GetFunctionName("SLPosition" + DirList.Key, HED) + "(Details,X,Y){" + HED.ER + "\";" + HED.E);
                        // Horizontal directions subtract the element's left offset from X, and
                        // vertical ones its top offset from Y; only the matching coordinate is
                        // used afterwards.
                        if (DirList.Key == ImageViewTransitionDirection.Left_To_Right || DirList.Key == ImageViewTransitionDirection.Right_To_Left)
                        {
                            OutputS.Append("B+=\"X-=" + GetFunctionName("GetLeftOffset", HED) + "(this);" + HED.ER + "\";" + HED.E);
                        }
                        else
                        {
                            OutputS.Append("B+=\"Y-=" + GetFunctionName("GetTopOffset", HED) + "(this);" + HED.ER + "\";" + HED.E);
                        }
                        OutputS.Append("B+=\"var InnerWidth=this.clientWidth;" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"var InnerHeight=this.clientHeight;" + HED.ER + "\";" + HED.E);
                        // The button size is a percentage of the cross dimension: height for
                        // horizontal sliders and width for vertical ones. The button element is
                        // then sized BW by BW.
                        switch (DirList.Key)
                        {
                            case ImageViewTransitionDirection.Right_To_Left:
                                OutputS.Append("B+=\"var BW=Details.ButtonSize*.01*InnerHeight;" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"var P=1-((X-(BW/2))/(InnerWidth-BW));" + HED.ER + "\";" + HED.E);
                                break;
                            case ImageViewTransitionDirection.Left_To_Right:
                                OutputS.Append("B+=\"var BW=Details.ButtonSize*.01*InnerHeight;" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"var P=(X-(BW/2))/(InnerWidth-BW);" + HED.ER + "\";" + HED.E);
                                break;
                            case ImageViewTransitionDirection.Bottom_To_Top:
                                OutputS.Append("B+=\"var BW=Details.ButtonSize*.01*InnerWidth;" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"var P=1-((Y-(BW/2))/(InnerHeight-BW));" + HED.ER + "\";" + HED.E);
                                break;
                            case ImageViewTransitionDirection.Top_To_Bottom:
                                OutputS.Append("B+=\"var BW=Details.ButtonSize*.01*InnerWidth;" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"var P=(Y-(BW/2))/(InnerHeight-BW);" + HED.ER + "\";" + HED.E);
                                break;
                        }
                        // Clamping turns a press beyond either end into the minimum or maximum
                        // value.
                        OutputS.Append("B+=\"if(P<0){P=0;}" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"if(P>1){P=1;}" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"var NewValue=parseInt(Details.MinValue+(P*(Details.MaxValue-Details.MinValue)));" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"Details.Value=NewValue;" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"}" + HED.ER + "\";" + HED.E);

                        // SLArrange<direction> uses three children. The first (KDiv) spans the
                        // length minus BW, starting at BW/2. The second (VDiv) has a length
                        // proportional to P. The last (BDiv) is the BW-sized button placed at P. P
                        // = (Value-Min)/(Max-Min), so 55 of 0..100 gives .55 and, in the example
                        // above, a button left of (200-20)*.55 = 99 px.
                        OutputS.Append("B+=\"function " + GetFunctionName("SLArrange" + DirList.Key, HED) + "(Div,Details){" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"var InnerWidth=Div.clientWidth;" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"var InnerHeight=Div.clientHeight;" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"var BDiv=Div.lastChild;" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"var VDiv=Div.firstChild.nextSibling;" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"var KDiv=Div.firstChild;" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"var P=(Details.Value-Details.MinValue)/(Details.MaxValue-Details.MinValue);" + HED.ER + "\";" + HED.E);
                        switch (DirList.Key)
                        {
                            // Reversed directions anchor VDiv at the far end. For Right_To_Left
                            // its left is BW/2+(W-BW)*(1-P) and its width (W-BW)*P, so it grows
                            // leftwards as the value rises. The button sits at (W-BW)*(1-P).
                            case ImageViewTransitionDirection.Right_To_Left:
                                OutputS.Append("B+=\"var BW=Details.ButtonSize*.01*InnerHeight;" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"KDiv.style.left=(BW/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"KDiv.style.width=(InnerWidth-BW)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"VDiv.style.left=((BW/2)+((InnerWidth-BW)*(1-P)))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"VDiv.style.width=((InnerWidth-BW)*P)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"BDiv.style.width=BW+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"BDiv.style.height=BW+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"BDiv.style.left=((InnerWidth-BW)*(1-P))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;
                            case ImageViewTransitionDirection.Left_To_Right:
                                OutputS.Append("B+=\"var BW=Details.ButtonSize*.01*InnerHeight;" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"KDiv.style.left=(BW/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"KDiv.style.width=(InnerWidth-BW)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"VDiv.style.left=(BW/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"VDiv.style.width=((InnerWidth-BW)*P)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"BDiv.style.width=BW+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"BDiv.style.height=BW+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"BDiv.style.left=((InnerWidth-BW)*P)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;
                            case ImageViewTransitionDirection.Bottom_To_Top:
                                OutputS.Append("B+=\"var BW=Details.ButtonSize*.01*InnerWidth;" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"KDiv.style.top=(BW/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"KDiv.style.height=(InnerHeight-BW)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"VDiv.style.top=((BW/2)+((InnerHeight-BW)*(1-P)))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"VDiv.style.height=((InnerHeight-BW)*P)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"BDiv.style.width=BW+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"BDiv.style.height=BW+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"BDiv.style.top=((InnerHeight-BW)*(1-P))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;
                            case ImageViewTransitionDirection.Top_To_Bottom:
                                OutputS.Append("B+=\"var BW=Details.ButtonSize*.01*InnerWidth;" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"KDiv.style.top=(BW/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"KDiv.style.height=(InnerHeight-BW)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"VDiv.style.top=(BW/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"VDiv.style.height=((InnerHeight-BW)*P)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"BDiv.style.width=BW+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"BDiv.style.height=BW+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                OutputS.Append("B+=\"BDiv.style.top=((InnerHeight-BW)*P)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;
                        }
                        // The button is set to block display each time it is arranged, after its
                        // size and position are set.
                        OutputS.Append("B+=\"BDiv.style.display='block';" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"}" + HED.ER + "\";" + HED.E);
                    }
                }

                //-- Update
                foreach (KeyValuePair<string, InputSlider> KVP in SliderList)
                {
                    // SLUpdate<name> re-arranges the slider on every call. When an OnChange action
                    // exists, it runs that action once per change: the emitted code compares Value
                    // with LastValue, exposes Value as a local for the text from
                    // GetValueButtonFunction, and then syncs LastValue.
                    MyInputSlider = KVP.Value;
                    OutputS.Append("B+=\"function " + GetFunctionName("SLUpdate" + KVP.Key, HED) + "(Id,Span,MovieSpeed){" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var Div=window[Id];" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var Details=window[Id+\\\"Details\\\"];" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"" + GetFunctionName("SLArrange" + KVP.Value.Direction, HED) + "(Div,Details);" + HED.ER + "\";" + HED.E);
                    // No change handler is written unless both the converted OnChange and its
                    // Value text are non-empty.
                    if (!string.IsNullOrEmpty((string)MyInputSlider.OnChange))
                    {
                        if (!string.IsNullOrEmpty(MyInputSlider.OnChange.Value))
                        {
                            OutputS.Append("B+=\"if(Details.Value!=Details.LastValue){" + HED.ER + "\";" + HED.E);
                            OutputS.Append("B+=\"var Value=Details.Value;" + GetValueButtonFunction(KVP.Key + "_OnChange", MyInputSlider.OnChange, false, HED) + HED.ER + "\";" + HED.E);
                            OutputS.Append("B+=\"Details.LastValue=Details.Value;}" + HED.ER + "\";" + HED.E);

                        }
                    }
                    OutputS.Append("B+=\"}" + HED.ER + "\";" + HED.E);
                }
            }

            //-- Create ImageViewer
            if (HasImageViewer)
            {
                // Image viewers get Details with a state machine (Loading, Waiting, Transition),
                // play and loop flags, and image arrays. They also get swipe handlers per
                // direction and the shared IVImgLoaded, IVSetImg and IVUpdateState. All of this,
                // and the per-name IVUpdate functions, is written inside the scene loop after each
                // scene's items are collected. ImageViewList then holds viewers from that scene
                // and all earlier ones.
                ImageViewer MyImageViewer;
                Dictionary<ImageViewTransitionDirection, bool> DirectionList = new Dictionary<ImageViewTransitionDirection, bool>();
                for (int SceneCount = 0; SceneCount < MySceneHolder.SceneCount; SceneCount++)
                {
                    Scene MyScene = MySceneHolder[SceneCount];
                    for (int LayerCount = MyScene.LayerCount - 1; LayerCount >= 0; LayerCount--)
                    {
                        for (int ItemCount = MyScene[LayerCount].Count - 1; ItemCount >= 0; ItemCount--)
                        {
                            MySprite = MyScene[LayerCount][ItemCount];
                            if (MySprite.Count > 0 && !string.IsNullOrEmpty(MySprite.ItemName) && MySceneHolder.Library.Contains(MySprite.ItemName))
                            {
                                MyLibItem = MySceneHolder.Library[MySprite.ItemName];
                                if (MyLibItem != null && MyLibItem.Type == LibraryItemTypes.ImageViewer)
                                {
                                    MyImageViewer = (ImageViewer)MyLibItem;
                                    // Swipe handlers are requested only for viewers with
                                    // AllowSwipe. A viewer without its own direction is counted as
                                    // Right_To_Left.
                                    if (MyImageViewer.AllowSwipe)
                                    {
                                        if (MyImageViewer.HasDirection)
                                        {
                                            if (!DirectionList.ContainsKey(MyImageViewer.TransitionDirection))
                                            {
                                                DirectionList.Add(MyImageViewer.TransitionDirection, true);
                                            }
                                        }
                                        else
                                        {
                                            if (!DirectionList.ContainsKey(ImageViewTransitionDirection.Right_To_Left))
                                            {
                                                DirectionList.Add(ImageViewTransitionDirection.Right_To_Left, true);
                                            }
                                        }
                                    }
                                    // State starts as Loading and Img at -1. MoveNext true means
                                    // the next transition runs forward.
                                    OutputS.Append("B+=\"var " + ParentId + "C" + SceneCount + "L" + LayerCount + "S" + ItemCount + "Details=new function " + GetFunctionName("CreateIV", HED) + "(){this.State=\\\"Loading\\\";this.StateTime=0;this.IPlaying=" + Tools.StringToLower(MyImageViewer.AutoPlay.ToString()) + ";this.Playing=" + Tools.StringToLower(MyImageViewer.AutoPlay.ToString()) + ";this.Img=-1;this.MoveNext=true;this.Loop=" + Tools.StringToLower(MyImageViewer.Loop.ToString()) + ";this.Imgs=new Array(");
                                    // BodyId is set on the shared library item so IVImgLoaded can
                                    // match the runtime Id to this viewer's OnChange. When several
                                    // sprites use the same item, it keeps the id of the last
                                    // sprite visited, because the item is stored once per name.
                                    MyImageViewer.BodyId = ParentId + "C" + SceneCount + "L" + LayerCount + "S" + ItemCount; // For OnChange Buttons
                                    for (int Count = 0; Count < MyImageViewer.ImageList.Count; Count++)
                                    {
                                        if (Count > 0)
                                        {
                                            OutputS.Append(",");
                                        }
                                        if (CanEmbedImage(MySceneHolder, MyImageViewer.ImageList[Count].Name))
                                        {
                                            OutputS.Append(GetBase64VariableName(MyImageViewer.ImageList[Count].Name));
                                        }
                                        else
                                        {
                                            OutputS.Append("\\\"" + GetImageFilename(MyImageViewer.ImageList[Count].Name, FindExport(MySceneHolder, MyImageViewer.ImageList[Count].Name)) + "\\\"");
                                        }
                                    }
                                    OutputS.Append(");this.ImgNames=new Array(");
                                    for (int Count = 0; Count < MyImageViewer.ImageList.Count; Count++)
                                    {
                                        if (Count > 0)
                                        {
                                            OutputS.Append(",");
                                        }
                                        OutputS.Append("\\\"" + MyImageViewer.ImageList[Count].Name + "\\\"");
                                    }
                                    OutputS.Append(");this.ImgUrls=new Array(");
                                    for (int Count = 0; Count < MyImageViewer.ImageList.Count; Count++)
                                    {
                                        if (Count > 0)
                                        {
                                            OutputS.Append(",");
                                        }
                                        OutputS.Append("false");
                                    }

                                    OutputS.Append(");};" + HED.ER + "\";" + HED.E);
                                    TempInstanceName = MySprite.ItemName;
                                    if (!ImageViewList.ContainsKey(TempInstanceName))
                                    {
                                        ImageViewList.Add(TempInstanceName, MyImageViewer);
                                    }
                                }
                            }
                        }
                    }
                    //-- Add Swipe Events
                    if (DirectionList.Count > 0)
                    {
                        // GrabX and GrabY hold the pointer position where a swipe began and are
                        // shared by all viewers. GrabX becomes -1 once a movement passes the
                        // threshold. The end handlers ignore input until GrabX is positive again,
                        // so one gesture moves at most one image.
                        OutputS.Append("B+=\"var " + GetVariableName("GrabX") + "=0," + GetVariableName("GrabY") + "=0;" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"function " + GetFunctionName("IVStartSwipe", HED) + "(e){e=" + GetFunctionName("GetEvent", HED) + "(e);if(e!=null){" + GetVariableName("GrabX") + "=e.clientX;" + GetVariableName("GrabY") + "=e.clientY;MoveX=" + GetVariableName("GrabX") + ";MoveY=" + GetVariableName("GrabY") + ";}}" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"function " + GetFunctionName("IVStartSwipeT", HED) + "(evnt){" + GetVariableName("GrabX") + "=evnt.touches[0].clientX;" + GetVariableName("GrabY") + "=evnt.touches[0].clientY;}" + HED.ER + "\";" + HED.E);

                        //-- Get Mouse
                        int SwipeButtonClearance = 20;
                        // Three functions are written for each direction. A touch wrapper and a
                        // mouse wrapper compute the movement from the grab point. The core
                        // IVEndSwipe<direction>(Id,MX,MY) needs more than 20 px along its axis.
                        // For Right_To_Left, MX -30 goes to the next image and MX 30 to the
                        // previous one, with MoveNext false; vertical directions test MY instead.
                        // An image change happens only in the Waiting state and when looping or
                        // not at that end, and only then does the function return true.
                        foreach (KeyValuePair<ImageViewTransitionDirection, bool> kvp in DirectionList)
                        {
                            OutputS.Append("B+=\"function " + GetFunctionName("IVEndSwipe" + kvp.Key + "T", HED) + "(Id,evnt){if(" + GetVariableName("GrabX") + ">0){return " + GetFunctionName("IVEndSwipe" + kvp.Key, HED) + "(Id,evnt.touches[0].clientX-" + GetVariableName("GrabX") + ",evnt.touches[0].clientY-" + GetVariableName("GrabY") + ");}else{return false;}}" + HED.ER + "\";" + HED.E);
                            OutputS.Append("B+=\"function " + GetFunctionName("IVEndSwipe" + kvp.Key + "M", HED) + "(Id,e){e=" + GetFunctionName("GetEvent", HED) + "(e);if(e!=null&&" + GetVariableName("GrabX") + ">0){return " + GetFunctionName("IVEndSwipe" + kvp.Key, HED) + "(Id,e.clientX-" + GetVariableName("GrabX") + ",e.clientY-" + GetVariableName("GrabY") + ");}else{return false;}}" + HED.ER + "\";" + HED.E);
                            OutputS.Append("B+=\"function " + GetFunctionName("IVEndSwipe" + kvp.Key, HED) + "(Id,MX,MY){" + HED.ER + "\";" + HED.E);
                            switch (kvp.Key)
                            {
                                case ImageViewTransitionDirection.Right_To_Left:
                                    OutputS.Append("B+=\"if(MX<-" + SwipeButtonClearance + "){" + GetVariableName("GrabX") + "=-1;var Details=window[Id+\\\"Details\\\"];if(Details.State==\\\"Waiting\\\"&&(Details.Loop||Details.Img<Details.Imgs.length-1)){Details.Img++;if(Details.Img>=Details.Imgs.length){Details.Img=0;}" + GetFunctionName("IVSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Details.Img,false);return true;}}" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"if(MX>" + SwipeButtonClearance + "){" + GetVariableName("GrabX") + "=-1;var Details=window[Id+\\\"Details\\\"];if(Details.State==\\\"Waiting\\\"&&(Details.Loop||Details.Img>0)){Details.Img--;if(Details.Img<0){Details.Img=Details.Imgs.length-1;}Details.MoveNext=false;" + GetFunctionName("IVSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Details.Img,false);return true;}}" + HED.ER + "\";" + HED.E);
                                    break;
                                case ImageViewTransitionDirection.Left_To_Right:
                                    OutputS.Append("B+=\"if(MX>" + SwipeButtonClearance + "){" + GetVariableName("GrabX") + "=-1;var Details=window[Id+\\\"Details\\\"];if(Details.State==\\\"Waiting\\\"&&(Details.Loop||Details.Img<Details.Imgs.length-1)){Details.Img++;if(Details.Img>=Details.Imgs.length){Details.Img=0;}" + GetFunctionName("IVSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Details.Img,false);return true;}}" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"if(MX<-" + SwipeButtonClearance + "){" + GetVariableName("GrabX") + "=-1;var Details=window[Id+\\\"Details\\\"];if(Details.State==\\\"Waiting\\\"&&(Details.Loop||Details.Img>0)){Details.Img--;if(Details.Img<0){Details.Img=Details.Imgs.length-1;}Details.MoveNext=false;" + GetFunctionName("IVSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Details.Img,false);return true;}}" + HED.ER + "\";" + HED.E);
                                    break;
                                case ImageViewTransitionDirection.Bottom_To_Top:
                                    OutputS.Append("B+=\"if(MY<-" + SwipeButtonClearance + "){" + GetVariableName("GrabX") + "=-1;var Details=window[Id+\\\"Details\\\"];if(Details.State==\\\"Waiting\\\"&&(Details.Loop||Details.Img<Details.Imgs.length-1)){Details.Img++;if(Details.Img>=Details.Imgs.length){Details.Img=0;}" + GetFunctionName("IVSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Details.Img,false);return true;}}" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"if(MY>" + SwipeButtonClearance + "){" + GetVariableName("GrabX") + "=-1;var Details=window[Id+\\\"Details\\\"];if(Details.State==\\\"Waiting\\\"&&(Details.Loop||Details.Img>0)){Details.Img--;if(Details.Img<0){Details.Img=Details.Imgs.length-1;}Details.MoveNext=false;" + GetFunctionName("IVSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Details.Img,false);return true;}}" + HED.ER + "\";" + HED.E);
                                    break;
                                case ImageViewTransitionDirection.Top_To_Bottom:
                                    OutputS.Append("B+=\"if(MY>" + SwipeButtonClearance + "){" + GetVariableName("GrabX") + "=-1;var Details=window[Id+\\\"Details\\\"];if(Details.State==\\\"Waiting\\\"&&(Details.Loop||Details.Img<Details.Imgs.length-1)){Details.Img++;if(Details.Img>=Details.Imgs.length){Details.Img=0;}" + GetFunctionName("IVSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Details.Img,false);return true;}}" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"if(MY<-" + SwipeButtonClearance + "){" + GetVariableName("GrabX") + "=-1;var Details=window[Id+\\\"Details\\\"];if(Details.State==\\\"Waiting\\\"&&(Details.Loop||Details.Img>0)){Details.Img--;if(Details.Img<0){Details.Img=Details.Imgs.length-1;}Details.MoveNext=false;" + GetFunctionName("IVSetImg", HED) + "(Id," + GetFunctionName("GetNode", HED) + "(Id),Details.Img,false);return true;}}" + HED.ER + "\";" + HED.E);
                                    break;
                            }
                            OutputS.Append("B+=\"return false;}" + HED.ER + "\";" + HED.E);
                        }
                    }

                    // IVImgLoaded runs from onload. The first load goes straight to Waiting and
                    // later loads go to Transition; the new image's natural size is stored as the
                    // B size. The image gets its source but zero size, which the sizing calls in
                    // IVUpdate replace. For a non-first load, it then runs the OnChange of the
                    // viewer whose BodyId equals Id, with Index as a 1-based position (Img 0 gives
                    // 1) and Image as the image name.
                    OutputS.Append("B+=\"function " + GetFunctionName("IVImgLoaded", HED) + "(Details,NewImg,Img,Id,Png,First){" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"if(First){Details.State=\\\"Waiting\\\";}else{Details.State=\\\"Transition\\\";}" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.StateTime=0;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.ImgBWidth=NewImg.width;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.ImgBHeight=NewImg.height;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Img.src=Png;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Img.style.width=\\\"0px\\\";" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Img.style.height=\\\"0px\\\";" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Img.style.display=" + GetVariableName("Visible") + ";" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"if(!First){" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var Index=Details.Img+1,Image=Details.ImgNames[Details.Img];" + HED.ER + "\";" + HED.E);
                    // One if(Id==...) test is written per viewer item that has an OnChange, so
                    // every viewer shares this single IVImgLoaded.
                    foreach (KeyValuePair<string, ImageViewer> kvp in ImageViewList)
                    {
                        MyImageViewer = kvp.Value;
                        if (!string.IsNullOrEmpty((string)MyImageViewer.OnChange))
                        {
                            OutputS.Append("B+=\"if(Id==\\\"" + MyImageViewer.BodyId + "\\\"){" + GetIndexImageButtonFunction(kvp.Key + "_OnChange", MyImageViewer.OnChange, false, HED) + "}" + HED.ER + "\";" + HED.E);
                        }
                    }
                    OutputS.Append("B+=\"}}" + HED.ER + "\";" + HED.E);

                    // IVSetImg returns before changing anything for an out-of-range index.
                    // Otherwise it moves the first inner container to the end, so the former
                    // incoming container becomes the outgoing one, and copies its stored B size to
                    // A. The moved container, now last, has its image hidden and receives the new
                    // source. State is Loading until onload calls IVImgLoaded.
                    OutputS.Append("B+=\"function " + GetFunctionName("IVSetImg", HED) + "(Id,Div,Index,First){" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var Details=window[Id+\\\"Details\\\"];if(Index<0||Index>=Details.Imgs.length){return;}" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var InnerA=Div.firstChild;" + HED.ER + "\";" + HED.E);
                    // Removing and re-appending the first child swaps two children. IVUpdate
                    // depends on this, since it reads the first child as outgoing and the last as
                    // incoming.
                    OutputS.Append("B+=\"Div.removeChild(InnerA);" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Div.appendChild(InnerA);" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.ImgAWidth=Details.ImgBWidth;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.ImgAHeight=Details.ImgBHeight;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var Img=InnerA.firstChild;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Img.style.display=" + GetVariableName("Hidden") + ";" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var Png=Details.Imgs[Index];" + HED.ER + "\";" + HED.E);
                    // Same source rule as for image sequences: the MF prefix is added unless the
                    // text begins with data: or the ImgUrls flag is true.
                    OutputS.Append("B+=\"if(Png.indexOf(\\\"data:\\\")!=0&&!Details.ImgUrls[Index]){Png=MF+Png;}" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.State=\\\"Loading\\\";" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.StateTime=0;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.Img=Index;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"var NewImg=new Image();" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"NewImg.onload=function(){" + GetFunctionName("IVImgLoaded", HED) + "(Details,NewImg,Img,Id,Png,First);};" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"NewImg.src=Png;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"}" + HED.ER + "\";" + HED.E);

                    //-- Move to next image if time elapsed.
                    OutputS.Append("B+=\"function " + GetFunctionName("IVUpdateState", HED) + "(Id,Div,Details,Span,WaitLength,TransitionLength){" + HED.ER + "\";" + HED.E);
                    // IVUpdateState adds Span to StateTime while playing, or while a transition
                    // runs even when paused, so a started transition completes. Waiting advances
                    // once StateTime exceeds WaitLength, wrapping when looping; e.g. WaitLength 3
                    // with Span 0.5 advances on the seventh call, at 3.5. Transition ends after
                    // TransitionLength, resets MoveNext to forward, and hides the outgoing image.
                    // Loading only accumulates time.
                    OutputS.Append("B+=\"if((Details.Playing||Details.State==\\\"Transition\\\")&&Details.Imgs.length>0){" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.StateTime+=Span;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"switch(Details.State){" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"case \\\"Waiting\\\":" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"if (Details.Loop || Details.Img < Details.Imgs.length-1){" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"if (Details.StateTime > WaitLength){" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.Img++;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"if(Details.Img>=Details.Imgs.length){Details.Img=0;}" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"" + GetFunctionName("IVSetImg", HED) + "(Id,Div,Details.Img,false);" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"}}break;case \\\"Transition\\\":" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"if (Details.StateTime > TransitionLength){" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.StateTime=0;" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.State=\\\"Waiting\\\";" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"Details.MoveNext=true;" + HED.ER + "\";" + HED.E);
                    // After the swap, Div.firstChild.firstChild is the outgoing image; hiding it
                    // leaves only the new image showing.
                    OutputS.Append("B+=\"Div.firstChild.firstChild.style.display=" + GetVariableName("Hidden") + ";" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"}break;}" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"}" + HED.ER + "\";" + HED.E);
                    OutputS.Append("B+=\"}" + HED.ER + "\";" + HED.E);

                    //-- Create the update functions
                    foreach (KeyValuePair<string, ImageViewer> kvp in ImageViewList)
                    {
                        // IVUpdate<name> runs the state step, then lays out the outgoing container
                        // (first child, A) and the incoming one (last child, B) inside the
                        // padding. A 300x200 Div with Padding 10 gives InnerWidth 280 and
                        // InnerHeight 180. WaitLength and TransitionLength are written as
                        // constants for each item name.
                        MyImageViewer = kvp.Value;
                        OutputS.Append("B+=\"function " + GetFunctionName("IVUpdate" + kvp.Key, HED) + "(Id,Span,MovieSpeed){" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"var Div=window[Id];" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"var Details=window[Id+\\\"Details\\\"];" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"" + GetFunctionName("IVUpdateState", HED) + "(Id,Div,Details,Span," + MyImageViewer.WaitLength + "," + MyImageViewer.TransitionLength + ");" + HED.ER + "\";" + HED.E);

                        OutputS.Append("B+=\"var InnerA=Div.firstChild;" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"var InnerB=Div.lastChild;" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"var ImgA=InnerA.firstChild;" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"var ImgB=InnerB.firstChild;" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"var InnerWidth=Div.clientWidth-" + (MyImageViewer.Padding * 2) + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"var InnerHeight=Div.clientHeight-" + (MyImageViewer.Padding * 2) + ";" + HED.ER + "\";" + HED.E);

                        // With a transition, Tran = StateTime/TransitionLength, running from 0 at
                        // the start to about 1 at the end. EasingStrength 100 applies the easing
                        // function named after EasingType in full. A strength between 1 and 99
                        // mixes it with linear, e.g. 30 gives Tran = 0.7*Tran + 0.3*Ease(Tran). A
                        // Custom easing or a strength of 0 leaves Tran linear. The layout below
                        // applies only during Transition; the else branch holds the resting
                        // layout.
                        if (MyImageViewer.ImageTransition != ImageViewTransition.None)
                        {
                            OutputS.Append("B+=\"var Tran=Details.StateTime/" + MyImageViewer.TransitionLength + ";" + HED.ER + "\";" + HED.E);
                            if (MyImageViewer.EasingType != EasingTypes.Custom && (int)MyImageViewer.EasingStrength == 100)
                            {
                                OutputS.Append("B+=\"Tran=" + GetFunctionName(MyImageViewer.EasingType.ToString(), HED) + "(Tran);" + HED.ER + "\";" + HED.E);
                            }
                            else if (MyImageViewer.EasingType != EasingTypes.Custom && (int)MyImageViewer.EasingStrength > 0)
                            {
                                //-- Mix easing type with linear speed
                                OutputS.Append("B+=\"Tran=(" + (1 - (.01 * (int)MyImageViewer.EasingStrength)) + "*Tran)+(" + (.01 * (int)MyImageViewer.EasingStrength) + "*" + GetFunctionName(MyImageViewer.EasingType.ToString(), HED) + "(Tran));" + HED.ER + "\";" + HED.E);
                            }

                            OutputS.Append("B+=\"if(Details.State==\\\"Transition\\\"){" + HED.ER + "\";" + HED.E);
                            switch (MyImageViewer.ImageTransition)
                            {
                                // Fade keeps both containers in place and cross-fades their
                                // images: A's opacity is 1-Tran and B's is Tran. At Tran .25, A is
                                // .75 opaque and B .25.
                                case ImageViewTransition.Fade: //cross fade
                                    OutputS.Append("B+=\"InnerA.style.left=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.top=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.width=InnerWidth+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.height=InnerHeight+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);

                                    OutputS.Append("B+=\"InnerB.style.left=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.top=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.width=InnerWidth+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.height=InnerHeight+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);

                                    // When not exporting HTML5, the IE test and its braces are
                                    // appended as plain lines without the B+= wrapper. They run in
                                    // the same script as the B+= statements and choose which of
                                    // them executes: the Alpha filter lines or the opacity lines.
                                    if (!HED.IsHTML5)
                                    {
                                        //-- Filters for old Internet Explorer versions
                                        OutputS.Append("if(IE>-1&&IE<9){" + HED.E);
                                        OutputS.Append("B+=\"ImgA.style.cssText=" + GetFunctionName("AddFilter", HED) + "(\\\"display:block;\\\",\\\"Alpha(opacity=\\\"+((1-Tran)*100)+\\\")\\\");" + HED.ER + "\";" + HED.E);
                                        OutputS.Append("B+=\"ImgB.style.cssText=" + GetFunctionName("AddFilter", HED) + "(\\\"display:block;\\\",\\\"Alpha(opacity=\\\"+(Tran*100)+\\\")\\\");" + HED.ER + "\";" + HED.E);
                                        OutputS.Append("}else{" + HED.E);
                                    }

                                    OutputS.Append("B+=\"ImgA.style.opacity=1-Tran;" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"ImgB.style.opacity=Tran;" + HED.ER + "\";" + HED.E);

                                    if (!HED.IsHTML5)
                                    {
                                        OutputS.Append("}" + HED.E);
                                    }

                                    break;
                                // Push leaves A in place and moves B in from one side. For
                                // Right_To_Left with Padding 0 and a 300 px Div, B's left is
                                // 300-300*Tran, e.g. 225 at Tran .25 and 0 at the end. With
                                // MoveNext false, after a backward swipe, it enters from the
                                // opposite side.
                                case ImageViewTransition.Push:
                                    OutputS.Append("B+=\"InnerA.style.left=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.top=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.width=InnerWidth+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.height=InnerHeight+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);

                                    switch (MyImageViewer.TransitionDirection)
                                    {
                                        case ImageViewTransitionDirection.Left_To_Right:
                                            OutputS.Append("B+=\"if(Details.MoveNext){InnerB.style.left=(" + MyImageViewer.Padding + "-Div.clientWidth+(Tran*Div.clientWidth))+" + GetVariableName("PX") + ";}else{InnerB.style.left=(" + MyImageViewer.Padding + "+Div.clientWidth-(Tran*Div.clientWidth))+" + GetVariableName("PX") + ";}" + HED.ER + "\";" + HED.E);
                                            OutputS.Append("B+=\"InnerB.style.top=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                            break;
                                        case ImageViewTransitionDirection.Right_To_Left:
                                            OutputS.Append("B+=\"if(Details.MoveNext){InnerB.style.left=(" + MyImageViewer.Padding + "+Div.clientWidth-(Tran*Div.clientWidth))+" + GetVariableName("PX") + ";}else{InnerB.style.left=(" + MyImageViewer.Padding + "-Div.clientWidth+(Tran*Div.clientWidth))+" + GetVariableName("PX") + ";}" + HED.ER + "\";" + HED.E);
                                            OutputS.Append("B+=\"InnerB.style.top=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                            break;
                                        case ImageViewTransitionDirection.Top_To_Bottom:
                                            OutputS.Append("B+=\"InnerB.style.left=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                            OutputS.Append("B+=\"if(Details.MoveNext){InnerB.style.top=(" + MyImageViewer.Padding + "-Div.clientHeight+(Tran*Div.clientHeight))+" + GetVariableName("PX") + ";}else{InnerB.style.top=(" + MyImageViewer.Padding + "+Div.clientHeight-(Tran*Div.clientHeight))+" + GetVariableName("PX") + ";}" + HED.ER + "\";" + HED.E);
                                            break;
                                        case ImageViewTransitionDirection.Bottom_To_Top:
                                            OutputS.Append("B+=\"InnerB.style.left=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                            OutputS.Append("B+=\"if(Details.MoveNext){InnerB.style.top=(" + MyImageViewer.Padding + "+Div.clientHeight-(Tran*Div.clientHeight))+" + GetVariableName("PX") + ";}else{InnerB.style.top=(" + MyImageViewer.Padding + "-Div.clientHeight+(Tran*Div.clientHeight))+" + GetVariableName("PX") + ";}" + HED.ER + "\";" + HED.E);
                                            break;
                                    }
                                    OutputS.Append("B+=\"InnerB.style.width=InnerWidth+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.height=InnerHeight+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    break;
                                // Slide moves both containers together. A leaves by Tran times the
                                // Div size in the direction of travel while B follows one full
                                // width or height behind, so the two stay edge to edge. MoveNext
                                // false mirrors both.
                                case ImageViewTransition.Slide:
                                    switch (MyImageViewer.TransitionDirection)
                                    {
                                        case ImageViewTransitionDirection.Left_To_Right:
                                            OutputS.Append("B+=\"if(Details.MoveNext){InnerA.style.left=(" + MyImageViewer.Padding + "+(Tran*Div.clientWidth))+" + GetVariableName("PX") + ";}else{InnerA.style.left=(" + MyImageViewer.Padding + "-(Tran*Div.clientWidth))+" + GetVariableName("PX") + ";}" + HED.ER + "\";" + HED.E);
                                            OutputS.Append("B+=\"InnerA.style.top=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                            break;
                                        case ImageViewTransitionDirection.Right_To_Left:
                                            OutputS.Append("B+=\"if(Details.MoveNext){InnerA.style.left=(" + MyImageViewer.Padding + "-(Tran*Div.clientWidth))+" + GetVariableName("PX") + ";}else{InnerA.style.left=(" + MyImageViewer.Padding + "+(Tran*Div.clientWidth))+" + GetVariableName("PX") + ";}" + HED.ER + "\";" + HED.E);
                                            OutputS.Append("B+=\"InnerA.style.top=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                            break;
                                        case ImageViewTransitionDirection.Top_To_Bottom:
                                            OutputS.Append("B+=\"InnerA.style.left=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                            OutputS.Append("B+=\"if(Details.MoveNext){InnerA.style.top=(" + MyImageViewer.Padding + "+(Tran*Div.clientHeight))+" + GetVariableName("PX") + ";}else{InnerA.style.top=(" + MyImageViewer.Padding + "-(Tran*Div.clientHeight))+" + GetVariableName("PX") + ";}" + HED.ER + "\";" + HED.E);
                                            break;
                                        case ImageViewTransitionDirection.Bottom_To_Top:
                                            OutputS.Append("B+=\"InnerA.style.left=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                            OutputS.Append("B+=\"if(Details.MoveNext){InnerA.style.top=(" + MyImageViewer.Padding + "-(Tran*Div.clientHeight))+" + GetVariableName("PX") + ";}else{InnerA.style.top=(" + MyImageViewer.Padding + "+(Tran*Div.clientHeight))+" + GetVariableName("PX") + ";}" + HED.ER + "\";" + HED.E);
                                            break;
                                    }
                                    OutputS.Append("B+=\"InnerA.style.width=InnerWidth+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.height=InnerHeight+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);

                                    switch (MyImageViewer.TransitionDirection)
                                    {
                                        case ImageViewTransitionDirection.Left_To_Right:
                                            OutputS.Append("B+=\"if(Details.MoveNext){InnerB.style.left=(" + MyImageViewer.Padding + "-Div.clientWidth+(Tran*Div.clientWidth))+" + GetVariableName("PX") + ";}else{InnerB.style.left=(" + MyImageViewer.Padding + "+Div.clientWidth-(Tran*Div.clientWidth))+" + GetVariableName("PX") + ";}" + HED.ER + "\";" + HED.E);
                                            OutputS.Append("B+=\"InnerB.style.top=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                            break;
                                        case ImageViewTransitionDirection.Right_To_Left:
                                            OutputS.Append("B+=\"if(Details.MoveNext){InnerB.style.left=(" + MyImageViewer.Padding + "+Div.clientWidth-(Tran*Div.clientWidth))+" + GetVariableName("PX") + ";}else{InnerB.style.left=(" + MyImageViewer.Padding + "-Div.clientWidth+(Tran*Div.clientWidth))+" + GetVariableName("PX") + ";}" + HED.ER + "\";" + HED.E);
                                            OutputS.Append("B+=\"InnerB.style.top=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                            break;
                                        case ImageViewTransitionDirection.Top_To_Bottom:
                                            OutputS.Append("B+=\"InnerB.style.left=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                            OutputS.Append("B+=\"if(Details.MoveNext){InnerB.style.top=(" + MyImageViewer.Padding + "-Div.clientHeight+(Tran*Div.clientHeight))+" + GetVariableName("PX") + ";}else{InnerB.style.top=(" + MyImageViewer.Padding + "+Div.clientHeight-(Tran*Div.clientHeight))+" + GetVariableName("PX") + ";}" + HED.ER + "\";" + HED.E);
                                            break;
                                        case ImageViewTransitionDirection.Bottom_To_Top:
                                            OutputS.Append("B+=\"InnerB.style.left=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                            OutputS.Append("B+=\"if(Details.MoveNext){InnerB.style.top=(" + MyImageViewer.Padding + "+Div.clientHeight-(Tran*Div.clientHeight))+" + GetVariableName("PX") + ";}else{InnerB.style.top=(" + MyImageViewer.Padding + "-Div.clientHeight+(Tran*Div.clientHeight))+" + GetVariableName("PX") + ";}" + HED.ER + "\";" + HED.E);
                                            break;
                                    }
                                    OutputS.Append("B+=\"InnerB.style.width=InnerWidth+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.height=InnerHeight+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    break;
                                // SplitWidth works in two halves. Below Tran .5, A narrows toward
                                // its centre (left = Padding+W*Tran, width W*(1-2*Tran)). From .5,
                                // B widens from the centre (left = Padding+W*(1-Tran), width
                                // W*(2*Tran-1)). With W 280, A is 140 wide at left Padding+70 at
                                // Tran .25, and B has the same size and place at .75. The images
                                // are resized to their box at each step.
                                case ImageViewTransition.SplitWidth:
                                    OutputS.Append("B+=\"if(Tran<.5){" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.left=(" + MyImageViewer.Padding + "+(InnerWidth*Tran))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.top=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.width=(InnerWidth* (1 - (Tran * 2)))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.height=InnerHeight+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"" + GetFunctionName("SizeImg" + MyImageViewer.ImageScale, HED) + "(ImgA,Details.ImgAWidth,Details.ImgAHeight,InnerWidth* (1 - (Tran * 2)),InnerHeight);" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"}else{" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.left=(" + MyImageViewer.Padding + "+(InnerWidth*(1-Tran)))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.top=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.width=(InnerWidth* ((Tran * 2)-1))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.height=InnerHeight+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"" + GetFunctionName("SizeImg" + MyImageViewer.ImageScale, HED) + "(ImgB,Details.ImgBWidth,Details.ImgBHeight,InnerWidth* ((Tran * 2)-1),InnerHeight);" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"}" + HED.ER + "\";" + HED.E);
                                    break;
                                // SplitHeight does the same along the vertical axis, using
                                // InnerHeight and top instead of InnerWidth and left.
                                case ImageViewTransition.SplitHeight:
                                    OutputS.Append("B+=\"if(Tran<.5){" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.top=(" + MyImageViewer.Padding + "+(InnerHeight*Tran))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.left=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.height=(InnerHeight* (1 - (Tran * 2)))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.width=InnerWidth+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"" + GetFunctionName("SizeImg" + MyImageViewer.ImageScale, HED) + "(ImgA,Details.ImgAWidth,Details.ImgAHeight,InnerWidth,InnerHeight* (1 - (Tran * 2)));" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"}else{" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.top=(" + MyImageViewer.Padding + "+(InnerHeight*(1-Tran)))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.left=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.height=(InnerHeight* ((Tran * 2)-1))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.width=InnerWidth+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"" + GetFunctionName("SizeImg" + MyImageViewer.ImageScale, HED) + "(ImgB,Details.ImgBWidth,Details.ImgBHeight,InnerWidth,InnerHeight* ((Tran * 2)-1));" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"}" + HED.ER + "\";" + HED.E);
                                    break;
                                // CollapseWidth divides the width between the two containers.
                                // Going forward, A keeps the left part at W*(1-Tran) and B takes
                                // the right part at W*Tran; going backward, B occupies the left
                                // and A the right. At Tran .25 with W 280, forward gives A 210 px
                                // and B 70 px starting at Padding+210.
                                case ImageViewTransition.CollapseWidth:
                                    OutputS.Append("B+=\"InnerA.style.top=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.height=InnerHeight+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.top=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.height=InnerHeight+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"if(Details.MoveNext){" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.left=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.width=(InnerWidth* (1 - Tran))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.left=(" + MyImageViewer.Padding + "+(InnerWidth*(1-Tran)))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.width=(InnerWidth* Tran)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"" + GetFunctionName("SizeImg" + MyImageViewer.ImageScale, HED) + "(ImgA,Details.ImgAWidth,Details.ImgAHeight,InnerWidth* (1 - Tran),InnerHeight);" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"" + GetFunctionName("SizeImg" + MyImageViewer.ImageScale, HED) + "(ImgB,Details.ImgBWidth,Details.ImgBHeight,InnerWidth* Tran,InnerHeight);" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"}else{" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.left=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.width=(InnerWidth* Tran)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.left=(" + MyImageViewer.Padding + "+(InnerWidth*Tran))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.width=(InnerWidth* (1-Tran))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"" + GetFunctionName("SizeImg" + MyImageViewer.ImageScale, HED) + "(ImgB,Details.ImgAWidth,Details.ImgAHeight,InnerWidth* Tran,InnerHeight);" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"" + GetFunctionName("SizeImg" + MyImageViewer.ImageScale, HED) + "(ImgA,Details.ImgBWidth,Details.ImgBHeight,InnerWidth* (1-Tran),InnerHeight);" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"}" + HED.ER + "\";" + HED.E);
                                    break;
                                // CollapseHeight divides the height the same way, with A on top
                                // going forward and B on top going backward.
                                case ImageViewTransition.CollapseHeight:
                                    OutputS.Append("B+=\"InnerA.style.left=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.width=InnerWidth+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.left=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.width=InnerWidth+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"if(Details.MoveNext){" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.top=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.height=(InnerHeight* (1 - Tran))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.top=(" + MyImageViewer.Padding + "+(InnerHeight*(1-Tran)))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.height=(InnerHeight* Tran)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"" + GetFunctionName("SizeImg" + MyImageViewer.ImageScale, HED) + "(ImgA,Details.ImgAWidth,Details.ImgAHeight,InnerWidth,InnerHeight* (1 - Tran));" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"" + GetFunctionName("SizeImg" + MyImageViewer.ImageScale, HED) + "(ImgB,Details.ImgBWidth,Details.ImgBHeight,InnerWidth,InnerHeight* Tran);" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"}else{" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.top=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerB.style.height=(InnerHeight* Tran)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.top=(" + MyImageViewer.Padding + "+(InnerHeight*Tran))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"InnerA.style.height=(InnerHeight* (1-Tran))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);

                                    OutputS.Append("B+=\"" + GetFunctionName("SizeImg" + MyImageViewer.ImageScale, HED) + "(ImgB,Details.ImgAWidth,Details.ImgAHeight,InnerWidth,InnerHeight* Tran);" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"" + GetFunctionName("SizeImg" + MyImageViewer.ImageScale, HED) + "(ImgA,Details.ImgBWidth,Details.ImgBHeight,InnerWidth,InnerHeight* (1-Tran));" + HED.ER + "\";" + HED.E);
                                    OutputS.Append("B+=\"}" + HED.ER + "\";" + HED.E);
                                    break;
                            }
                            OutputS.Append("B+=\"}else{" + HED.ER + "\";" + HED.E);
                        }

                        // This is the resting layout, used outside Transition, or on every call
                        // when ImageTransition is None because no if/else is written then: B fills
                        // the area inside the padding.
                        OutputS.Append("B+=\"InnerB.style.left=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"InnerB.style.top=\\\"" + MyImageViewer.Padding + "px\\\";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"InnerB.style.width=InnerWidth+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"InnerB.style.height=InnerHeight+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);

                        //-- This is needed only if a funnky transition is done
                        if (MyImageViewer.ImageTransition == ImageViewTransition.SplitWidth || MyImageViewer.ImageTransition == ImageViewTransition.SplitHeight || MyImageViewer.ImageTransition == ImageViewTransition.CollapseWidth || MyImageViewer.ImageTransition == ImageViewTransition.CollapseHeight)
                        {
                            // Split and Collapse transitions resize the images inside their
                            // branches. The resting branch therefore resizes both images to the
                            // full area, restoring them after a transition ends.
                            OutputS.Append("B+=\"" + GetFunctionName("SizeImg" + MyImageViewer.ImageScale, HED) + "(ImgA,Details.ImgAWidth,Details.ImgAHeight,InnerWidth,InnerHeight);" + HED.ER + "\";" + HED.E);
                            OutputS.Append("B+=\"" + GetFunctionName("SizeImg" + MyImageViewer.ImageScale, HED) + "(ImgB,Details.ImgBWidth,Details.ImgBHeight,InnerWidth,InnerHeight);" + HED.ER + "\";" + HED.E);
                        }

                        if (MyImageViewer.ImageTransition != ImageViewTransition.None)
                        {
                            // Closes the else branch of the Transition test, written only when a
                            // transition type is set.
                            OutputS.Append("B+=\"}" + HED.ER + "\";" + HED.E);
                        }

                        //-- For Push and Slide we have to wait to set the size until after the transition is added
                        if (MyImageViewer.ImageTransition != ImageViewTransition.SplitWidth && MyImageViewer.ImageTransition != ImageViewTransition.SplitHeight && MyImageViewer.ImageTransition != ImageViewTransition.CollapseWidth && MyImageViewer.ImageTransition != ImageViewTransition.CollapseHeight)
                        {
                            // For every other transition, both images are sized to the full area
                            // after the if/else on each call, so Fade, Push and Slide only move
                            // containers and never resize the images.
                            OutputS.Append("B+=\"" + GetFunctionName("SizeImg" + MyImageViewer.ImageScale, HED) + "(ImgA,Details.ImgAWidth,Details.ImgAHeight,InnerWidth,InnerHeight);" + HED.ER + "\";" + HED.E);
                            OutputS.Append("B+=\"" + GetFunctionName("SizeImg" + MyImageViewer.ImageScale, HED) + "(ImgB,Details.ImgBWidth,Details.ImgBHeight,InnerWidth,InnerHeight);" + HED.ER + "\";" + HED.E);
                        }
                        // Closes the IVUpdate function for this viewer item.
                        OutputS.Append("B+=\"}" + HED.ER + "\";" + HED.E);

                        //-- HTML 5 renderers
                        if (!FunctionList.ContainsKey("SizeImg" + MyImageViewer.ImageScale))
                        {
                            FunctionList.Add("SizeImg" + MyImageViewer.ImageScale, true);
                        }
                    }
                }
            }

            //-- Add Renderers
            foreach (KeyValuePair<string, bool> kvp in FunctionList)
            {
                // Each SizeImg renderer requested by a sequence or viewer in this call is written
                // once, with the signature (Img,ImgWidth,ImgHeight,InnerWidth,InnerHeight). Each
                // does nothing while ImgWidth is not above 0, e.g. before the image has loaded.
                // Any other key emits nothing and only passes a message to Tools.WriteLine.
                switch (kvp.Key)
                {
                    // Center keeps the natural size and centres it. A 400x300 image in a 280x180
                    // box sits at left -60 and top -60, overflowing the box.
                    case "SizeImgCenter":
                        OutputS.Append("B+=\"function " + GetFunctionName("SizeImgCenter", HED) + "(Img,ImgWidth,ImgHeight,InnerWidth,InnerHeight){" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"if(ImgWidth>0){" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"Img.style.left=Math.round((InnerWidth-(ImgWidth))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"Img.style.top=Math.round((InnerHeight-(ImgHeight))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"Img.style.width=Math.round(ImgWidth)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"Img.style.height=Math.round(ImgHeight)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"}}" + HED.ER + "\";" + HED.E);
                        break;
                    // FitCenter scales down to fit but never enlarges. 400x300 into 280x180 gives
                    // Zoom min(.7,.6) = .6, drawn 240x180 at left 20 and top 0, while a 100x50
                    // image keeps Zoom 1.
                    case "SizeImgFitCenter":
                        OutputS.Append("B+=\"function " + GetFunctionName("SizeImgFitCenter", HED) + "(Img,ImgWidth,ImgHeight,InnerWidth,InnerHeight){" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"if(ImgWidth>0){" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"var Zoom = Math.min(InnerWidth/ImgWidth,InnerHeight/ImgHeight);" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"if(Zoom>1){Zoom=1;}" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"Img.style.left=Math.round((InnerWidth-(Zoom*ImgWidth))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"Img.style.top=Math.round((InnerHeight-(Zoom*ImgHeight))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"Img.style.width=Math.round(Zoom*ImgWidth)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"Img.style.height=Math.round(Zoom*ImgHeight)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"}}" + HED.ER + "\";" + HED.E);
                        break;
                    // Fit uses the same ratio without the cap, so small images are enlarged.
                    // 100x50 into 280x180 gives Zoom min(2.8,3.6) = 2.8: drawn 280x140 at top 20.
                    case "SizeImgFit":
                        OutputS.Append("B+=\"function " + GetFunctionName("SizeImgFit", HED) + "(Img,ImgWidth,ImgHeight,InnerWidth,InnerHeight){" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"if(ImgWidth>0){" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"var Zoom = Math.min(InnerWidth/ImgWidth, InnerHeight/ImgHeight);" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"Img.style.left=Math.round((InnerWidth-(Zoom*ImgWidth))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"Img.style.top=Math.round((InnerHeight-(Zoom*ImgHeight))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"Img.style.width=Math.round(Zoom*ImgWidth)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"Img.style.height=Math.round(Zoom*ImgHeight)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"}}" + HED.ER + "\";" + HED.E);
                        break;
                    // Fill takes the larger ratio, so the box is covered and one axis overflows.
                    // 400x300 into 280x180 gives Zoom .7: drawn 280x210 at top -15.
                    case "SizeImgFill":
                        OutputS.Append("B+=\"function " + GetFunctionName("SizeImgFill", HED) + "(Img,ImgWidth,ImgHeight,InnerWidth,InnerHeight){" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"if(ImgWidth>0){" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"var Zoom = Math.max(InnerWidth/ImgWidth, InnerHeight/ImgHeight);" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"Img.style.left=Math.round((InnerWidth-(Zoom*ImgWidth))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"Img.style.top=Math.round((InnerHeight-(Zoom*ImgHeight))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"Img.style.width=Math.round(Zoom*ImgWidth)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"Img.style.height=Math.round(Zoom*ImgHeight)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"}}" + HED.ER + "\";" + HED.E);
                        break;
                    // Stretch sets the image to the box size on both axes, ignoring aspect ratio,
                    // and leaves left and top as they were.
                    case "SizeImgStretch":
                        OutputS.Append("B+=\"function " + GetFunctionName("SizeImgStretch", HED) + "(Img,ImgWidth,ImgHeight,InnerWidth,InnerHeight){" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"if(ImgWidth>0){" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"Img.style.width=InnerWidth+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"Img.style.height=InnerHeight+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                        OutputS.Append("B+=\"}}" + HED.ER + "\";" + HED.E);
                        break;
                    default:
                        Tools.WriteLine("Common " + kvp.Key + " not found!");
                        break;
                }
            }

            // Returns the collected text. When this call handles a nested timeline, its result is
            // appended into the parent's builder right after that instance's Details line.
            return OutputS.ToString();
        }
    }
}
