/*
 * Turns a movie's event scripts into JavaScript function declarations appended to Body, one
 * function per non-empty script, each wrapped as "function <name>(<params>){<script>}".
 * AddButtonScripts emits the movie-level handlers and then starts a walk of the scene tree through
 * AddFrameAndObjectScripts. That method emits frame scripts for every scene of a scene holder and
 * hands the same holder to AddObjectScripts, which emits per-item handlers and recurses back into
 * AddFrameAndObjectScripts for nested timelines. A FunctionAdded dictionary is created once per
 * export and shared by the whole walk. The static flags HasMouseButton and HasFrameScripts are set
 * along the way when matching scripts are found.
 */
using System;
using System.Collections.Generic;
using QuataRex.Animation;
using SolbeRia;
using SolbeRia.Languages;

namespace JalveVel.Exporters
{
    partial class HTMLExporter
    {
        #region AddButtonScripts

        /// <summary>
        /// Each movie event follows the same two steps: the script text and ScriptsUsed go to
        /// AddScript, then AddScriptToB receives the wrapped function and a "~" label. The
        /// parameter list given to each wrapper is fixed per event. For example, OnUpdate gets
        /// (TimeChange,SecondsChange), the mouse events OnClick, OnMove and OnRelease get
        /// (X,Y,MouseButton), and the key events get (Key). Events whose script is null or empty
        /// produce no function at all.
        /// </summary>
        private static void AddButtonScripts(Movie MyMovie, HCStringBuilder Body, Dictionary<string, bool> ScriptsUsed, HTMLExporterDetails HED)
        {
            // The base name passed to GetFunctionName is "Movie_" plus the event, such as
            // "Movie_OnStart"; the final identifier is whatever GetFunctionName returns for it.
            if (!string.IsNullOrEmpty(MyMovie.OnStart))
            {
                AddScript(MyMovie, MyMovie.OnStart, ScriptsUsed, HED);
                AddScriptToB(Body, "function " + GetFunctionName("Movie_OnStart", HED) + "(){" + MyMovie.OnStart + "}", "~OnStart", HED);
            }
            if (!string.IsNullOrEmpty(MyMovie.OnUpdate))
            {
                AddScript(MyMovie, MyMovie.OnUpdate, ScriptsUsed, HED);
                AddScriptToB(Body, "function " + GetFunctionName("Movie_OnUpdate", HED) + "(TimeChange,SecondsChange){" + MyMovie.OnUpdate + "}", "~OnUpdate", HED);
            }
            if (!string.IsNullOrEmpty(MyMovie.OnResize))
            {
                AddScript(MyMovie, MyMovie.OnResize, ScriptsUsed, HED);
                AddScriptToB(Body, "function " + GetFunctionName("Movie_OnResize", HED) + "(){" + MyMovie.OnResize + "}", "~OnResize", HED);
            }
            // An OnEnd function is emitted only when the movie does not loop. A looping movie with
            // an OnEnd script therefore gets no Movie_OnEnd function.
            if (!MyMovie.Loop && !string.IsNullOrEmpty(MyMovie.OnEnd))
            {
                AddScript(MyMovie, MyMovie.OnEnd, ScriptsUsed, HED);
                AddScriptToB(Body, "function " + GetFunctionName("Movie_OnEnd", HED) + "(){" + MyMovie.OnEnd + "}", "~OnEnd", HED);
            }
            if (!string.IsNullOrEmpty(MyMovie.OnClick))
            {
                AddScript(MyMovie, MyMovie.OnClick, ScriptsUsed, HED);
                AddScriptToB(Body, "function " + GetFunctionName("Movie_OnClick", HED) + "(X,Y,MouseButton){" + MyMovie.OnClick + "}", "~OnClick", HED);
                // The five pointer events (OnClick, OnMove, OnOut, OnOver, OnRelease) set
                // HasMouseButton once they emit a function. The start, update, resize, end and key
                // events leave the flag unchanged.
                HasMouseButton = true;
            }
            if (!string.IsNullOrEmpty(MyMovie.OnMove))
            {
                AddScript(MyMovie, MyMovie.OnMove, ScriptsUsed, HED);
                AddScriptToB(Body, "function " + GetFunctionName("Movie_OnMove", HED) + "(X,Y,MouseButton){" + MyMovie.OnMove + "}", "~OnMove", HED);
                HasMouseButton = true;
            }
            if (!string.IsNullOrEmpty(MyMovie.OnOut))
            {
                AddScript(MyMovie, MyMovie.OnOut, ScriptsUsed, HED);
                AddScriptToB(Body, "function " + GetFunctionName("Movie_OnOut", HED) + "(){" + MyMovie.OnOut + "}", "~OnOut", HED);
                HasMouseButton = true;
            }
            if (!string.IsNullOrEmpty(MyMovie.OnOver))
            {
                AddScript(MyMovie, MyMovie.OnOver, ScriptsUsed, HED);
                AddScriptToB(Body, "function " + GetFunctionName("Movie_OnOver", HED) + "(){" + MyMovie.OnOver + "}", "~OnOver", HED);
                HasMouseButton = true;
            }
            if (!string.IsNullOrEmpty(MyMovie.OnRelease))
            {
                AddScript(MyMovie, MyMovie.OnRelease, ScriptsUsed, HED);
                AddScriptToB(Body, "function " + GetFunctionName("Movie_OnRelease", HED) + "(X,Y,MouseButton){" + MyMovie.OnRelease + "}", "~OnRelease", HED);
                HasMouseButton = true;
            }
            // The key handlers receive a single Key parameter and, unlike the pointer handlers, do
            // not touch HasMouseButton.
            if (!string.IsNullOrEmpty(MyMovie.OnKeyPress))
            {
                AddScript(MyMovie, MyMovie.OnKeyPress, ScriptsUsed, HED);
                AddScriptToB(Body, "function " + GetFunctionName("Movie_OnKeyPress", HED) + "(Key){" + MyMovie.OnKeyPress + "}", "~OnKeyPress", HED);
            }
            if (!string.IsNullOrEmpty(MyMovie.OnKeyRelease))
            {
                AddScript(MyMovie, MyMovie.OnKeyRelease, ScriptsUsed, HED);
                AddScriptToB(Body, "function " + GetFunctionName("Movie_OnKeyRelease", HED) + "(Key){" + MyMovie.OnKeyRelease + "}", "~OnKeyRelease", HED);
            }

            // A fresh dictionary is created here for each call, so duplicate detection covers one
            // export pass, including every nested timeline reached from this movie. The null Name
            // marks the top level. In the frame function names, string concatenation turns that
            // null into an empty segment.
            Dictionary<string, bool> FunctionAdded = new Dictionary<string, bool>();
            AddFrameAndObjectScripts(MyMovie, null, Body, FunctionAdded, ScriptsUsed, HED);
        }

        /// <summary>
        /// Emits the frame scripts of every scene in the holder, then that holder's object scripts.
        /// Because of this order, a holder's frame functions come before its object functions in
        /// Body. Name is the library item name of the timeline being walked, or null for the movie
        /// itself. FunctionAdded and ScriptsUsed are shared with the caller and with any recursive
        /// calls.
        /// </summary>
        private static void AddFrameAndObjectScripts(ISceneHolder MyMovie, string Name, HCStringBuilder Body, Dictionary<string, bool> FunctionAdded, Dictionary<string, bool> ScriptsUsed, HTMLExporterDetails HED)
        {
            #region Frames

            for (int j = 0; j < MyMovie.SceneCount; j++)
            {
                Scene S = MyMovie[j];
                for (int i = 0; i < S.Scripts.Count; i++)
                {
                    ScriptFrame F = S.Scripts[i];
                    if (!string.IsNullOrEmpty(F.Script))
                    {

                        // The key combines the holder name with the zero-based scene and
                        // script-frame indexes. At the top level, scene 0 and script 3 give
                        // "Frame__0_3". Inside a timeline item named "Intro", scene 1 and script 2
                        // give "Frame_Intro_1_2".
                        string FN = "Frame_" + Name + "_" + j + "_" + i;
                        // Since the key depends only on the timeline item name and the indexes, a
                        // timeline placed more than once emits its frame scripts only on the first
                        // visit.
                        if (!FunctionAdded.ContainsKey(FN))
                        {
                            AddScript(MyMovie, F.Script, ScriptsUsed, HED);
                            // The label shows the scene number one-based (j + 1) but the frame
                            // index i as stored, each prefixed with a localized word from
                            // Lang.Get. The body ends with "\r\n}", so a script whose last line is
                            // a // comment still leaves the closing brace active.
                            AddScriptToB(Body, "function " + GetFunctionName(FN, HED) + "(ID){" + F.Script + "\r\n}", Lang.Get("Scene") + " " + (j + 1) + " " + Lang.Get("Frame") + " " + i, HED);
                            // HasFrameScripts becomes true as soon as any holder, top-level or
                            // nested, emits at least one frame function.
                            HasFrameScripts = true;
                            FunctionAdded.Add(FN, true);
                        }
                    }
                }
            }

            #endregion
            // Object scripts are gathered from the same holder that was just walked, so a nested
            // timeline's items are visited with that timeline's data as MyMovie.
            AddObjectScripts(MyMovie, Body, FunctionAdded, ScriptsUsed, HED);
        }

        /// <summary>
        /// Walks each scene in order, and within it the layers and sprites from the highest index
        /// down to zero. For each sprite it looks up the library item by the sprite's ItemName and
        /// emits that item's handlers according to its type. Handler base names are the item name
        /// plus the event, so an item "PlayBtn" gets "PlayBtn_OnClick". The label is the item name,
        /// a dot and the localized event name. The library consulted is MyMovie.Library, which
        /// inside a timeline is the timeline data's library.
        /// </summary>
        private static void AddObjectScripts(ISceneHolder MyMovie, HCStringBuilder Body, Dictionary<string, bool> FunctionAdded, Dictionary<string, bool> ScriptsUsed, HTMLExporterDetails HED)
        {
            for (int h = 0; h < MyMovie.SceneCount; h++)
            {
                Scene S = MyMovie[h];
                // Layers are visited from LayerCount - 1 down to 0, and sprites likewise. This
                // reverse order is the order in which handler functions are appended to Body.
                for (int j = S.LayerCount - 1; j >= 0; j--)
                {
                    // A layer for which HasVisibleSprites returns false is skipped as a whole, so
                    // none of its sprites contribute handlers, whatever scripts their items hold.
                    if (S[j].HasVisibleSprites())
                    {
                        for (int i = S[j].Count - 1; i >= 0; i--)
                        {

                            Sprite Sp = S[j][i];
                            // Sprites whose item name is already a key in FunctionAdded are
                            // skipped. Within this file, keys are added only as "Frame_..." names.
                            if (!FunctionAdded.ContainsKey(Sp.ItemName))
                            {
                                // A sprite must have a positive Count and a non-empty item name.
                                // It must also resolve to an entry in the holder's library before
                                // its item is inspected.
                                if (Sp.Count > 0 && !string.IsNullOrEmpty(Sp.ItemName))
                                {
                                    if (MyMovie.Library.Contains(Sp.ItemName))
                                    {
                                        ILibraryItem L = MyMovie.Library[Sp.ItemName];
                                        // Item types not named in any case fall through the switch
                                        // with no default, so they emit nothing, just like the
                                        // explicit no-script group.
                                        switch (L.Type)
                                        {
                                            // These item types carry no event scripts in this
                                            // exporter.
                                            case LibraryItemTypes.Ellipse:
                                            case LibraryItemTypes.Image:
                                            case LibraryItemTypes.Polygon:
                                            case LibraryItemTypes.Rectangle:
                                            case LibraryItemTypes.Sound:
                                            case LibraryItemTypes.Svg:
                                            case LibraryItemTypes.Text:
                                            case LibraryItemTypes.Frame:
                                            case LibraryItemTypes.Png:
                                            case LibraryItemTypes.GameArea:
                                            case LibraryItemTypes.Folder:
                                                //No Scripts
                                                break;

                                            // A timeline item is walked recursively only when its
                                            // TimelineData and that data's CurrentScene are both
                                            // non-null. Otherwise the item contributes nothing.
                                            case LibraryItemTypes.Timeline:
                                                Timeline T = (Timeline)L;
                                                if (T.TimelineData != null && T.TimelineData.CurrentScene != null)
                                                {
                                                    // The sprite's item name becomes the Name segment of
                                                    // the nested frame keys. The same FunctionAdded is
                                                    // passed down so the nested keys are checked against
                                                    // everything already emitted in this export.
                                                    AddFrameAndObjectScripts(T.TimelineData, Sp.ItemName, Body, FunctionAdded, ScriptsUsed, HED);
                                                }
                                                break;

                                            // Buttons and graduated buttons share one handling
                                            // through the Button type. OnClick is emitted whenever
                                            // it is non-empty, OnRelease needs UseRelease as well,
                                            // and OnOver and OnOut both need UseMouseOver. None of
                                            // these wrappers take parameters.
                                            case LibraryItemTypes.Button:
                                            case LibraryItemTypes.GraduatedButton:
                                                Button B = (Button)L;
                                                // A button's OnClick does not set HasMouseButton;
                                                // only the movie-level pointer events above change
                                                // that flag.
                                                if (!string.IsNullOrEmpty(B.OnClick))
                                                {
                                                    AddScript(MyMovie, B.OnClick, ScriptsUsed, HED);
                                                    AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnClick", HED) + "(){" + B.OnClick + "}", Sp.ItemName + "." + Lang.Get("OnClick"), HED);
                                                }
                                                // With UseRelease off, a stored OnRelease script is
                                                // left out of the output.
                                                if (B.UseRelease && !string.IsNullOrEmpty(B.OnRelease))
                                                {
                                                    AddScript(MyMovie, B.OnRelease, ScriptsUsed, HED);
                                                    AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnRelease", HED) + "(){" + B.OnRelease + "}", Sp.ItemName + "." + Lang.Get("OnRelease"), HED);
                                                }
                                                // UseMouseOver gates both hover scripts together;
                                                // each is then emitted on its own if non-empty.
                                                if (B.UseMouseOver)
                                                {
                                                    if (!string.IsNullOrEmpty(B.OnOver))
                                                    {
                                                        AddScript(MyMovie, B.OnOver, ScriptsUsed, HED);
                                                        AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnOver", HED) + "(){" + B.OnOver + "}", Sp.ItemName + "." + Lang.Get("OnOver"), HED);
                                                    }
                                                    if (!string.IsNullOrEmpty(B.OnOut))
                                                    {
                                                        AddScript(MyMovie, B.OnOut, ScriptsUsed, HED);
                                                        AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnOut", HED) + "(){" + B.OnOut + "}", Sp.ItemName + "." + Lang.Get("OnOut"), HED);
                                                    }
                                                }
                                                break;

                                            // Hot spots follow exactly the button rules: OnClick
                                            // if present, OnRelease only with UseRelease, OnOver
                                            // and OnOut only with UseMouseOver, all without
                                            // parameters.
                                            case LibraryItemTypes.HotSpot:
                                                HotSpot H = (HotSpot)L;
                                                if (!string.IsNullOrEmpty(H.OnClick))
                                                {
                                                    AddScript(MyMovie, H.OnClick, ScriptsUsed, HED);
                                                    AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnClick", HED) + "(){" + H.OnClick + "}", Sp.ItemName + "." + Lang.Get("OnClick"), HED);
                                                }
                                                if (H.UseRelease && !string.IsNullOrEmpty(H.OnRelease))
                                                {
                                                    AddScript(MyMovie, H.OnRelease, ScriptsUsed, HED);
                                                    AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnRelease", HED) + "(){" + H.OnRelease + "}", Sp.ItemName + "." + Lang.Get("OnRelease"), HED);
                                                }
                                                if (H.UseMouseOver)
                                                {
                                                    if (!string.IsNullOrEmpty(H.OnOver))
                                                    {
                                                        AddScript(MyMovie, H.OnOver, ScriptsUsed, HED);
                                                        AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnOver", HED) + "(){" + H.OnOver + "}", Sp.ItemName + "." + Lang.Get("OnOver"), HED);
                                                    }
                                                    if (!string.IsNullOrEmpty(H.OnOut))
                                                    {
                                                        AddScript(MyMovie, H.OnOut, ScriptsUsed, HED);
                                                        AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnOut", HED) + "(){" + H.OnOut + "}", Sp.ItemName + "." + Lang.Get("OnOut"), HED);
                                                    }
                                                }
                                                break;

                                            // Checkboxes and radio buttons are both handled as
                                            // InputCheckbox. OnChange is emitted whenever it is
                                            // non-empty, with no parameters.
                                            case LibraryItemTypes.InputCheckbox:
                                            case LibraryItemTypes.RadioButton:
                                                InputCheckbox IC = (InputCheckbox)L;
                                                if (!string.IsNullOrEmpty(IC.OnChange))
                                                {
                                                    AddScript(MyMovie, IC.OnChange, ScriptsUsed, HED);
                                                    AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnChange", HED) + "(){" + IC.OnChange + "}", Sp.ItemName + "." + Lang.Get("OnChange"), HED);
                                                }
                                                // Focus and blur handlers are emitted only for a
                                                // custom-styled control, meaning UseNativeStyle is
                                                // false and UseFocus is true. A native-styled
                                                // checkbox drops its OnFocus and OnBlur scripts.
                                                if (!IC.UseNativeStyle && IC.UseFocus)
                                                {
                                                    if (!string.IsNullOrEmpty(IC.OnFocus))
                                                    {
                                                        AddScript(MyMovie, IC.OnFocus, ScriptsUsed, HED);
                                                        AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnFocus", HED) + "(){" + IC.OnFocus + "}", Sp.ItemName + "." + Lang.Get("OnFocus"), HED);
                                                    }
                                                    if (!string.IsNullOrEmpty(IC.OnBlur))
                                                    {
                                                        AddScript(MyMovie, IC.OnBlur, ScriptsUsed, HED);
                                                        AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnBlur", HED) + "(){" + IC.OnBlur + "}", Sp.ItemName + "." + Lang.Get("OnBlur"), HED);
                                                    }
                                                }
                                                // Key-press handling does not depend on the style or
                                                // focus flags. The wrapper receives a Key parameter,
                                                // like the movie-level key events.
                                                if (!string.IsNullOrEmpty(IC.OnKeyPress))
                                                {
                                                    AddScript(MyMovie, IC.OnKeyPress, ScriptsUsed, HED);
                                                    AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnKeyPress", HED) + "(Key){" + IC.OnKeyPress + "}", Sp.ItemName + "." + Lang.Get("OnKeyPress"), HED);
                                                }
                                                break;

                                            // A link contributes only an OnClick function, with no
                                            // parameters.
                                            case LibraryItemTypes.Link:
                                                Link Lnk = (Link)L;
                                                if (!string.IsNullOrEmpty(Lnk.OnClick))
                                                {
                                                    AddScript(MyMovie, Lnk.OnClick, ScriptsUsed, HED);
                                                    AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnClick", HED) + "(){" + Lnk.OnClick + "}", Sp.ItemName + "." + Lang.Get("OnClick"), HED);
                                                }
                                                break;

                                            // Editable text, file inputs and standard text are all
                                            // handled as InputText. OnFocus and OnBlur need
                                            // UseFocus, while OnKeyPress(Key) is emitted whenever
                                            // present.
                                            case LibraryItemTypes.EditableText:
                                            case LibraryItemTypes.FileInput:
                                            case LibraryItemTypes.StandardText:
                                                InputText IT = (InputText)L;
                                                // UseFocus gates both focus scripts together; each
                                                // is then emitted only if non-empty.
                                                if (IT.UseFocus)
                                                {
                                                    if (!string.IsNullOrEmpty(IT.OnFocus))
                                                    {
                                                        AddScript(MyMovie, IT.OnFocus, ScriptsUsed, HED);
                                                        AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnFocus", HED) + "(){" + IT.OnFocus + "}", Sp.ItemName + "." + Lang.Get("OnFocus"), HED);
                                                    }
                                                    if (!string.IsNullOrEmpty(IT.OnBlur))
                                                    {
                                                        AddScript(MyMovie, IT.OnBlur, ScriptsUsed, HED);
                                                        AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnBlur", HED) + "(){" + IT.OnBlur + "}", Sp.ItemName + "." + Lang.Get("OnBlur"), HED);
                                                    }
                                                }
                                                if (!string.IsNullOrEmpty(IT.OnKeyPress))
                                                {
                                                    AddScript(MyMovie, IT.OnKeyPress, ScriptsUsed, HED);
                                                    AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnKeyPress", HED) + "(Key){" + IT.OnKeyPress + "}", Sp.ItemName + "." + Lang.Get("OnKeyPress"), HED);
                                                }
                                                break;

                                            // Selectable text is handled as InputSelect, with the
                                            // same UseFocus gate for OnFocus and OnBlur as the
                                            // text inputs.
                                            case LibraryItemTypes.SelectableText:
                                                InputSelect IS = (InputSelect)L;
                                                if (IS.UseFocus)
                                                {
                                                    if (!string.IsNullOrEmpty(IS.OnFocus))
                                                    {
                                                        AddScript(MyMovie, IS.OnFocus, ScriptsUsed, HED);
                                                        AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnFocus", HED) + "(){" + IS.OnFocus + "}", Sp.ItemName + "." + Lang.Get("OnFocus"), HED);
                                                    }
                                                    if (!string.IsNullOrEmpty(IS.OnBlur))
                                                    {
                                                        AddScript(MyMovie, IS.OnBlur, ScriptsUsed, HED);
                                                        AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnBlur", HED) + "(){" + IS.OnBlur + "}", Sp.ItemName + "." + Lang.Get("OnBlur"), HED);
                                                    }
                                                }
                                                if (!string.IsNullOrEmpty(IS.OnChange))
                                                {
                                                    AddScript(MyMovie, IS.OnChange, ScriptsUsed, HED);
                                                    // Unlike the checkbox change handler, this one
                                                    // receives Text and Value parameters.
                                                    AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnChange", HED) + "(Text,Value){" + IS.OnChange + "}", Sp.ItemName + "." + Lang.Get("OnChange"), HED);
                                                }
                                                break;

                                            // The ImageSwap type is handled as ImageViewer. Both
                                            // its click and change wrappers receive Index and
                                            // Image parameters.
                                            case LibraryItemTypes.ImageSwap:
                                                ImageViewer IV = (ImageViewer)L;
                                                if (!string.IsNullOrEmpty(IV.OnClick))
                                                {
                                                    AddScript(MyMovie, IV.OnClick, ScriptsUsed, HED);
                                                    AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnClick", HED) + "(Index,Image){" + IV.OnClick + "}", Sp.ItemName + "." + Lang.Get("OnClick"), HED);
                                                }
                                                if (!string.IsNullOrEmpty(IV.OnChange))
                                                {
                                                    AddScript(MyMovie, IV.OnChange, ScriptsUsed, HED);
                                                    AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnChange", HED) + "(Index,Image){" + IV.OnChange + "}", Sp.ItemName + "." + Lang.Get("OnChange"), HED);
                                                }
                                                break;

                                            // An image grid emits only an OnClick wrapper, with
                                            // the same Index and Image parameters as the image
                                            // swap.
                                            case LibraryItemTypes.ImageGrid:
                                                ImageGrid IG = (ImageGrid)L;
                                                if (!string.IsNullOrEmpty(IG.OnClick))
                                                {
                                                    AddScript(MyMovie, IG.OnClick, ScriptsUsed, HED);
                                                    AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnClick", HED) + "(Index,Image){" + IG.OnClick + "}", Sp.ItemName + "." + Lang.Get("OnClick"), HED);
                                                }
                                                break;

                                            // A slider's change wrapper receives a single Value
                                            // parameter.
                                            case LibraryItemTypes.InputSlider:
                                                InputSlider IL = (InputSlider)L;
                                                if (!string.IsNullOrEmpty(IL.OnChange))
                                                {
                                                    AddScript(MyMovie, IL.OnChange, ScriptsUsed, HED);
                                                    AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnChange", HED) + "(Value){" + IL.OnChange + "}", Sp.ItemName + "." + Lang.Get("OnChange"), HED);
                                                }
                                                break;

                                            // A video contributes handlers only when OnEnd is
                                            // non-empty and the video does not loop, mirroring the
                                            // movie-level OnEnd rule.
                                            case LibraryItemTypes.Video:
                                                Video V = (Video)L;
                                                if (!string.IsNullOrEmpty(V.OnEnd) && !V.Loop)
                                                {
                                                    AddScript(MyMovie, V.OnEnd, ScriptsUsed, HED);
                                                    AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnEnd", HED) + "(){" + V.OnEnd + "}", Sp.ItemName + "." + Lang.Get("OnEnd"), HED);
                                                    // A second function, "<item>_OnEndUrl", is emitted
                                                    // together with "<item>_OnEnd". It calls window.open
                                                    // with the video's MP4Url placed between single
                                                    // quotes, then runs the same OnEnd script. AddScript
                                                    // is called once for the pair.
                                                    AddScriptToB(Body, "function " + GetFunctionName(Sp.ItemName + "_OnEndUrl", HED) + "(){window.open('" + V.MP4Url + "');" + V.OnEnd + "}", Sp.ItemName + "." + Lang.Get("OnEndUrl"), HED);
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
