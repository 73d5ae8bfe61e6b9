/*
 * Generates the JavaScript text for an HTML export of a scene holder. It walks scenes, layers and
 * sprites, and recurses into timeline items, to emit calls that register script ids, create state
 * objects, and define only the easing functions in use. It also copies user script and HTML text
 * into the output, either as `B+="..."` string fragments or raw into `HED.ExternalScript`. A small
 * state machine escapes quotes and backslashes, collapses whitespace and strips comments.
 * `AddScript` records which script commands and sound items a script names, and sets shared static
 * flags. `ScriptIdList` and `AddStates` build element ids the same way (parent id plus
 * "C"scene"L"layer"S"sprite), so registered ids match state objects.
 */
using System.Collections.Generic;
using System;
using QuataRex.Animation;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Languages;

namespace JalveVel.Exporters {
    internal partial class HTMLExporter {
        /// <summary>
        /// Emits one `B+="..."` statement. It declares the id list array and two helpers:
        /// `AddScriptId` stores the element id in a global named by the script id and records that
        /// name, and `DeleteScriptId` nulls the global and removes the name. It then appends the
        /// recursive registration calls and closes the literal with `HED.ER` and `HED.E`.
        /// </summary>
        private static string ScriptIdList(ISceneHolder NewMovie, HTMLExporterDetails HED) {
            HCStringBuilder Body = new HCStringBuilder();

            // `DeleteScriptId` walks the list backwards, so a splice never shifts an unvisited
            // entry into the index just checked. That lets it remove every duplicate of the same
            // id in one pass.
            Body.Append(@"B+=""var " + GetVariableName("IdList") + @"=new Array();function AddScriptId(SId,OId){window[SId]=OId;" + GetVariableName("IdList") + @".push(SId);}function DeleteScriptId(SId){window[SId]=null;for(var i=" + GetVariableName("IdList") + @".length-1;i>=0;i--){if(" + GetVariableName("IdList") + @"[i]===SId){" + GetVariableName("IdList") + @".splice(i, 1);}}}");
            // Null parent id and prefix start the walk at the root. C# concatenates null as an
            // empty string, so root ids come out like "C0L1S2".
            Body.Append(ScriptIdList(NewMovie, null, null, HED));
            Body.Append(HED.ER + "\";" + HED.E);
            return Body.ToString();
        }

        /// <summary>
        /// Returns only `AddScriptId` calls, without the `B+="` wrapper, because the caller has
        /// already opened the literal. A sprite is registered only when its library item exists and
        /// it has a non-empty `ScriptId`. Nested timelines are searched only under such sprites.
        /// </summary>
        private static string ScriptIdList(ISceneHolder NewMovie, string ParentId, string ParentScriptId, HTMLExporterDetails HED) {
            HCStringBuilder Body = new HCStringBuilder();
            int ii, jj, kk;
            ILibraryItem LibraryItem;
            Sprite ObjectToAnimate;
            Scene CurrentScene;

            for(ii = 0; ii < NewMovie.SceneCount; ii++) {
                CurrentScene = NewMovie[ii];
                for (jj = 0; jj < CurrentScene.LayerCount; jj++) {
                    for (kk = 0; kk < CurrentScene[jj].Count; kk++) {
                        LibraryItem = NewMovie.Library[CurrentScene[jj][kk].ItemName];
                        ObjectToAnimate = CurrentScene[jj][kk];
                        if (LibraryItem != null && !string.IsNullOrEmpty(ObjectToAnimate.ScriptId)) {
                            // Example: prefix "Menu_" and `ScriptId` "Btn" at scene 0, layer 1,
                            // sprite 2 under parent "C0L0S3" give
                            // `AddScriptId('ScriptId_Menu_Btn','C0L0S3C0L1S2');`.
                            Body.Append(@"AddScriptId('ScriptId_" + ParentScriptId + ObjectToAnimate.ScriptId + @"','" + ParentId + "C" + ii + "L" + jj + "S" + kk + @"');");
                            if (LibraryItem.Type == LibraryItemTypes.TimelineItem) {
                                Timeline TimelineItem = (Timeline)LibraryItem;
                                // Timelines with no data or no current scene are skipped. Children
                                // get this sprite's element id as their parent id, and a prefix
                                // ending in "_", so nested script ids stay flat global names.
                                if (TimelineItem.TimelineData != null && TimelineItem.TimelineData.CurrentScene != null)
                                    Body.Append(ScriptIdList(TimelineItem.TimelineData, ParentId + "C" + ii + "L" + jj + "S" + kk, (ParentScriptId + ObjectToAnimate.ScriptId + "_"), HED));
                            }
                        }
                    }
                }
            }
            return Body.ToString();
        }

        /// <summary>
        /// Produces output only when the static `HasStates` flag is set, and otherwise returns an
        /// empty string. The `States` array and `StateId` counter get their own closed `B+=`
        /// statement before the per-sprite statements are appended.
        /// </summary>
        private static string AddStates(Movie NewMovie, HTMLExporterDetails HED) {
            HCStringBuilder Body = new HCStringBuilder();

            if (HasStates) {
                Body.Append(@"B+=""var " + GetVariableName("States") + @"=new Array()," + GetVariableName("StateId") + @"=0;" + HED.ER + "\";" + HED.E);
                Body.Append(AddStates(NewMovie, null, null, HED));
            }
            return Body.ToString();
        }

        /// <summary>
        /// For each sprite with a library item, emits a `GetState(...)` assignment and a push into
        /// `States` when the sprite does not use a timeline, has a `ScriptId` and has a
        /// `StateFrame`. It recurses into timeline items using "." as the prefix separator, so
        /// nested states become property paths such as `Menu.Btn`.
        /// </summary>
        private static string AddStates(ISceneHolder NewMovie, string ParentId, string ParentScriptId, HTMLExporterDetails HED) {
            HCStringBuilder Body = new HCStringBuilder();
            int ii, jj, kk;
            ILibraryItem LibraryItem;
            Sprite ObjectToAnimate;
            Scene CurrentScene;
            Frame StateFrame;
            Timeline TimelineItem;

            for (ii = 0; ii < NewMovie.SceneCount; ii++) {
                CurrentScene = NewMovie[ii];
                for (jj = 0; jj < CurrentScene.LayerCount; jj++) {
                    for (kk = 0; kk < CurrentScene[jj].Count; kk++) {
                        ObjectToAnimate = CurrentScene[jj][kk];
                        LibraryItem = NewMovie.Library[ObjectToAnimate.ItemName];
                        if (LibraryItem != null) {
                            if (!ObjectToAnimate.UseTimeline && LibraryItem != null && !string.IsNullOrEmpty(ObjectToAnimate.ScriptId)) {
                                StateFrame = ObjectToAnimate.StateFrame;
                                if (StateFrame != null) {
                                    // At the root the state is declared with `var` as a global.
                                    // Nested names are property paths, and JavaScript does not
                                    // allow `var` before a dotted name, so the keyword is left out
                                    // there.
                                    if (string.IsNullOrEmpty(ParentScriptId))
                                        Body.Append("B+=\"var ");
                                    else
                                        Body.Append("B+=\"");

                                    // `After` and `Before` default to the JavaScript literal null.
                                    // Each supported item type swaps in the name of its own update
                                    // function, built from a type prefix plus the item name.
                                    // Timeline items also get a hide function as `Before`.
                                    string After = "null";
                                    string Before = "null";
                                    if (LibraryItem.Type == LibraryItemTypes.ImageViewer)
                                        After = GetFunctionName("IVUpdate" + ObjectToAnimate.ItemName, HED);
                                    else if (LibraryItem.Type == LibraryItemTypes.SingleLineItem)
                                        After = GetFunctionName("SLUpdate" + ObjectToAnimate.ItemName, HED);
                                    else if (LibraryItem.Type == LibraryItemTypes.ImageSource)
                                        After = GetFunctionName("ISUpdate" + ObjectToAnimate.ItemName, HED);
                                    else if (LibraryItem.Type == LibraryItemTypes.ImageGallery)
                                        After = GetFunctionName("IGUpdate" + ObjectToAnimate.ItemName, HED);
                                    else if (LibraryItem.Type == LibraryItemTypes.TimelineItem) {
                                        After = GetFunctionName("ShowTimeline" + ObjectToAnimate.ItemName, HED);
                                        Before = GetFunctionName("HideTimeline" + ObjectToAnimate.ItemName, HED);
                                    }
                                    // When `FontBorderParams` yields nothing, ",0,0" supplies two
                                    // zero arguments. This keeps every later `GetState` argument
                                    // at the same position.
                                    string FontBorderString = FontBorderParams(LibraryItem, null);
                                    if (string.IsNullOrEmpty(FontBorderString))
                                        FontBorderString = ",0,0";
                                    // Argument order: X, Y, ZoomX and ZoomY as percentages (0.5
                                    // becomes 50), Angle, Opacity truncated to int, Visible,
                                    // SkewX, SkewY, CAngle, CRadius, the font/border values, scene
                                    // index, numeric item type, quoted prefixed state script id,
                                    // quoted element id, `After`, `Before`.
                                    // `Visible.ToString().ToLower()` turns the C# bool into the
                                    // JavaScript literals true or false. The quotes are escaped
                                    // because this sits inside a `B+="` literal.
                                    Body.Append(ParentScriptId + ObjectToAnimate.ScriptId + @"=" + GetFunctionName("GetState", HED) + @"(" + StateFrame.X.ToDoubleOrInt() + @"," + StateFrame.Y.ToDoubleOrInt() + @"," + (StateFrame.ZoomX * 100).ToDoubleOrInt() + @"," + (StateFrame.ZoomY * 100).ToDoubleOrInt() + @"," + Tools.ToDoubleOrInt(StateFrame.Angle) + @"," + Tools.ToDoubleOrInt((int)StateFrame.Opacity) + @"," + StateFrame.Visible.ToString().ToLower() + @"," + Tools.ToDoubleOrInt(StateFrame.SkewX) + @"," + Tools.ToDoubleOrInt(StateFrame.SkewY) + @"," + Tools.ToDoubleOrInt(StateFrame.CAngle) + @"," + StateFrame.CRadius.ToDoubleOrInt() + FontBorderString + @"," + ii + @"," + ((int)LibraryItem.Type) + @",\"""+ ParentScriptId + (string)StateFrame.ScriptId + @"\"",\"""+ ParentId + "C" + ii + "L" + jj + "S" + kk + @"\""," + After + "," + Before + @")");
                                    // The state is pushed under the same prefixed name it was just
                                    // assigned to, then the fragment is closed.
                                    Body.Append(@";" + GetVariableName("States") + @".push(" + ParentScriptId + ObjectToAnimate.ScriptId + @");" + HED.ER + "\";" + HED.E);
                                }
                            }
                            // Recursion needs only a `ScriptId` and a timeline item. It runs even
                            // when the sprite uses a timeline or has no `StateFrame`, so states
                            // inside the timeline are still emitted.
                            if (!string.IsNullOrEmpty(ObjectToAnimate.ScriptId) && LibraryItem.Type == LibraryItemTypes.TimelineItem) {
                                TimelineItem = (Timeline)LibraryItem;
                                if (TimelineItem.TimelineData != null && TimelineItem.TimelineData.CurrentScene != null)
                                    Body.Append(AddStates(TimelineItem.TimelineData, ParentId + "C" + ii + "L" + jj + "S" + kk, ParentScriptId + ObjectToAnimate.ScriptId + ".", HED));
                            }
                        }
                    }
                }
            }
            return Body.ToString();
        }

        /// <summary>
        /// Runs only for a script whose name and value are both non-empty. It adds the lowercased
        /// name of each `Scripts` enum member found in the value to `ScriptsUsed`. Then it adds
        /// each sound or playlist library item named in quotes to `HED.SoundsUsed`, with its
        /// `IsLink` flag as the value. Existing keys are checked first, so repeated calls across
        /// many scripts add each entry once.
        /// </summary>
        private static void AddScript(ISceneHolder MyMovie, Script NewScript, Dictionary<string, bool> ScriptsUsed, HTMLExporterDetails HED) {
            if (!string.IsNullOrEmpty((string)NewScript) && !string.IsNullOrEmpty(NewScript.Value)) {
                string[] EnumArray = Enum.GetNames(typeof(Scripts));
                string TempString;
                ILibraryItem Item;

                for (int i = 0; i < EnumArray.Length; i++) {
                    TempString = EnumArray[i].StringToLower();
                    // The match is a case-sensitive substring test, so a member name that appears
                    // inside a longer word or inside a comment also counts.
                    if (!ScriptsUsed.ContainsKey(TempString) && NewScript.Value.Contains(EnumArray[i])) {
                        ScriptsUsed.Add(TempString, true);
                        if (TempString == "fullscreen" || TempString == "fullscreentoggle")
                            HasFullscreen = true;
                    }
                }
                for (int i = 0; i < MyMovie.Library.Count; i++) {
                    // The library indexed by position gives an item name, and indexed by that name
                    // gives the item.
                    TempString = MyMovie.Library[i];
                    Item = MyMovie.Library[TempString];
                    if (Item.Type == LibraryItemTypes.SoundItem || Item.Type == LibraryItemTypes.MusicPlaylistItem) {
                        if (!HED.SoundsUsed.ContainsKey(TempString)) {
                            // Only a name wrapped in double or single quotes counts. A bare
                            // identifier equal to the sound name does not register the sound.
                            if (NewScript.Value.Contains("\"" + TempString + "\"")
                                || NewScript.Value.Contains("'" + TempString + "'")) {
                                SoundItem Sound = (SoundItem)Item;
                                HED.SoundsUsed.Add(TempString, Sound.IsLink);
                                // `HasOggAudio` is set when the Ogg source that matches the
                                // sound's kind is present: a URL for linked sounds, a file
                                // otherwise.
                                if (Sound.IsLink && !string.IsNullOrEmpty(Sound.OggUrl))
                                    HasOggAudio = true;
                                else if (!Sound.IsLink && !string.IsNullOrEmpty(Sound.OggFile))
                                    HasOggAudio = true;
                            }
                        }
                    }
                }
                // If no command has been recorded so far, an empty-string key with false is added.
                // After any non-empty script, `ScriptsUsed` therefore has at least one entry.
                if (ScriptsUsed.Count == 0)
                    ScriptsUsed.Add("", false);
            }
        }

        /// <summary>
        /// Trims the script and writes it either inline into `Body` as a `B+="..."` literal or raw
        /// into `HED.ExternalScript`. When writing externally, `Body` is not touched. Only the
        /// "ExportHTMLExternal" mode sets `AddCR`, which keeps line breaks, tabs and comments.
        /// Every other mode squeezes the script onto one line and drops comments.
        /// </summary>
        private static void AddScriptToB(HCStringBuilder Body, string Script, string Name, HTMLExporterDetails HED) {
            if (Script != null)
                Script = Script.Trim();
            if (!string.IsNullOrEmpty(Script)) {
                HCStringBuilder TempBody = Body;
                bool IsExternal = false;
                bool AddCR = false;
                string CR = "";

                if (HED.IsExternalScript) {
                    TempBody = HED.ExternalScript;
                    IsExternal = true;
                    if (HED.ExportScript == "ExportHTMLExternal") {
                        AddCR = true;
                        CR = "\r\n";
                    }
                }

                // Logs the script name, export mode and the two chosen flags.
                Tools.WriteLine("Add Script " + Name + " " + HED.ExportScript + " " + IsExternal + " " + AddCR);
                // The final brace moves onto its own line, so a trailing line comment such as
                // "a()//x}" cannot swallow it. The newline ends the comment state before the brace
                // is read. Without `AddCR`, `CR` is empty and the inserted line break is later
                // turned into a space or dropped.
                if (Script.EndsWith("}"))
                    Script = Script.Substring(0, Script.Length - 1) + "\r\n" + "}" + CR + CR;
                // With `ShowErrors`, the script's name is stored in the `StackTrace` variable. For
                // a function it is inserted right after the first '{', so it runs on every call.
                // Otherwise it is written as a separate statement first, with its quotes escaped
                // when it goes into an inline literal.
                if (HED.ShowErrors) {
                    if (Script.StartsWith("function ")) {
                        int Pos = Script.IndexOf('{');
                        Script = Script.Substring(0, Pos + 1) + CR +
                            GetVariableName("StackTrace", HED) + "=\"" + Name.Parse() + "\";" + CR +
                            Script.Substring(Pos + 1);
                    } else {
                        if (IsExternal)
                            TempBody.Append(CR + GetVariableName("StackTrace", HED) + "=\"" + Name.Parse() + "\";" + CR);
                        else
                            TempBody.Append("B+=\"" + CR + GetVariableName("StackTrace", HED) + "=\\\"" + Name.Parse() + "\\\";" + CR + HED.ER + "\";" + HED.E);
                    }
                }

                // `Status` tracks whether the scan is inside a double-quoted string, a
                // single-quoted string, a line comment or a block comment. `LastCharIsSpace`
                // collapses runs of spaces outside strings to a single space.
                bool LastCharIsSpace = false;
                if (!IsExternal)
                    TempBody.Append(@"B+=""");
                AddScriptStates Status = AddScriptStates.None;
                char tc;
                for (int i = 0; i < Script.Length; i++) {
                    tc = Script[i];
                    switch (tc) {
                        // Inline output escapes every double quote as \" so it survives inside the
                        // `B+="..."` literal. A quote starts or ends a double-quoted string only
                        // from the matching state. Inside a single-quoted string it is copied
                        // without a state change. Inside a comment it is dropped unless writing
                        // externally.
                        case '"':
                            LastCharIsSpace = false;
                            if (Status == AddScriptStates.None) {
                                if (IsExternal) {
                                    TempBody.Append(tc);
                                }
                                else
                                    TempBody.Append("\\\"");
                                Status = AddScriptStates.InDoubleQuote;
                            } else if (Status == AddScriptStates.InDoubleQuote) {
                                if (IsExternal)
                                    TempBody.Append(tc);
                                else
                                    TempBody.Append("\\\"");
                                Status = AddScriptStates.None;
                            } else if (Status != AddScriptStates.InComment && Status != AddScriptStates.InMultiComment) {
                                if (IsExternal)
                                    TempBody.Append(tc);
                                else
                                    TempBody.Append("\\\"");
                            } else if (IsExternal)
                                TempBody.Append(tc);
                            break;
                        // Single quotes need no escaping inside a double-quoted literal, so they
                        // pass through unchanged and only toggle the single-quote state.
                        case '\'':
                            LastCharIsSpace = false;
                            if (Status == AddScriptStates.None) {
                                TempBody.Append("'");
                                Status = AddScriptStates.InSingleQuote;
                            } else if (Status == AddScriptStates.InSingleQuote) {
                                TempBody.Append("'");
                                Status = AddScriptStates.None;
                            } else if (Status != AddScriptStates.InComment && Status != AddScriptStates.InMultiComment) {
                                TempBody.Append("'");
                            } else if (IsExternal)
                                TempBody.Append(tc);
                            break;
                        // Without `AddCR`, a line break becomes a space only after a letter or
                        // digit outside strings and comments. So "return\nx" does not merge into
                        // "returnx", while ";\n" disappears. A line break always ends a line
                        // comment, but not a block comment.
                        case '\n':
                        case '\r':
                            if (AddCR) {
                                TempBody.Append(tc);
                            } else {
                                if (TempBody.Length > 0 && Char.IsLetterOrDigit(TempBody[TempBody.Length - 1]) && Status == AddScriptStates.None)
                                    TempBody.Append(" ");
                            }
                            LastCharIsSpace = true;
                            if (Status == AddScriptStates.InComment)
                                Status = AddScriptStates.None;
                            break;
                        // Tabs are kept only with `AddCR`. They still count as whitespace, so a
                        // following space is collapsed.
                        case '\t':
                            LastCharIsSpace = true;
                            if (AddCR) {
                                TempBody.Append(tc);
                            }
                            break;
                        // Inside strings, an inline backslash is doubled, and an escaped quote
                        // right after it is consumed with it so it does not end the string.
                        // Example: "a\"b" becomes \"a\\\"b\", which the `B+=` literal decodes back
                        // to "a\"b". Outside strings and comments the backslash is also doubled
                        // inline, and inside comments it is dropped.
                        case '\\':
                            LastCharIsSpace = false;
                            if (Status == AddScriptStates.InDoubleQuote) {
                                if (IsExternal)
                                    TempBody.Append(tc);
                                else
                                    TempBody.Append(@"\\");
                                if (i < Script.Length - 1 && Script[i + 1] == '"') {
                                    TempBody.Append(IsExternal ? "\"" : "\\\"");
                                    i++;
                                }
                            } else if (Status == AddScriptStates.InSingleQuote) {
                                if (IsExternal)
                                    TempBody.Append(tc);
                                else
                                    TempBody.Append(@"\\");
                                if (i < Script.Length - 1 && Script[i + 1] == '\'') {
                                    TempBody.Append("'");
                                    i++;
                                }
                            } else if (Status == AddScriptStates.InComment || Status == AddScriptStates.InMultiComment) {
                            } else if (IsExternal)
                                TempBody.Append(tc);
                            else
                                TempBody.Append(@"\\");
                            break;
                        case '*':
                            LastCharIsSpace = false;
                            if (Status == AddScriptStates.InMultiComment) {
                                if (i < Script.Length - 1 && Script[i + 1] == '/') {
                                    Status = AddScriptStates.None;
                                    if (AddCR)
                                        TempBody.Append(tc);
                                    else
                                        i++;
                                } else if (AddCR) {
                                    TempBody.Append(tc);
                                }
                            } else if (Status == AddScriptStates.InComment) {
                                if (AddCR)
                                    TempBody.Append(tc);
                            } else
                                TempBody.Append("*");
                            break;
                        case '/':
                            if (!AddCR && (Status == AddScriptStates.InComment || Status == AddScriptStates.InMultiComment))
                                break;
                            LastCharIsSpace = false;
                            if (Status != AddScriptStates.InSingleQuote && Status != AddScriptStates.InDoubleQuote) {
                                if (i < Script.Length - 1 && Script[i + 1] == '/') {
                                    Status = AddScriptStates.InComment;
                                    if (AddCR)
                                        TempBody.Append(tc);
                                    else
                                        i++;
                                } else if (i < Script.Length - 1 && Script[i + 1] == '*') {
                                    Status = AddScriptStates.InMultiComment;
                                    if (AddCR)
                                        TempBody.Append(tc);
                                    else
                                        i++;
                                } else
                                    TempBody.Append("/");
                            } else
                                TempBody.Append("/");
                            break;
                        // In stripped mode a brace inside a comment is dropped. Otherwise it is
                        // appended and ends any run of spaces.
                        case '}':
                            if (!AddCR && (Status == AddScriptStates.InComment || Status == AddScriptStates.InMultiComment))
                                break;
                            if (tc == ' ' && Status == AddScriptStates.None) {
                                if (!LastCharIsSpace) {
                                    LastCharIsSpace = true;
                                    TempBody.Append(tc);
                                }
                            }
                            else {
                                LastCharIsSpace = false;
                                TempBody.Append(tc);
                            }
                            break;
                        // Control characters below 32 are dropped. Comment text is copied only
                        // with `AddCR`. Spaces outside strings collapse to one, and spaces inside
                        // strings are kept.
                        default:
                            if (tc >= 32) {
                                if (AddCR || (Status != AddScriptStates.InComment && Status != AddScriptStates.InMultiComment)) {
                                    if (tc == ' ' && Status == AddScriptStates.None) {
                                        if (!LastCharIsSpace) {
                                            LastCharIsSpace = true;
                                            TempBody.Append(tc);
                                        }
                                    }
                                    else {
                                        LastCharIsSpace = false;
                                        TempBody.Append(tc);
                                    }
                                }
                            }
                            break;
                    }
                }
                // Only the inline form needs its `B+="` literal closed, because external text was
                // written raw.
                if (!IsExternal)
                    TempBody.Append(HED.ER + "\";" + HED.E);
            }
        }

        /// <summary>
        /// Always writes inline as one `B+="..."` literal, collapsing line breaks, tabs and
        /// repeated spaces. It does not treat comments specially.
        /// </summary>
        private static void AddHTMLToB(HCStringBuilder Body, string Script, HTMLExporterDetails HED) {
            if (!string.IsNullOrEmpty(Script)) {
                bool LastCharIsSpace = false;
                if (!string.IsNullOrEmpty(Script)) {
                    // An HTML parser ends a script element at "</script" even inside a JavaScript
                    // string. A marker character is therefore inserted after "</" (searched
                    // case-insensitively). The loop turns that marker into `"+"`, so "</script>"
                    // is emitted as `"</"+"script>"`.
                    int Pos = Script.StringToLower().IndexOf("</script");
                    if (Pos > -1)
                        Script = Script.Substring(0, Pos + 2) + '\u206A' + Script.Substring(Pos + 2);
                }

                Body.Append(@"B+=""");
                AddScriptStates Status = AddScriptStates.None;
                char tc;
                for (int i = 0; i < Script.Length; i++) {
                    tc = Script[i];
                    switch (tc) {
                        case '\u206A':
                            Body.Append(@"""+""");
                            break;
                        case '"':
                            LastCharIsSpace = false;
                            if (Status == AddScriptStates.None) {
                                Body.Append("\\\"");
                                Status = AddScriptStates.InDoubleQuote;
                            } else if (Status == AddScriptStates.InDoubleQuote) {
                                Body.Append("\\\"");
                                Status = AddScriptStates.None;
                            }
                            break;
                        case '\'':
                            LastCharIsSpace = false;
                            if (Status == AddScriptStates.None) {
                                Body.Append("'");
                                Status = AddScriptStates.InSingleQuote;
                            } else if (Status == AddScriptStates.InSingleQuote) {
                                Body.Append("'");
                                Status = AddScriptStates.None;
                            }
                            break;
                        case '\n':
                        case '\r':
                            // A line break becomes at most one space and resets `Status`, so a
                            // quote state never carries over to the next line.
                            if (!LastCharIsSpace)
                                Body.Append(" ");
                            LastCharIsSpace = true;
                            Status = AddScriptStates.None;
                            break;
                        case '\t':
                            LastCharIsSpace = true;
                            break;
                        case '\\':
                            LastCharIsSpace = false;
                            if (Status == AddScriptStates.InDoubleQuote) {
                                Body.Append(@"\\");
                                if (i < Script.Length - 1 && Script[i + 1] == '"') {
                                    Body.Append("\\\"");
                                    i++;
                                }
                            } else if (Status == AddScriptStates.InSingleQuote) {
                                Body.Append(@"\\");
                                if (i < Script.Length - 1 && Script[i + 1] == '\'') {
                                    Body.Append("'");
                                    i++;
                                }
                            }
                            break;
                        default:
                            if (tc >= 32) {
                                if (tc == ' ' && Status == AddScriptStates.None) {
                                    if (!LastCharIsSpace) {
                                        LastCharIsSpace = true;
                                        Body.Append(tc);
                                    }
                                } else {
                                    LastCharIsSpace = false;
                                    Body.Append(tc);
                                }
                            }
                            break;
                    }
                }
                Body.Append(HED.ER + "\";" + HED.E);
            }
        }

        /// <summary>
        /// Collects the easing types in use with `AddEasing`, then emits one JavaScript function
        /// per non-linear type. Each function is named through `GetFunctionName` from the enum name
        /// and maps progress `Pos` in 0..1 to eased progress. Linear needs no function. Examples:
        /// `EaseInQuad` at 0.5 gives 0.25; `EaseOutQuad` at 0.5 gives -0.5*(0.5-2)=0.75;
        /// `EaseInOutQuad` at 0.25 doubles `Pos` to 0.5 and returns 0.5*0.25=0.125.
        /// </summary>
        private static string AddEasingScripts(Movie MyMovie, HTMLExporterDetails HED) {
            bool InBounce = false;
            Dictionary<EasingTypes, bool> Easings = new Dictionary<EasingTypes, bool>();

            AddEasing(MyMovie, Easings);
            HCStringBuilder Easing = new HCStringBuilder();
            Dictionary<EasingTypes, bool>.Enumerator EasingEnum = Easings.GetEnumerator();
            string Script = null;
            while (EasingEnum.MoveNext()) {
                if (EasingEnum.Current.Key != EasingTypes.Linear) {
                    switch (EasingEnum.Current.Key) {
                        case EasingTypes.EaseInQuad:
                            Script = @"return Pos * Pos;";
                            break;
                        case EasingTypes.EaseOutQuad:
                            Script = @"return -Pos * (Pos - 2);";
                            break;
                        case EasingTypes.EaseInOutQuad:
                            // The in-out variants double `Pos`, use the ease-in curve on the first
                            // half, and shift by 2 for a mirrored ease-out on the second half.
                            // Each half is scaled by .5, so the result runs continuously from 0 to
                            // 1.
                            Script = @"if ((Pos /= .5) < 1) return .5 * Pos * Pos;return -.5 * ((--Pos) * (Pos - 2) - 1);";
                            break;
                        case EasingTypes.EaseInCubic:
                            Script = @"return Pos * Pos * Pos;";
                            break;
                        case EasingTypes.EaseOutCubic:
                            Script = @"return ((Pos = Pos - 1) * Pos * Pos + 1);";
                            break;
                        case EasingTypes.EaseInOutCubic:
                            Script = @"if ((Pos /= .5) < 1) { return .5 * Pos * Pos * Pos; }return .5 * ((Pos -= 2) * Pos * Pos + 2);";
                            break;
                        case EasingTypes.EaseInQuart:
                            Script = @"return (Pos /= 1) * Pos * Pos * Pos;";
                            break;
                        case EasingTypes.EaseOutQuart:
                            Script = @"return -((Pos = Pos - 1) * Pos * Pos * Pos - 1);";
                            break;
                        case EasingTypes.EaseInOutQuart:
                            Script = @"if ((Pos /= .5) < 1) { return .5 * Pos * Pos * Pos * Pos; }return -.5 * ((Pos -= 2) * Pos * Pos * Pos - 2);";
                            break;
                        case EasingTypes.EaseInQuint:
                            Script = @"return Pos * Pos * Pos * Pos * Pos;";
                            break;
                        case EasingTypes.EaseOutQuint:
                            Script = @"return ((Pos = Pos - 1) * Pos * Pos * Pos * Pos + 1);";
                            break;
                        case EasingTypes.EaseInOutQuint:
                            Script = @"if ((Pos /= .5) < 1) { return .5 * Pos * Pos * Pos * Pos * Pos; }return .5 * ((Pos -= 2) * Pos * Pos * Pos * Pos + 2);";
                            break;
                        case EasingTypes.EaseInSine:
                            Script = @"return -Math.cos(Pos * (Math.PI / 2)) + 1;";
                            break;
                        case EasingTypes.EaseOutSine:
                            Script = @"return Math.sin(Pos * (Math.PI / 2));";
                            break;
                        case EasingTypes.EaseInOutSine:
                            Script = @"return -.5 * (Math.cos(Math.PI * Pos) - 1);";
                            break;
                        case EasingTypes.EaseInExpo:
                            // The explicit end checks return exactly 0 or 1. The exponential
                            // formula alone would give about 0.001 at `Pos` 0 for ease-in and 1
                            // minus about 0.001 at `Pos` 1 for ease-out.
                            Script = @"if (Pos == 0) { return 0; } else { return 1 * Math.pow(2, 10 * (Pos / 1 - 1)); }";
                            break;
                        case EasingTypes.EaseOutExpo:
                            Script = @"if (Pos == 1) { return 1; } else { return 1 * (-Math.pow(2, -10 * Pos / 1) + 1); }";
                            break;
                        case EasingTypes.EaseInOutExpo:
                            Script = @"if (Pos == 0) { return 0; }if (Pos == 1) { return 1; };if ((Pos /= .5) < 1) { return .5 * Math.pow(2, 10 * (Pos - 1)); }return .5 * (-Math.pow(2, -10 * --Pos) + 2);";
                            break;
                        case EasingTypes.EaseInCirc:
                            Script = @"return -(Math.sqrt(1 - Pos * Pos) - 1);";
                            break;
                        case EasingTypes.EaseOutCirc:
                            Script = @"return Math.sqrt(1 - (Pos = Pos - 1) * Pos);";
                            break;
                        case EasingTypes.EaseInOutCirc:
                            Script = @"if ((Pos /= .5) < 1) return -.5 * (Math.sqrt(1 - Pos * Pos) - 1);return .5 * (Math.sqrt(1 - (Pos -= 2) * Pos) + 1);";
                            break;
                        case EasingTypes.EaseInElastic:
                            // `p` is the oscillation period and `s` the phase shift.
                            // `Math.asin(1)` is pi/2, so `s` is `p`/4, which lines the sine up so
                            // the curve meets its end value.
                            Script = @"if (Pos == 0) { return 0; }if (Pos == 1) { return 1; }var p = .3;var s = p / (2 * Math.PI) * Math.asin(1);return -(1 * Math.pow(2, 10 * (Pos -= 1)) * Math.sin((Pos * 1 - s) * (2 * Math.PI) / p));";
                            break;
                        case EasingTypes.EaseOutElastic:
                            Script = @"if (Pos == 0) { return 0; }if (Pos == 1) { return 1; }var p = .3;var s = p / (2 * Math.PI) * Math.asin(1);return 1 * Math.pow(2, -10 * Pos) * Math.sin((Pos * 1 - s) * (2 * Math.PI) / p) + 1;";
                            break;
                        case EasingTypes.EaseInOutElastic:
                            Script = @"if (Pos == 0) { return 0; }if ((Pos /= .5) == 2) { return 1; }var p = (.3 * 1.5);var s = p / (2 * Math.PI) * Math.asin(1);if (Pos < 1) { return -.5 * (Math.pow(2, 10 * (Pos -= 1)) * Math.sin((Pos * 1 - s) * (2 * Math.PI) / p)); }return Math.pow(2, -10 * (Pos -= 1)) * Math.sin((Pos * 1 - s) * (2 * Math.PI) / p) * .5 + 1;";
                            break;
                        case EasingTypes.EaseInBack:
                            // `s` = 1.70158 sets how far the curve overshoots below 0 (ease-in) or
                            // above 1 (ease-out). The in-out version scales `s` by 1.525 for each
                            // half.
                            Script = @"var s = 1.70158;return (Pos) * Pos * ((s + 1) * Pos - s);";
                            break;
                        case EasingTypes.EaseOutBack:
                            Script = @"var s = 1.70158;return ((Pos = Pos - 1) * Pos * ((s + 1) * Pos + s) + 1);";
                            break;
                        case EasingTypes.EaseInOutBack:
                            Script = @"var s = 1.70158;if ((Pos /= .5) < 1) return .5 * (Pos * Pos * (((s *= (1.525)) + 1) * Pos - s));return .5 * ((Pos -= 2) * Pos * (((s *= (1.525)) + 1) * Pos + s) + 2);";
                            break;
                        case EasingTypes.EaseInBounce:
                            // Bounce easings call the shared `InBounceF` and `OutBounceF` helpers.
                            // `InBounce` records that these helpers must be emitted once after the
                            // loop.
                            Script = "return " + GetFunctionName("InBounceF", HED) + "(Pos);";
                            InBounce = true;
                            break;
                        case EasingTypes.EaseOutBounce:
                            Script = "return " + GetFunctionName("OutBounceF", HED) + "(Pos);";
                            InBounce = true;
                            break;
                        case EasingTypes.EaseInOutBounce:
                            Script = @"if (Pos < .5) { return " + GetFunctionName("InBounceF", HED) + "(Pos * 2) * .5; }return " + GetFunctionName("OutBounceF", HED) + "(Pos * 2 - 1) * .5 + 1 * .5;";
                            InBounce = true;
                            break;
                    }
                    // Each easing function becomes its own closed `B+=` statement.
                    Easing.Append("B+=\"function " + GetFunctionName(EasingEnum.Current.Key.ToString(), HED) + "(Pos){" + Script + "}" + HED.ER + "\";" + HED.E);

                }
            }

            // `OutBounceF` joins four parabolas at 1/2.75, 2/2.75 and 2.5/2.75. Example: 0.2 gives
            // 7.5625*0.04=0.3025, and 1 gives 7.5625*(1/22)^2+0.984375=1. `InBounceF` mirrors it
            // as 1 - `OutBounceF`(1 - `Pos`).
            if (InBounce) {
                Easing.Append("B+=\"function " + GetFunctionName("InBounceF", HED) + "(Pos){return 1 - " + GetFunctionName("OutBounceF", HED) + "(1 - Pos);}" + HED.ER + "\";" + HED.E);
                Easing.Append("B+=\"function " + GetFunctionName("OutBounceF", HED) + "(Pos){if ((Pos /= 1) < (1 / 2.75)){return (7.5625 * Pos * Pos);}else if (Pos < (2 / 2.75)){return (7.5625 * (Pos -= (1.5 / 2.75)) * Pos + .75);}else if (Pos < (2.5 / 2.75)){return (7.5625 * (Pos -= (2.25 / 2.75)) * Pos + .9375);}else{return (7.5625 * (Pos -= (2.625 / 2.75)) * Pos + .984375);}}" + HED.ER + "\";" + HED.E);
            }
            return Easing.ToString();
        }

        /// <summary>
        /// C# form of the emitted `InBounceF`, mirroring ease-out around the midpoint.
        /// </summary>
        private static double EaseInBounce(double Pos) {
            return 1 - EaseOutBounce(1 - Pos);
        }

        /// <summary>
        /// Same four-parabola piecewise curve as the emitted `OutBounceF`. The first division by 1
        /// leaves `Pos` unchanged.
        /// </summary>
        private static double EaseOutBounce(double Pos) {
            if ((Pos /= 1) < (1 / 2.75))
                return (7.5625 * Pos * Pos);
            if (Pos < (2 / 2.75))
                return (7.5625 * (Pos -= (1.5 / 2.75)) * Pos + .75);
            if (Pos < (2.5 / 2.75))
                return (7.5625 * (Pos -= (2.25 / 2.75)) * Pos + .9375);
            return (7.5625 * (Pos -= (2.625 / 2.75)) * Pos + .984375);
        }

        /// <summary>
        /// Fills `Easings` with every easing the scene holder can use. An image viewer item with at
        /// least one frame contributes its own easing type. A frame contributes its easing when it
        /// is visible, is a transition, is not a sound and uses the timeline. Layers and sprites
        /// are walked from last to first.
        /// </summary>
        private static void AddEasing(ISceneHolder SceneHolder, Dictionary<EasingTypes, bool> Easings) {
            int ii, jj, kk;
            Sprite ObjectToAnimate;
            Scene CurrentScene;
            ILibraryItem Item;
            ImageViewer IV;
            for (ii = 0; ii < SceneHolder.SceneCount; ii++) {
                CurrentScene = SceneHolder[ii];
                for (jj = CurrentScene.LayerCount - 1; jj >= 0; jj--) {
                    for (kk = CurrentScene[jj].Count - 1; kk >= 0; kk--) {
                        ObjectToAnimate = CurrentScene[jj][kk];
                        Item = SceneHolder.Library[ObjectToAnimate.ItemName];
                        if (Item != null && Item.Type == LibraryItemTypes.ImageViewer && ObjectToAnimate.Count > 0) {
                            IV = (ImageViewer)Item;
                            // Keys are checked before adding, so repeated types and repeated
                            // recursion into the same timeline leave the dictionary unchanged.
                            if (!Easings.ContainsKey(IV.EasingType))
                                Easings.Add(IV.EasingType, true);
                        }
                        for (int ll = 0; ll < ObjectToAnimate.Count; ll++) {
                            if (ObjectToAnimate[ll].Visible && ObjectToAnimate[ll].Transition && !ObjectToAnimate[ll].IsSound && ObjectToAnimate[ll].UseTimeline && !Easings.ContainsKey(ObjectToAnimate[ll].EasingType))
                                Easings.Add(ObjectToAnimate[ll].EasingType, true);
                            // Timeline items are searched recursively, once for each frame that is
                            // visible or does not use the timeline. The duplicate key checks keep
                            // this from adding entries twice.
                            if (ObjectToAnimate[ll].Visible || !ObjectToAnimate[ll].UseTimeline) {
                                if (Item != null && Item.Type == LibraryItemTypes.TimelineItem)
                                    AddEasing(((Timeline)Item).TimelineData, Easings);
                            }
                        }
                    }
                }
            }
        }
    }
}
