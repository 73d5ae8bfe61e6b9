/*
 * Generates JavaScript that assembles a page's HTML at runtime: each emitted statement appends
 * escaped markup to a script variable B, and some fragments splice in runtime variables such as
 * MouseClick, MF or Poster. GetSceneHolderBody walks scenes, then layers and sprites from the
 * highest index down, looks up each sprite's library item and switches on its type to emit that
 * item's markup under an id built from the scene, layer and sprite indices. Timeline items recurse
 * with a longer id prefix, and every call shares one cache of built shape strings and its counter.
 * Grouped radios are collected and written as shared hidden inputs after each scene's layers.
 */
using System;
using System.Collections.Generic;
using QuataRex.Animation;
using SolbeRia;

namespace JalveVel.Exporters
{
    partial class HTMLExporter
    {
        /// <summary>
        /// Builds JavaScript statements that append page markup to a runtime variable B, one block
        /// per scene, layer and sprite. Nested timelines call this recursively. Each recursive call
        /// passes a composed ParentId so that element ids stay distinct. MySourceIds and
        /// SourceVarIndex are shared across every call, so cached shape strings and their
        /// S&lt;n&gt; variable names stay distinct for the whole export.
        /// </summary>
        private static string GetSceneHolderBody(ISceneHolder MyMovie, string ParentId, Dictionary<ILibraryItem, string> MySourceIds, ref int SourceVarIndex, HTMLExporterDetails HED)
        {
            // Collects C# text that is itself JavaScript source. Most appended pieces have the
            // form B+="..." followed by HED.ER and a closing quote and semicolon, then HED.E. The
            // result of a recursive call for a nested timeline is appended into this same builder.
            // The builder's ToString result is what the method returns, so the caller receives one
            // block of statements covering every scene of MyMovie.
            HCStringBuilder B = new HCStringBuilder();
            // MyScene, MyItem and MySprite are declared once and reassigned on every pass of their
            // loops. Nothing read from them carries over from one sprite to the next, because each
            // branch below reads only the values assigned in the current iteration.
            Scene MyScene;
            ILibraryItem MyItem;
            Sprite MySprite;
            // Aspect factor for shapes. It is reset to 1.0 before each new shape source is built
            // and replaced by the sprite's image details when those exist.
            double CurAve = 1.0;
            // Declared for the whole call but set back to false before each sprite's type switch.
            // Only the Shape and Shapes branches read it, and each of them sets it to true before
            // reading it again when the cache already holds the item.
            bool SourceFound = false;
            // Only assigned on the top-level path, where ParentId is null. In a nested call it
            // keeps its initial false, and the form-closing test at the end of each scene also
            // requires a null ParentId, so nested calls never close a form they did not open.
            bool HasForm = false;
            // Option-group name mapped to the content of its checked radio, or null when none is
            // checked. Grouped radios share one hidden input, written once per group after the
            // layers instead of once per radio. The dictionary is declared outside the scene loop,
            // so groups collected in earlier scenes are written again for later scenes.
            Dictionary<string, string> formSelects = new Dictionary<string, string>();
            // Scenes are visited by index from 0 upward, so scene wrappers come out in scene order
            // even though layers and sprites inside each scene are reversed. A holder whose
            // SceneCount is 0 adds nothing to B, and the method then returns whatever B's ToString
            // gives for an empty builder.
            for (int iScene = 0; iScene < MyMovie.SceneCount; iScene++)
            {
                MyScene = MyMovie[iScene];
                // A null ParentId marks the top-level call. Only there does each scene get its
                // C<n> wrapper div and, when it has inputs, a form. Nested timelines are wrapped
                // by their caller instead. Concatenating a null ParentId yields an empty prefix,
                // so top-level ids start with "C".
                if (ParentId == null)
                {
                    // The C# literal escapes twice: \\\" in C# becomes \" in the JavaScript text,
                    // which becomes a plain quote inside the runtime string. For scene 2 the page
                    // script gets B+="<div id=\"C2\">" followed by HED.ER, and at runtime B gains
                    // <div id="C2">. This div is closed at the very end of the scene, after the
                    // grouped hidden inputs and any form.
                    B.Append("B+=\"<div id=\\\"C" + iScene + "\\\">" + HED.ER + "\";" + HED.E);
                    // HasForm is only set on the top-level path. It is read again at the end of
                    // the scene to decide whether to close the form.
                    HasForm = MyScene.HasInputValues();
                    if (HasForm)
                    {
                        // The form uses M<n> as both its id and its name, so scene 0 gives id="M0"
                        // name="M0". It is opened inside the C<n> div and closed just before that
                        // div closes, so the two nest correctly. Every input, select and hidden
                        // field of the scene therefore falls inside the form when one is opened.
                        B.Append("B+=\"<form id=\\\"M" + iScene + "\\\" name=\\\"M" + iScene + "\\\" >" + HED.ER + "\";" + HED.E);
                    }
                }

                // Layers are walked from the highest index down to 0, and sprites inside each
                // layer the same way. Reversing either loop changes the document order of the
                // generated elements.
                for (int iLayer = MyScene.LayerCount - 1; iLayer >= 0; iLayer--)
                {
                    // Layers with no visible sprites produce no markup at all, not even their span
                    // wrapper.
                    if (!(MyScene[iLayer].HasVisibleSprites()))
                    {
                        continue;
                    }

                    // A span per layer is only written when ChangeName is None. The matching close
                    // below checks the same condition, so the two tests must stay identical.
                    if (MyMovie.ChangeName == ISceneNames.None)
                    {
                        // The layer span id is ParentId followed by C<scene>L<layer>. At top
                        // level, scene 0 layer 3 gives C0L3. Inside a timeline sprite whose id is
                        // C0L1S2, the same layer of that timeline's scene 0 gives C0L1S2C0L3. This
                        // prefixing is what keeps ids distinct across nesting levels.
                        B.Append("B+=\"<span id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "\\\" >" + HED.ER + "\";" + HED.E);
                    }

                    // The S part of every element id is this loop index, the sprite's position in
                    // its layer. Sprites skipped below still use up their index, so ids can have
                    // gaps, for example S4 and S2 with no S3 when the sprite at index 3 has no
                    // frames.
                    for (int iSprite = MyScene[iLayer].Count - 1; iSprite >= 0; iSprite--)
                    {
                        MySprite = MyScene[iLayer][iSprite];
                        // Sprites with no frames, no item name, or a name missing from the library
                        // are skipped. Every later lookup of MyMovie.Library[MySprite.ItemName]
                        // relies on this check.
                        if (MySprite.Count <= 0 || string.IsNullOrEmpty(MySprite.ItemName) || !(MyMovie.Library.Contains(MySprite.ItemName)))
                        {
                            continue;
                        }

                        // Several sprites may name the same library item. Most branches below
                        // still emit a fresh element per sprite, but their repeat style names are
                        // keyed by ItemName, and the shape branches cache the built markup per
                        // item so it is built only once.
                        MyItem = (MyMovie.Library[MySprite.ItemName]);
                        // Reset per sprite. Only the shape branches set it, to tell whether a
                        // cached source was reused.
                        SourceFound = false;
                        // The branches compare MyItem.Type in a fixed order. The Shape and Shapes
                        // branches use type tests instead, and an item matched by no earlier
                        // branch that is not a SoundItem, AudioClip or CanvasSong falls through to
                        // a plain div holding its Value as text.
                        if (MyItem.Type == LibraryItemTypes.Line)
                        {
                            // The cast relies on the item's Type being Line. Line sprites produce
                            // a VML shape for old IE plus an empty div for all other browsers when
                            // HTML5 output is off, or only the div when it is on.
                            Line MyLine = (Line)(MyItem);
                            // Non-HTML5 output wraps a VML version for IE below 9 in a runtime
                            // if/else. The HTML5 element goes in the else branch, and the closing
                            // brace after it depends on the same flag.
                            if (HED.IsHTML5 == false)
                            {
                                // Opens a runtime branch taken when the page variable IE is
                                // greater than -1 and below 9. Every statement up to the matching
                                // }else{ runs only on that branch, so each B+= inside adds VML
                                // markup only in those browsers.
                                B.Append("if(IE>-1&&IE<9){" + HED.E);

                                // With no image details for this item, CurRatio stays 1.0 and the
                                // stroke weight equals BorderWidth unchanged, for example a
                                // BorderWidth of 3 gives strokeweight 3.
                                double CurRatio = 1.0;
                                if (HED.ImageDetails.ContainsKey(MySprite.ItemName))
                                {
                                    ExporterImageDetails MyImage = HED.ImageDetails[MySprite.ItemName];
                                    // The line's stroke weight is divided by the larger of the two
                                    // zoom factors. For example, BorderWidth 4 with MaxZoomX 2 and
                                    // MaxZoomY 1 gives 4 * (1 / 2) = 2.
                                    CurRatio = Math.Max(MyImage.MaxZoomX, MyImage.MaxZoomY);
                                }

                                // The VML line is a fixed 100-unit horizontal path. Stretching to
                                // the sprite's size is left to its CSS class.
                                B.Append("B+=\"<v:shape id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + Tools.AttEncode(MyLine.CSSClass) + "\\\" coordsize=\\\"100 0\\\" path=\\\"m 0,0 l 100,0 e\\\"");
                                // Stroke colour and weight are only written for a visible border.
                                // A line with BorderType None instead gets a v:stroke child with
                                // opacity 0% after the start tag closes, so its shape still exists
                                // but draws nothing.
                                if (MyLine.BorderType != BorderTypes.None)
                                {
                                    B.Append(" strokecolor=\\\"" + Tools.FromColor(MyLine.BorderColor) + "\\\"");
                                    double InchyWidth = MyLine.BorderWidth * (1 / CurRatio);
                                    B.Append(" strokeweight=\\\"" + ToDoubleString(InchyWidth) + "\\\"");
                                }
                                // Ends the v:shape start tag inside the still-open JavaScript
                                // string, so the optional v:stroke child can follow. The string
                                // literal is only closed by the statement that appends </v:shape>.
                                B.Append(">");
                                // Dash maps to VML shortdash and Dot to shortdot. Any other border
                                // type apart from None, such as Solid, gets no v:stroke child and
                                // relies on the colour and weight attributes on the start tag
                                // alone.
                                if (MyLine.BorderType == BorderTypes.Dash)
                                {
                                    B.Append("<v:stroke dashstyle=\\\"shortdash\\\" />");
                                }
                                else if (MyLine.BorderType == BorderTypes.Dot)
                                {
                                    B.Append("<v:stroke dashstyle=\\\"shortdot\\\" />");
                                }
                                else if (MyLine.BorderType == BorderTypes.None)
                                {
                                    // A line with no border still gets a shape, but with a fully
                                    // transparent stroke.
                                    B.Append("<v:stroke opacity=\\\"0%\\\" />");
                                }
                                // Closes the v:shape element and the JavaScript string, then
                                // }else{ opens the branch used by every browser that failed the IE
                                // test.
                                B.Append("</v:shape>" + HED.ER + "\";" + HED.E);
                                B.Append("}else{" + HED.E);
                            }

                            // The HTML5 form of a line is an empty div. Its class comes from
                            // GetRepeatStyle, keyed by ItemName plus Style with the line's
                            // CSSClass, and the element id matches the VML shape's id, so only one
                            // element with that id exists at runtime.
                            B.Append("B+=\"<div id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyLine.CSSClass) + "\\\"></div>" + HED.ER + "\";" + HED.E);

                            if (HED.IsHTML5 == false)
                            {
                                // Closes the else block opened after the VML shape. It is written
                                // under the same IsHTML5 test as the if and else above, so the
                                // braces in the generated script balance in both modes.
                                B.Append("}" + HED.E);
                            }
                        }
                        else if (MyItem.Type == LibraryItemTypes.Text)
                        {
                            Text TextItem = (Text)(MyItem);
                            // Text converted to an image gets an empty img or v:image element. Its
                            // source is not set here.
                            if (TextItem.ConvertToImage)
                            {
                                // As with lines and images, non-HTML5 output gives IE below 9 a
                                // v:image and every other browser an img. Both carry the same id
                                // and are written empty, with no class and no src.
                                if (HED.IsHTML5 == false)
                                {
                                    B.Append("if(IE>-1&&IE<9){" + HED.E);
                                    B.Append("B+=\"<v:image id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" ></v:image>" + HED.ER + "\";" + HED.E);
                                    B.Append("}else{" + HED.E);
                                }


                                B.Append("B+=\"<img id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" />" + HED.ER + "\";" + HED.E);
                                if (HED.IsHTML5 == false)
                                {
                                    B.Append("}" + HED.E);
                                }
                            }
                            else
                            {
                                // A null NoWrap concatenates as nothing, so the attribute only
                                // appears when wrapping is off.
                                string NoWrap = null;
                                if (!(TextItem.AllowWrap))
                                {
                                    NoWrap = " nowrap";
                                }
                                // The cell's class comes from the repeat style for ItemName plus
                                // Style with the text item's CSSClass. Value is cast to string and
                                // HTML-encoded, so text such as a<b shows literally instead of
                                // opening a tag.
                                B.Append("B+=\"<table id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\"><tr><td class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", TextItem.CSSClass) + "\\\"" + NoWrap + ">" + Tools.HtmlEncode((string)(MyItem.Value)) + "</td></tr></table>" + HED.ER + "\";" + HED.E);
                            }
                        }
                        else if (MyItem.Type == LibraryItemTypes.TextBox)
                        {
                            // The cast relies on the item's Type being TextBox. The nowrap flag
                            // below works exactly as in the text branch: it appears only when
                            // AllowWrap is false.
                            TextBox MyTextBox = (TextBox)(MyItem);

                            string NoWrap = null;
                            if (!(MyTextBox.AllowWrap))
                            {
                                NoWrap = " nowrap";
                            }

                            // A scrolling text box becomes two divs. The outer one carries only
                            // the id and the inner one carries the class, the nowrap flag and the
                            // encoded text. A non-scrolling box uses the same single-cell table as
                            // plain text.
                            if (MyTextBox.Scroll)
                            {
                                B.Append("B+=\"<div id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" ><div class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyTextBox.CSSClass) + "\\\"" + NoWrap + ">" + Tools.HtmlEncode((string)(MyItem.Value)) + "</div></div>" + HED.ER + "\";" + HED.E);
                            }
                            else
                            {
                                B.Append("B+=\"<table id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\"><tr><td class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyTextBox.CSSClass) + "\\\"" + NoWrap + ">" + Tools.HtmlEncode((string)(MyItem.Value)) + "</td></tr></table>" + HED.ER + "\";" + HED.E);
                            }
                        }
                        else if (MyItem.Type == LibraryItemTypes.InputText || MyItem.Type == LibraryItemTypes.InputTextArea || MyItem.Type == LibraryItemTypes.InputPassword)
                        {
                            // All three input item types share the InputText class, so this cast
                            // covers plain text, text area and password items. Which tag is
                            // written depends on the item's Multiline and Password flags, not on
                            // its Type value.
                            InputText InputTextItem = (InputText)(MyItem);
                            // The placeholder applies only when there is no content and a
                            // placeholder text exists.
                            bool PlaceHolderUsed = string.IsNullOrEmpty(InputTextItem.GetContent()) && !(string.IsNullOrEmpty(InputTextItem.PlaceHolder));
                            // Multiline items become a textarea and all others an input. In both
                            // cases the start tag is left open so the attribute statements that
                            // follow can add to it.
                            if (InputTextItem.Multiline)
                            {
                                // The name is the sprite's ScriptId, so a form submission reports
                                // this field under that ScriptId rather than under the element id.
                                B.Append("B+=\"<textarea id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" name=\\\"" + Tools.AttEncode(MySprite.ScriptId) + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", InputTextItem.CSSClass) + "\\\" autocomplete=\\\"false\\\"");
                            }
                            else
                            {
                                B.Append("B+=\"<input id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" name=\\\"" + Tools.AttEncode(MySprite.ScriptId) + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", InputTextItem.CSSClass) + "\\\" autocomplete=\\\"false\\\"");
                            }
                            // A MaxLength of -1 or below means no limit, so no attribute is
                            // written.
                            if (InputTextItem.MaxLength > -1)
                            {
                                // Any value of 0 or more is written as is, so a MaxLength of 0
                                // gives maxlength="0".
                                B.Append(" maxlength=\\\"" + InputTextItem.MaxLength + "\\\"");
                            }
                            if (InputTextItem.ReadOnly)
                            {
                                // Written as a bare attribute, which HTML treats as true.
                                B.Append(" readonly");
                            }
                            if (InputTextItem.Password)
                            {
                                // Only password items get a type attribute. Single-line fields
                                // without it take the HTML default input type, which is text.
                                B.Append(" type=\\\"Password\\\"");
                            }
                            if (PlaceHolderUsed)
                            {
                                // The native placeholder attribute is written whenever
                                // PlaceHolderUsed is true. The emulation below adds value and alt
                                // only when the runtime check on the placeholder-support variable
                                // fails, so browsers with native support rely on this attribute
                                // alone.
                                B.Append(" placeholder=\\\"" + Tools.AttEncode(InputTextItem.PlaceHolder) + "\\\"");
                            }

                            if (!string.IsNullOrEmpty(InputTextItem.OnKeyPress))
                            {
                                // The author's key handler runs first. Enter (key 13) is then
                                // always cancelled, so pressing Enter in the field does not submit
                                // the surrounding form.
                                B.Append(" onkeypress=\\\"var Key=GetKey(event);" + GetKeyButtonFunction(MySprite.ItemName + "_OnKeyPress", InputTextItem.OnKeyPress, false, HED) + "if(Key==13){return false;}\\\"");
                            }
                            else
                            {
                                // Without an author key handler, the field still cancels Enter, so
                                // Enter never submits the surrounding form from this field.
                                B.Append(" onkeypress=\\\"if(GetKey(event)==13){return false;}\\\"");
                            }

                            // The opening tag is left unclosed here. The value, alt and focus
                            // attributes are appended by separate statements so that runtime
                            // conditions can choose between them.
                            B.Append("\";" + HED.E);

                            // Holds the text that goes between the textarea tags. It stays null
                            // for single-line fields, whose value is written as an attribute
                            // instead.
                            string TextareaContent = null;
                            if (PlaceHolderUsed)
                            {
                                // Password and multiline fields never get the value/alt emulation.
                                // They only get the author's focus handlers, if any.
                                if (!(InputTextItem.Password) && !(InputTextItem.Multiline))
                                {
                                    // When the browser lacks native placeholders, the placeholder
                                    // text is written as the value and kept in alt. Focus clears
                                    // the field if it still equals alt, and blur puts alt back
                                    // when the field is empty.
                                    B.Append("if(!" + GetVariableName("HasPlaceHolders") + "){" + HED.E);
                                    if (InputTextItem.Multiline)
                                    {
                                        TextareaContent = InputTextItem.PlaceHolder;
                                    }
                                    else
                                    {
                                        // The placeholder is written as the field's initial value
                                        // only inside the runtime branch where native placeholders
                                        // are missing.
                                        B.Append("B+=\" value=\\\"" + Tools.AttEncode(InputTextItem.PlaceHolder) + "\\\"\";" + HED.E);
                                    }
                                    // alt keeps a copy of the placeholder so the focus and blur
                                    // handlers can compare against it and restore it.
                                    B.Append("B+=\" alt=\\\"" + Tools.AttEncode(InputTextItem.PlaceHolder) + "\\\"\";" + HED.E);
                                    if (InputTextItem.UseFocus)
                                    {
                                        // The emulation runs first, clearing the field if it still
                                        // shows the placeholder, and then the author's focus
                                        // function runs. Blur restores the placeholder before the
                                        // author's blur function runs.
                                        B.Append("B+=\" onfocus=\\\"if(this.value==this.alt){this.value='';}" + GetButtonFunction(MySprite.ItemName + "_OnFocus", InputTextItem.OnFocus, false, HED) + "\\\"\";" + HED.E);
                                        B.Append("B+=\" onblur=\\\"if(this.value==''){this.value=this.alt;}" + GetButtonFunction(MySprite.ItemName + "_OnBlur", InputTextItem.OnBlur, false, HED) + "\\\"\";" + HED.E);
                                    }
                                    else
                                    {
                                        // Without UseFocus only the emulation handlers are
                                        // attached, with no author script.
                                        B.Append("B+=\" onfocus=\\\"if(this.value==this.alt){this.value='';}\\\"\";" + HED.E);
                                        B.Append("B+=\" onblur=\\\"if(this.value==''){this.value=this.alt;}\\\"\";" + HED.E);
                                    }
                                    // In the branch where native placeholders exist, only the
                                    // author's focus and blur handlers are attached, without the
                                    // value/alt swapping.
                                    if (InputTextItem.UseFocus)
                                    {
                                        // This else branch is only written when UseFocus is set.
                                        // Without it, the generated if block has no else at all,
                                        // and the closing brace below is written either way.
                                        B.Append("}else{" + HED.E);
                                        B.Append("B+=\" onfocus=\\\"" + GetButtonFunction(MySprite.ItemName + "_OnFocus", InputTextItem.OnFocus, false, HED) + "\\\"\";" + HED.E);
                                        B.Append("B+=\" onblur=\\\"" + GetButtonFunction(MySprite.ItemName + "_OnBlur", InputTextItem.OnBlur, false, HED) + "\\\"\";" + HED.E);
                                    }
                                    // Closes the runtime if, or the if/else, opened by the
                                    // placeholder-support test.
                                    B.Append("}" + HED.E);
                                }
                                else if (InputTextItem.UseFocus)
                                {
                                    // Password and multiline fields skip the emulation entirely,
                                    // so they only receive the author's focus and blur functions,
                                    // and nothing at all when UseFocus is false.
                                    B.Append("B+=\" onfocus=\\\"" + GetButtonFunction(MySprite.ItemName + "_OnFocus", InputTextItem.OnFocus, false, HED) + "\\\"\";" + HED.E);
                                    B.Append("B+=\" onblur=\\\"" + GetButtonFunction(MySprite.ItemName + "_OnBlur", InputTextItem.OnBlur, false, HED) + "\\\"\";" + HED.E);
                                }
                            }
                            else
                            {
                                // With no placeholder, multiline fields take their content between
                                // the tags, while single-line fields take the item's value as an
                                // attribute.
                                if (InputTextItem.Multiline)
                                {
                                    // Multiline content comes from GetContent. The single-line
                                    // branch below reads MyItem.Value instead.
                                    TextareaContent = InputTextItem.GetContent();
                                }
                                else
                                {
                                    // The single-line value is the item's Value cast to string and
                                    // attribute-encoded, so quotes inside it cannot end the
                                    // attribute.
                                    B.Append("B+=\" value=\\\"" + Tools.AttEncode((string)(MyItem.Value)) + "\\\"\";" + HED.E);
                                }
                                // With UseFocus set, the author's focus and blur functions are
                                // attached directly, with no placeholder logic around them.
                                if (InputTextItem.UseFocus)
                                {
                                    B.Append("B+=\" onfocus=\\\"" + GetButtonFunction(MySprite.ItemName + "_OnFocus", InputTextItem.OnFocus, false, HED) + "\\\"\";" + HED.E);
                                    B.Append("B+=\" onblur=\\\"" + GetButtonFunction(MySprite.ItemName + "_OnBlur", InputTextItem.OnBlur, false, HED) + "\\\"\";" + HED.E);
                                }
                            }

                            if (InputTextItem.Multiline)
                            {
                                // Null content becomes an empty string. CRLF is reduced to LF
                                // before encoding so the textarea does not gain extra line breaks.
                                if (TextareaContent == null)
                                {
                                    // Without this, calling Replace on a null string below would
                                    // throw.
                                    TextareaContent = "";
                                }
                                // For example, "a\r\nb" becomes "a\nb" before encoding. The
                                // textarea is closed in the same statement, and the start tag's >
                                // is written here too.
                                B.Append("B+=\" >" + Tools.AttEncode(TextareaContent.Replace("\r\n", "\n")) + "</textarea>" + HED.ER + "\";" + HED.E);
                            }
                            else
                            {
                                // Single-line fields are closed as a self-closing input.
                                B.Append("B+=\" />" + HED.ER + "\";" + HED.E);
                            }
                        }
                        else if (MyItem.Type == LibraryItemTypes.InputSelect)
                        {
                            InputSelect InputSelectItem = (InputSelect)(MyItem);
                            // Like the text inputs, the select takes the sprite's ScriptId as its
                            // name and its class from the repeat style. The start tag is left open
                            // for the optional onchange handler.
                            B.Append("B+=\"<select id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" name=\\\"" + Tools.AttEncode(MySprite.ScriptId) + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", InputSelectItem.CSSClass) + "\\\" autocomplete=\\\"false\\\"");
                            if (!string.IsNullOrEmpty(InputSelectItem.OnChange))
                            {
                                // Text and Value are declared for the author's change script and
                                // read from the currently selected option.
                                B.Append(" onchange=\\\"var Text=this.options[this.selectedIndex].text,Value=this.options[this.selectedIndex].value;" + GetSelectChangeFunction(MySprite.ItemName + "_OnChange", InputSelectItem.OnChange, false, HED) + "\\\"");
                            }
                            B.Append("\";" + HED.E);
                            // The start tag's > is written in its own statement, after the string
                            // holding the optional handler has been closed.
                            B.Append("B+=\" >" + HED.ER + "\";" + HED.E);
                            // All options are written into a single JavaScript string literal,
                            // closed by the statement after the loop.
                            B.Append("B+=\"");
                            // Options are written in list order. An empty OptionList still opens
                            // and closes the string literal, giving an empty select.
                            for (int iOption = 0; iOption < InputSelectItem.OptionList.Count; iOption++)
                            {
                                B.Append("<option");
                                // Every option flagged as selected gets the attribute. How the
                                // browser treats several selected options in a single select is up
                                // to the browser.
                                if (InputSelectItem.OptionList[iOption].OptionSelected == true)
                                {
                                    B.Append(" selected=\\\"selected\\\"");
                                }
                                // Options with an empty value get no value attribute, so the
                                // browser submits their text instead.
                                if (!string.IsNullOrEmpty(InputSelectItem.OptionList[iOption].OptionValue))
                                {
                                    B.Append(" value=\\\"" + Tools.AttEncode(InputSelectItem.OptionList[iOption].OptionValue) + "\\\"");
                                }
                                // Option text is HTML-encoded, so markup in the text shows
                                // literally.
                                B.Append(">" + Tools.HtmlEncode(InputSelectItem.OptionList[iOption].OptionText) + "</option>");
                            }
                            // Closes the string literal that holds all the options.
                            B.Append(HED.ER + "\";" + HED.E);
                            B.Append("B+=\"</select>" + HED.ER + "\";" + HED.E);
                        }
                        else if (MyItem.Type == LibraryItemTypes.InputHidden)
                        {
                            // Hidden items take their class from CSSClass directly rather than
                            // from a repeat style. Their name is the sprite's ScriptId, and their
                            // value is the item's Value cast to string.
                            B.Append("B+=\"<input id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + Tools.AttEncode(((InputHidden)(MyItem)).CSSClass) + "\\\" name=\\\"" + Tools.AttEncode(MySprite.ScriptId) + "\\\" value=\\\"" + Tools.HtmlEncode((string)(MyItem.Value)) + "\\\" type=\\\"Hidden\\\" />" + HED.ER + "\";" + HED.E);
                        }
                        else if (MyItem.Type == LibraryItemTypes.Video)
                        {
                            Video VideoItem = (Video)(MyItem);
                            // Stays null unless a preview image exists in the library. A null
                            // value concatenates as nothing, so the onended attribute below then
                            // holds only the author's OnEnd call, or nothing.
                            string AttachedScript = null;
                            if (!string.IsNullOrEmpty(VideoItem.PreviewImage))
                            {
                                // A JavaScript condition prefix, not a C# test. Firefox, iPhone
                                // and iPad are given the plain preview image as the poster. Other
                                // browsers get the "_Play" variant.
                                string IsFirefoxiOSVar = "if(Firefox>-1||navigator.userAgent.indexOf('iPhone')>-1||navigator.userAgent.indexOf('iPad')>-1)";
                                // The poster and the on-end reset script are only produced when
                                // the preview image exists in the library. The poster attribute
                                // below repeats this same check.
                                if (MyMovie.Library.Contains(VideoItem.PreviewImage))
                                {
                                    if (VideoItem.Embed)
                                    {
                                        // With Embed set, Poster holds the base64 variable for the
                                        // _Play variant, and Firefox and iOS devices replace it
                                        // with the plain preview's variable.
                                        B.Append(GetVariableName("Poster") + "=" + GetBase64VariableName(MySprite.ItemName + "_Play") + ";" + IsFirefoxiOSVar + "{" + GetVariableName("Poster") + "=" + GetBase64VariableName(MySprite.ItemName) + ";}" + HED.E);
                                    }
                                    else
                                    {
                                        // Without Embed, the poster is a path under MF with a
                                        // Video_ prefix. Both filenames are built with
                                        // ImageExport.SVG, and the _Play variant is again the
                                        // default.
                                        B.Append(GetVariableName("Poster") + "=MF+\"Video_" + GetImageFilename(MySprite.ItemName + "_Play", ImageExport.SVG) + "\";" + IsFirefoxiOSVar + "{" + GetVariableName("Poster") + "=MF+\"Video_" + GetImageFilename(MySprite.ItemName, ImageExport.SVG) + "\";};" + HED.E);
                                    }


                                    // At the end of playback on anything but iPhone, iPad or
                                    // Android, this turns autoplay off and reassigns src. The URL
                                    // comes from the element itself or from its first child that
                                    // has a src, which reloads the video so the poster shows
                                    // again. It is attached only when no loop is set.
                                    AttachedScript = "if(navigator.userAgent.indexOf('iPhone')==-1&&navigator.userAgent.indexOf('iPad')==-1&&navigator.userAgent.indexOf('Android')==-1){this.autoplay=false;var Url=this.src;if((Url==''||Url==null)){var N=this.firstChild;while(N){if(N.src){Url=N.src;break;}N=N.nextSibling;}}if(Url){this.src=Url;}}";
                                }
                            }

                            // The Flash branch wraps the whole video element in a runtime if on
                            // HasVideo. The matching else, with the object markup, is written
                            // after the closing video tag under the identical condition.
                            if (HED.UseFlash)
                            {
                                // The Flash fallback is only wrapped around the video when an MP4
                                // URL exists or no WebM/Ogg URL exists. The closing "}else{...}"
                                // below uses the same condition and must stay in step with it.
                                if (HasMp4Url || !(HasWebMUrl) && !(HasOggUrl))
                                {
                                    // Everything until the matching }else{ runs only when the page
                                    // variable HasVideo is truthy.
                                    B.Append("if(HasVideo){" + HED.E);
                                }
                            }

                            // The id is written here and the start tag stays open for the click
                            // handler and the flag attributes that follow.
                            B.Append("B+=\"<video id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\"");
                            // MouseClick, Firefox, Chrome and Safari are JavaScript variables
                            // spliced in at runtime. Clicking toggles play/pause outside Firefox.
                            // In Chrome and Safari, clicks in the bottom 30 pixels are ignored so
                            // that they reach the native controls.
                            B.Append(" \"+MouseClick+\"=\\\"if(\"+Firefox+\"==-1){if(\"+Chrome+\">-1||\"+Safari+\">-1){var m=" + GetFunctionName("GetMouse", HED) + "(event);if(m.Y>this.offsetHeight-30){return;}}if(this.paused){if(this.duration>0){this.play();}}else{this.pause();}return false;}\\\"");
                            // AutoPlay, Loop and ShowControls map to autoplay, loop and controls
                            // attributes set to the string true. When a flag is false its
                            // attribute is omitted.
                            if (VideoItem.AutoPlay)
                            {
                                B.Append(" autoplay=\\\"true\\\"");
                            }
                            if (!string.IsNullOrEmpty(VideoItem.PreviewImage) && MyMovie.Library.Contains(VideoItem.PreviewImage))
                            {
                                // The poster value is spliced from the runtime Poster variable.
                                // The condition matches the one that assigned Poster, so the
                                // variable is only read when it was set earlier.
                                B.Append(" poster=\\\"\"+" + GetVariableName("Poster") + "+\"\\\"");
                            }
                            // Loop, an OnEnd script and the plain reset are mutually exclusive.
                            // With loop set, neither the author's OnEnd nor the reset script is
                            // attached.
                            if (VideoItem.Loop)
                            {
                                B.Append(" loop=\\\"true\\\"");
                            }
                            else if (!string.IsNullOrEmpty(VideoItem.OnEnd))
                            {
                                // The reset script, when present, comes first and the author's
                                // OnEnd call follows it in the same handler.
                                B.Append(" onended=\\\"" + AttachedScript + GetButtonFunction(MySprite.ItemName + "_OnEnd", VideoItem.OnEnd, false, HED) + "\\\"");
                            }
                            else
                            {
                                // With neither loop nor OnEnd set, the handler holds only the
                                // reset script, and it is empty when AttachedScript is null.
                                B.Append(" onended=\\\"" + AttachedScript + "\\\"");
                            }
                            if (VideoItem.ShowControls)
                            {
                                B.Append(" controls=\\\"true\\\"");
                            }
                            if (VideoItem.DisableMenu)
                            {
                                // Returning false from oncontextmenu suppresses the browser's menu
                                // on the video.
                                B.Append(" oncontextmenu=\\\"return false;\\\" ");
                            }
                            // preload is always auto, whatever the item's other settings are.
                            B.Append(" preload=\\\"auto\\\" ");

                            // Ends the video start tag. The source children follow in separate
                            // statements.
                            B.Append(">" + HED.ER + "\";" + HED.E);
                            // Sources are written MP4, then WebM, then Ogg. The browser plays the
                            // first type it supports, so this order sets the preference.
                            if (!string.IsNullOrEmpty(VideoItem.MP4Url))
                            {
                                // URLs are attribute-encoded. When none of the three URLs is set,
                                // the video element has no source children.
                                B.Append("B+=\"<source src=\\\"" + Tools.AttEncode(VideoItem.MP4Url) + "\\\" type=\\\"video/mp4\\\" />" + HED.ER + "\";" + HED.E);
                            }

                            if (!string.IsNullOrEmpty(VideoItem.WebMUrl))
                            {
                                B.Append("B+=\"<source src=\\\"" + Tools.AttEncode(VideoItem.WebMUrl) + "\\\" type=\\\"video/webm\\\" />" + HED.ER + "\";" + HED.E);
                            }

                            if (!string.IsNullOrEmpty(VideoItem.OggUrl))
                            {
                                B.Append("B+=\"<source src=\\\"" + Tools.AttEncode(VideoItem.OggUrl) + "\\\" type=\\\"video/ogg\\\" />" + HED.ER + "\";" + HED.E);
                            }

                            // Closes the video element. When the Flash branch is active, the
                            // if(HasVideo) block is still open at this point.
                            B.Append("B+=\"</video>" + HED.ER + "\";" + HED.E);

                            if (HED.UseFlash)
                            {
                                if (HasMp4Url || !(HasWebMUrl) && !(HasOggUrl))
                                {
                                    // Closes the HasVideo block and opens the Flash branch. The IE
                                    // test inside picks one of two object start tags.
                                    B.Append("}else{" + HED.E);
                                    // IE takes the ActiveX classid form of the object tag, and
                                    // other browsers take the Flash MIME type with a data URL.
                                    // Both branches leave the tag open for the shared attributes
                                    // that follow.
                                    B.Append("if(IE>-1){" + HED.E);
                                    B.Append("B+=\"<object classid=\\\"clsid:d27cdb6e-ae6d-11cf-96b8-444553540000\\\"" + HED.ER + "\";" + HED.E);
                                    B.Append("}else{" + HED.E);
                                    // Non-IE browsers load AV.swf from the MF path through the
                                    // data attribute, as well as through the movie param written
                                    // below.
                                    B.Append("B+=\"<object type=\\\"application/x-shockwave-flash\\\" data=\\\"\"+MF+\"AV.swf\\\"" + HED.ER + "\";" + HED.E);
                                    B.Append("}" + HED.E);

                                    // Holds the MP4 URL with backslashes doubled. An empty or null
                                    // URL passes through unchanged and ends up empty after MP4Url=
                                    // in FlashVars.
                                    string QuotedMP4Url = VideoItem.MP4Url;
                                    if (!string.IsNullOrEmpty(QuotedMP4Url))
                                    {
                                        // Backslashes are doubled because the URL ends up inside a
                                        // JavaScript string literal. For example, a\b becomes
                                        // a\\b.
                                        QuotedMP4Url = QuotedMP4Url.Replace("\\", "\\\\");
                                    }

                                    // MF is a JavaScript variable concatenated at runtime, as is
                                    // escape(document.location). The booleans go in lower case,
                                    // for example True becomes true.
                                    string MyFlashVars = "DetailsId=" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "&MP4Url=" + QuotedMP4Url + "&PreviewImage=\"+MF+\"Video_" + GetImageFilename(MySprite.ItemName, ImageExport.SVG) + "&Loop=" + Tools.StringToLower(VideoItem.Loop.ToString()) + "&AutoPlay=" + Tools.StringToLower(VideoItem.AutoPlay.ToString()) + "&ShowControls=" + Tools.StringToLower(VideoItem.ShowControls.ToString()) + "&BaseUrl=\"+escape(document.location)+\"";
                                    // Adds OnEnded to FlashVars only when the video does not loop
                                    // and the author set OnEnd, which is the same case where the
                                    // HTML5 element gets the OnEnd call.
                                    if (VideoItem.Loop == false && !string.IsNullOrEmpty(VideoItem.OnEnd))
                                    {
                                        // "();" is stripped from the generated call before it is
                                        // passed in FlashVars.
                                        MyFlashVars += "&OnEnded=" + GetButtonFunction(MySprite.ItemName + "_OnEnd", VideoItem.OnEnd, false, HED).Replace("();", "");
                                    }
                                    // Finishes the object start tag opened by either branch above.
                                    // The object uses the same id the video element would have
                                    // had, and then adds its params, including FlashVars built
                                    // above.
                                    B.Append("B+=\" id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\"><param name=\\\"movie\\\" value=\\\"\"+MF+\"AV.swf\\\" /><param name=\\\"wmode\\\" value=\\\"transparent\\\" /><param name=\\\"quality\\\" value=\\\"high\\\" /><param name=\\\"allowScriptAccess\\\" value=\\\"always\\\" /><param name=\\\"FlashVars\\\" value=\\\"" + MyFlashVars + "\\\" />" + HED.ER + "\";" + HED.E);

                                    // Inside the object tag, the fallback link runs the OnEnd
                                    // script when one applies. Otherwise it points straight at the
                                    // MP4 file.
                                    if (VideoItem.Loop == false && !string.IsNullOrEmpty(VideoItem.OnEnd))
                                    {
                                        // With a preview image, the fallback link shows that
                                        // image, and its alt is the item's library name. Without
                                        // one, the link shows the library name followed by ►.
                                        if (!string.IsNullOrEmpty(VideoItem.PreviewImage) && MyMovie.Library.Contains(VideoItem.PreviewImage))
                                        {
                                            B.Append("B+=\"<a href=\\\"javascript:" + GetButtonFunction(MySprite.ItemName + "_OnEndUrl", VideoItem.OnEnd, false, HED) + "\\\" ><img src=\\\"\"+MF+\"Video_" + GetImageFilename(MySprite.ItemName, ImageExport.SVG) + "\\\" style=\\\"display:block;\\\" alt=\\\"" + Tools.HtmlEncode(MyMovie.Library.GetName(VideoItem)) + "\\\" />test</a>" + HED.ER + "\";" + HED.E);
                                        }
                                        else
                                        {
                                            B.Append("B+=\"<a href=\\\"javascript:" + GetButtonFunction(MySprite.ItemName + "_OnEndUrl", VideoItem.OnEnd, false, HED) + "\\\" >" + Tools.HtmlEncode(MyMovie.Library.GetName(VideoItem)) + " ►</a>" + HED.ER + "\";" + HED.E);
                                        }
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(VideoItem.PreviewImage) && MyMovie.Library.Contains(VideoItem.PreviewImage))
                                        {
                                            // Without an OnEnd script, or when looping, the
                                            // fallback link's href is the MP4 URL itself.
                                            B.Append("B+=\"<a href=\\\"" + Tools.AttEncode(VideoItem.MP4Url) + "\\\" ><img src=\\\"\"+MF+\"Video_" + GetImageFilename(MySprite.ItemName, ImageExport.SVG) + "\\\" style=\\\"display:block;\\\" alt=\\\"" + Tools.HtmlEncode(MyMovie.Library.GetName(VideoItem)) + "\\\" />test</a>" + HED.ER + "\";" + HED.E);
                                        }
                                        else
                                        {
                                            B.Append("B+=\"<a href=\\\"" + Tools.AttEncode(VideoItem.MP4Url) + "\\\" >" + Tools.HtmlEncode(MyMovie.Library.GetName(VideoItem)) + " ►</a>" + HED.ER + "\";" + HED.E);
                                        }
                                    }
                                    // Closes the object, and the next statement closes the else
                                    // branch opened after the video.
                                    B.Append("B+=\"</object>" + HED.ER + "\";" + HED.E);

                                    B.Append("}" + HED.E);
                                }
                            }
                        }
                        else if (MyItem.Type == LibraryItemTypes.Link)
                        {
                            // Links become a single-cell table holding an anchor. The optional
                            // title sits on the table, not on the anchor.
                            Link LinkItem = (Link)(MyItem);
                            string LinkTitle = null;
                            if (!string.IsNullOrEmpty(LinkItem.Tooltip))
                            {
                                LinkTitle = " title=\\\"" + Tools.AttEncode(LinkItem.Tooltip) + "\\\"";
                            }
                            // The table cell and the anchor take separate repeat styles, named
                            // "...TableStyle" and "...Style".
                            B.Append("B+=\"<table id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\"" + LinkTitle + "><tr><td class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "TableStyle") + "\\\"><a class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", LinkItem.CSSClass) + "\\\"");

                            // An empty or null URL leaves the anchor without an href.
                            if (!string.IsNullOrEmpty(LinkItem.URL))
                            {
                                B.Append(" href=\\\"" + Tools.AttEncode(LinkItem.URL) + "\\\"");
                            }

                            if (!string.IsNullOrEmpty(LinkItem.OnClick))
                            {
                                // The flag is passed as true for click handlers here, and also for
                                // buttons and toggles.
                                B.Append(" \"+MouseClick+\"=\\\"" + GetButtonFunction(MySprite.ItemName + "_OnClick", LinkItem.OnClick, true, HED) + "\\\"");
                            }

                            if (LinkItem.Download)
                            {
                                // A bare download attribute is written when the link is marked for
                                // download.
                                B.Append(" download");
                            }
                            // The link text is the item's Value, HTML-encoded. The statement
                            // closes the anchor, the cell and the table together.
                            B.Append(">" + Tools.HtmlEncode((string)(MyItem.Value)) + "</a></td></tr></table>" + HED.ER + "\";" + HED.E);
                        }
                        else if (MyItem.Type == LibraryItemTypes.Image)
                        {
                            // Images follow the same two-branch pattern as lines. Here both the
                            // v:image and the img take the repeat style with the bitmap's
                            // CSSClass. Neither gets a src in this markup.
                            if (HED.IsHTML5 == false)
                            {
                                B.Append("if(IE>-1&&IE<9){" + HED.E);
                                B.Append("B+=\"<v:image id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", ((BitmapItem)(MyItem)).CSSClass) + "\\\" ></v:image>" + HED.ER + "\";" + HED.E);
                                B.Append("}else{" + HED.E);
                            }
                            B.Append("B+=\"<img id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", ((BitmapItem)(MyItem)).CSSClass) + "\\\" />" + HED.ER + "\";" + HED.E);
                            if (HED.IsHTML5 == false)
                            {
                                B.Append("}" + HED.E);
                            }
                        }
                        else if (MyItem.Type == LibraryItemTypes.Canvas)
                        {
                            // The cast relies on the item's Type being Canvas. Its ContextWidth
                            // and ContextHeight are written as the numeric width and height
                            // attributes.
                            Canvas GraphicItem = (Canvas)(MyItem);
                            // The canvas bitmap size comes from ContextWidth/ContextHeight. The
                            // displayed size is left to the CSS class.
                            B.Append("B+=\"<canvas width=\\\"" + (GraphicItem.ContextWidth) + "\\\" height=\\\"" + (GraphicItem.ContextHeight) + "\\\" id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", GraphicItem.CSSClass) + "\\\" ></canvas>" + HED.ER + "\";" + HED.E);
                        }
                        else if (MyItem.Type == LibraryItemTypes.GIF)
                        {
                            // GIF items are emitted exactly like Image items, with a cast to
                            // GIFItem for the CSSClass.
                            if (HED.IsHTML5 == false)
                            {
                                B.Append("if(IE>-1&&IE<9){" + HED.E);
                                B.Append("B+=\"<v:image id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", ((GIFItem)(MyItem)).CSSClass) + "\\\" ></v:image>" + HED.ER + "\";" + HED.E);
                                B.Append("}else{" + HED.E);
                            }
                            B.Append("B+=\"<img id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", ((GIFItem)(MyItem)).CSSClass) + "\\\" />" + HED.ER + "\";" + HED.E);
                            if (HED.IsHTML5 == false)
                            {
                                B.Append("}" + HED.E);
                            }
                        }
                        else if (MyItem.Type == LibraryItemTypes.InputSlider)
                        {
                            // The slider's image variables hold JavaScript expressions, not URLs.
                            // A file path becomes MF+'name', and an embedded image becomes a
                            // variable name. They are later placed in this.src assignments.
                            InputSlider MyButton = (InputSlider)(MyItem);

                            // Each image stays the JavaScript literal '' when no matching library
                            // image exists, so this.src is then set to an empty string.
                            string MyNormalImage = "''";
                            string MyOverImage = "''";
                            string MyPressImage = "''";
                            // Any fill type other than Image uses the generated art. Only
                            // ButtonFillTypes.Image reads the slider's own Image, PressImage and
                            // OverImage.
                            if (MyButton.FillType != ButtonFillTypes.Image)
                            {
                                // Generated slider art comes in three variants sharing one base
                                // name, with prefixes Slider_, SliderPress_ and SliderOver_. They
                                // are either embedded base64 variables or files under MF.
                                string MyCyratroImage = GetRepeatButtonImage(HED, MySprite.ItemName);
                                // The embedded names prefix the base64 variable name, so all three
                                // states share one base and differ only by prefix.
                                if (MyButton.Embed)
                                {
                                    MyNormalImage = "Slider_" + GetBase64VariableName(MyCyratroImage);
                                    MyPressImage = "SliderPress_" + GetBase64VariableName(MyCyratroImage);
                                    MyOverImage = "SliderOver_" + GetBase64VariableName(MyCyratroImage);
                                }
                                else
                                {
                                    // FindExport is called once and its result used for all three
                                    // filenames, so the three variants share one export kind.
                                    var Export = FindExport(MyMovie, MyCyratroImage);
                                    MyNormalImage = "MF+'Slider_" + GetImageFilename(MyCyratroImage, Export) + "'";
                                    MyPressImage = "MF+'SliderPress_" + GetImageFilename(MyCyratroImage, Export) + "'";
                                    MyOverImage = "MF+'SliderOver_" + GetImageFilename(MyCyratroImage, Export) + "'";
                                }
                            }
                            else
                            {
                                // Whether each custom image is embedded or referenced as a file is
                                // decided separately, so one slider may mix both.
                                if (CanEmbedImage(MyMovie, MyButton.Image))
                                {
                                    if (!string.IsNullOrEmpty(MyButton.Image) && MyMovie.Library.Contains(MyButton.Image))
                                    {
                                        MyNormalImage = GetBase64VariableName(MyButton.Image);
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(MyButton.Image) && MyMovie.Library.Contains(MyButton.Image))
                                    {
                                        MyNormalImage = "MF+'" + GetImageFilename(MyButton.Image, FindExport(MyMovie, MyButton.Image)) + "'";
                                    }
                                }
                                if (CanEmbedImage(MyMovie, MyButton.PressImage))
                                {
                                    if (!string.IsNullOrEmpty(MyButton.PressImage) && MyMovie.Library.Contains(MyButton.PressImage))
                                    {
                                        MyPressImage = GetBase64VariableName(MyButton.PressImage);
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(MyButton.PressImage) && MyMovie.Library.Contains(MyButton.PressImage))
                                    {
                                        MyPressImage = "MF+'" + GetImageFilename(MyButton.PressImage, FindExport(MyMovie, MyButton.PressImage)) + "'";
                                    }
                                }
                                if (CanEmbedImage(MyMovie, MyButton.OverImage))
                                {
                                    if (!string.IsNullOrEmpty(MyButton.OverImage) && MyMovie.Library.Contains(MyButton.OverImage))
                                    {
                                        MyOverImage = GetBase64VariableName(MyButton.OverImage);
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(MyButton.OverImage) && MyMovie.Library.Contains(MyButton.OverImage))
                                    {
                                        MyOverImage = "MF+'" + GetImageFilename(MyButton.OverImage, FindExport(MyMovie, MyButton.OverImage)) + "'";
                                    }
                                }
                            }


                            // The slider's outer div suppresses text selection and dragging. Its
                            // start tag stays open for the tooltip and the mouse and touch
                            // handlers.
                            B.Append("B+=\"<div id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" onselectstart=\\\"return false;\\\" ondragstart=\\\"return false;\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "\\\" ");

                            if (!string.IsNullOrEmpty(MyButton.Tooltip))
                            {
                                B.Append(" title=\\\"" + Tools.AttEncode(MyButton.Tooltip) + "\\\"");
                            }

                            // Only editable sliders get pointer handlers. The Direction value is
                            // appended to SLPosition to choose the positioning function passed to
                            // SLStartSlide or SLStartSlideT.
                            if (!(MyButton.ReadOnly))
                            {
                                // Each handler fetches its state object from
                                // window['C<scene>L<layer>S<sprite>Details']. Grabbed is set on
                                // mouse down or touch start, gates move handling, and is cleared
                                // on mouse out, mouse up and touch end. Read-only sliders get none
                                // of these.
                                string MouseDownFunction = " onmousedown=\\\"var Details=window['C" + iScene + "L" + iLayer + "S" + iSprite + "Details'];Details.Grabbed=true;" + GetFunctionName("SLStartSlide", HED) + "(this,Details,event," + GetFunctionName("SLPosition" + MyButton.Direction, HED) + ");\\\" ontouchstart=\\\"var Details=window['C" + iScene + "L" + iLayer + "S" + iSprite + "Details'];Details.Grabbed=true;" + GetFunctionName("SLStartSlideT", HED) + "(this,Details,event," + GetFunctionName("SLPosition" + MyButton.Direction, HED) + ");\\\"";
                                // Move events only act while Grabbed is true, and each one calls
                                // the same start function again with the current event.
                                string MouseMoveFunction = " onmousemove=\\\"var Details=window['C" + iScene + "L" + iLayer + "S" + iSprite + "Details'];if(Details.Grabbed){" + GetFunctionName("SLStartSlide", HED) + "(this,Details,event," + GetFunctionName("SLPosition" + MyButton.Direction, HED) + ");}\\\" ontouchmove=\\\"var Details=window['C" + iScene + "L" + iLayer + "S" + iSprite + "Details'];if(Details.Grabbed){" + GetFunctionName("SLStartSlideT", HED) + "(this,Details,event," + GetFunctionName("SLPosition" + MyButton.Direction, HED) + ");}\\\"";
                                string MouseOutFunctions = " onmouseout=\\\"var Details=window['C" + iScene + "L" + iLayer + "S" + iSprite + "Details'];Details.Grabbed=false;\\\" onmouseup=\\\"var Details=window['C" + iScene + "L" + iLayer + "S" + iSprite + "Details'];Details.Grabbed=false;\\\" ontouchend=\\\"var Details=window['C" + iScene + "L" + iLayer + "S" + iSprite + "Details'];Details.Grabbed=false;\\\"";

                                // The three handler groups are appended in a fixed order: down and
                                // touch start, then move and touch move, then out, up and touch
                                // end.
                                B.Append(MouseDownFunction);
                                B.Append(MouseMoveFunction);
                                B.Append(MouseOutFunctions);
                            }

                            // Ends the outer div's start tag. The back, value and button children
                            // follow inside the same string, and the div is closed together with
                            // the button image.
                            B.Append("/>");

                            // The back, value and button children each take their own repeat style
                            // suffix.
                            B.Append("<div class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "BackStyle") + "\\\"></div>");
                            // Read-only sliders keep the back and value children, so only the
                            // button image differs between the two modes.
                            B.Append("<div class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "ValueStyle") + "\\\"></div>");
                            if (MyButton.ReadOnly)
                            {
                                // A read-only slider's button image has no src and no handlers.
                                // The statement closes the outer div and the string.
                                B.Append("<img class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "ButtonStyle") + "\\\" /></div>" + HED.ER + "\";" + HED.E);
                            }
                            else
                            {
                                if (MyButton.UseMouseOver)
                                {
                                    // The press image shows on mouse down, with the runtime
                                    // MouseOver text spliced in first. Mouse up and mouse over
                                    // show the over image, and mouse out returns to the normal
                                    // image. Each image expression is attribute-encoded because it
                                    // sits inside an attribute value.
                                    B.Append("<img class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "ButtonStyle") + "\\\" \"+MouseDown+\"=\\\"\"+MouseOver+\"this.src=" + Tools.AttEncode(MyPressImage) + ";\\\" \"+MouseUp+\"=\\\"this.src=" + Tools.AttEncode(MyOverImage) + ";\\\" onmouseover=\\\"this.src=" + Tools.AttEncode(MyOverImage) + ";\\\" onmouseout=\\\"this.src=" + Tools.AttEncode(MyNormalImage) + ";\\\" /></div>" + HED.ER + "\";" + HED.E);
                                }
                                else
                                {
                                    // Without UseMouseOver, mouse up and mouse out both return to
                                    // the normal image, and there is no mouseover handler.
                                    B.Append("<img class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "ButtonStyle") + "\\\" \"+MouseDown+\"=\\\"this.src=" + Tools.AttEncode(MyPressImage) + ";\\\" \"+MouseUp+\"=\\\"this.src=" + Tools.AttEncode(MyNormalImage) + ";\\\" onmouseout=\\\"this.src=" + Tools.AttEncode(MyNormalImage) + ";\\\" /></div>" + HED.ER + "\";" + HED.E);
                                }
                            }

                        }
                        else if (MyItem.Type == LibraryItemTypes.Button)
                        {
                            // Button sprites either render a text cell or an image. In both cases
                            // ClickName goes in the mouse-down handler and ReleaseScript in the
                            // handler named by MouseFunction.
                            Button MyButton = (Button)(MyItem);
                            string ButtonTitle = null;
                            if (!string.IsNullOrEmpty(MyButton.Tooltip))
                            {
                                // The tooltip is attribute-encoded and placed on the cell or image
                                // element as its title.
                                ButtonTitle = " title=\\\"" + Tools.AttEncode(MyButton.Tooltip) + "\\\"";
                            }

                            string ReleaseScript = null;
                            string ClickName = null;
                            // With UseRelease, mouse down runs OnClick and mouse up runs
                            // OnRelease. Without it, the click event runs OnClick and ClickName
                            // stays null, so the mouse-down handler is empty.
                            string MouseFunction = "\"+MouseUp+\"";

                            if (MyButton.UseRelease)
                            {
                                // With UseRelease, OnClick runs on mouse down through ClickName,
                                // and OnRelease is passed UseMouseOver through the five-argument
                                // overload.
                                ClickName = GetButtonFunction(MySprite.ItemName + "_OnClick", MyButton.OnClick, true, HED);
                                ReleaseScript = GetButtonFunction(MySprite.ItemName + "_OnRelease", MyButton.OnRelease, true, MyButton.UseMouseOver, HED);
                            }
                            else
                            {
                                // Without UseRelease, the handler attribute is spliced from the
                                // runtime MouseClick variable, and OnClick becomes the release
                                // script.
                                MouseFunction = "\"+MouseClick+\"";
                                ReleaseScript = GetButtonFunction(MySprite.ItemName + "_OnClick", MyButton.OnClick, true, MyButton.UseMouseOver, HED);
                            }

                            // Text buttons are a single-cell table. The cell carries the class,
                            // title, handlers and the HTML-encoded Value as its text.
                            if (MyButton.FillType == ButtonFillTypes.Text)
                            {
                                if (MyButton.UseMouseOver)
                                {
                                    // MouseDown, MouseOver and MouseUp are JavaScript variables
                                    // holding event attribute names, chosen at runtime.
                                    B.Append("B+=\"<table id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\"><tr><td class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "\\\"" + ButtonTitle + " \"+MouseDown+\"=\\\"\"+MouseOver+\"" + ClickName + "\\\" " + MouseFunction + "=\\\"" + ReleaseScript + "\\\" onmouseover=\\\"" + GetButtonFunction(MySprite.ItemName + "_OnOver", MyButton.OnOver, false, HED) + "\\\" >" + Tools.HtmlEncode((string)(MyItem.Value)) + "</td></tr></table>" + HED.ER + "\";" + HED.E);
                                }
                                else
                                {
                                    // Without UseMouseOver, the cell has no onmouseover, and no
                                    // OnOut call is attached.
                                    B.Append("B+=\"<table id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\"><tr><td class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "\\\"" + ButtonTitle + " \"+MouseDown+\"=\\\"" + ClickName + "\\\" " + MouseFunction + "=\\\"" + ReleaseScript + "\\\" >" + Tools.HtmlEncode((string)(MyItem.Value)) + "</td></tr></table>" + HED.ER + "\";" + HED.E);
                                }
                            }
                            else
                            {
                                string MyNormalImage = "''";
                                string MyOverImage = "''";
                                string MyPressImage = "''";
                                // Generated button art uses the prefixes Button_, ButtonPress_ and
                                // ButtonOver_, the same three-state scheme the slider uses with
                                // Slider_ names.
                                if (MyButton.FillType != ButtonFillTypes.Image)
                                {
                                    string MyCyratroImage = GetRepeatButtonImage(HED, MySprite.ItemName);
                                    if (MyButton.Embed)
                                    {
                                        MyNormalImage = "Button_" + GetBase64VariableName(MyCyratroImage);
                                        MyPressImage = "ButtonPress_" + GetBase64VariableName(MyCyratroImage);
                                        MyOverImage = "ButtonOver_" + GetBase64VariableName(MyCyratroImage);
                                    }
                                    else
                                    {
                                        var Export = FindExport(MyMovie, MyCyratroImage);
                                        MyNormalImage = "MF+'Button_" + GetImageFilename(MyCyratroImage, Export) + "'";
                                        MyPressImage = "MF+'ButtonPress_" + GetImageFilename(MyCyratroImage, Export) + "'";
                                        MyOverImage = "MF+'ButtonOver_" + GetImageFilename(MyCyratroImage, Export) + "'";
                                    }
                                }
                                else
                                {
                                    if (CanEmbedImage(MyMovie, MyButton.Image))
                                    {
                                        if (!string.IsNullOrEmpty(MyButton.Image) && MyMovie.Library.Contains(MyButton.Image))
                                        {
                                            MyNormalImage = GetBase64VariableName(MyButton.Image);
                                        }
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(MyButton.Image) && MyMovie.Library.Contains(MyButton.Image))
                                        {
                                            MyNormalImage = "MF+'" + GetImageFilename(MyButton.Image, FindExport(MyMovie, MyButton.Image)) + "'";
                                        }
                                    }
                                    if (CanEmbedImage(MyMovie, MyButton.PressImage))
                                    {
                                        if (!string.IsNullOrEmpty(MyButton.PressImage) && MyMovie.Library.Contains(MyButton.PressImage))
                                        {
                                            MyPressImage = GetBase64VariableName(MyButton.PressImage);
                                        }
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(MyButton.PressImage) && MyMovie.Library.Contains(MyButton.PressImage))
                                        {
                                            MyPressImage = "MF+'" + GetImageFilename(MyButton.PressImage, FindExport(MyMovie, MyButton.PressImage)) + "'";
                                        }
                                    }
                                    if (CanEmbedImage(MyMovie, MyButton.OverImage))
                                    {
                                        if (!string.IsNullOrEmpty(MyButton.OverImage) && MyMovie.Library.Contains(MyButton.OverImage))
                                        {
                                            MyOverImage = GetBase64VariableName(MyButton.OverImage);
                                        }
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(MyButton.OverImage) && MyMovie.Library.Contains(MyButton.OverImage))
                                        {
                                            MyOverImage = "MF+'" + GetImageFilename(MyButton.OverImage, FindExport(MyMovie, MyButton.OverImage)) + "'";
                                        }
                                    }

                                }

                                // Image buttons swap this.src between normal, press and over
                                // images around each event. The press image is shown on mouse
                                // down, and mouse up returns to the over image when UseMouseOver
                                // is set, or to the normal image otherwise.
                                if (HED.IsHTML5 == false)
                                {
                                    B.Append("if(IE>-1&&IE<9){" + HED.E);
                                    if (MyButton.UseMouseOver)
                                    {
                                        // The VML image swaps to the press image before the click
                                        // script on mouse down, and to the over image before the
                                        // release script on release. Mouse over and out also run
                                        // OnOver and OnOut.
                                        B.Append("B+=\"<v:image id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "\\\"" + ButtonTitle + " \"+MouseDown+\"=\\\"\"+MouseOver+\"this.src=" + Tools.AttEncode(MyPressImage) + ";" + ClickName + "\\\" " + MouseFunction + "=\\\"this.src=" + Tools.AttEncode(MyOverImage) + ";" + ReleaseScript + "\\\" onmouseover=\\\"this.src=" + Tools.AttEncode(MyOverImage) + ";" + GetButtonFunction(MySprite.ItemName + "_OnOver", MyButton.OnOver, false, HED) + "\\\" onmouseout=\\\"this.src=" + Tools.AttEncode(MyNormalImage) + ";" + GetButtonFunction(MySprite.ItemName + "_OnOut", MyButton.OnOut, false, HED) + "\\\" ></v:image>" + HED.ER + "\";" + HED.E);
                                    }
                                    else
                                    {
                                        // Without mouse-over tracking, release and mouse out both
                                        // return to the normal image, and mouse out runs no author
                                        // script.
                                        B.Append("B+=\"<v:image id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "\\\"" + ButtonTitle + " \"+MouseDown+\"=\\\"this.src=" + Tools.AttEncode(MyPressImage) + ";" + ClickName + "\\\" " + MouseFunction + "=\\\"this.src=" + Tools.AttEncode(MyNormalImage) + ";" + ReleaseScript + "\\\" onmouseout=\\\"this.src=" + Tools.AttEncode(MyNormalImage) + ";\\\" ></v:image>" + HED.ER + "\";" + HED.E);
                                    }
                                    // Closes the VML branch. The img below is written for every
                                    // other browser, or on its own when output is HTML5.
                                    B.Append("}else{" + HED.E);
                                }

                                if (MyButton.UseMouseOver)
                                {
                                    // Same handlers as the VML version, on an img. Keeping both in
                                    // step matters because either one may end up in the page,
                                    // depending on the browser.
                                    B.Append("B+=\"<img id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "\\\"" + ButtonTitle + " \"+MouseDown+\"=\\\"\"+MouseOver+\"this.src=" + Tools.AttEncode(MyPressImage) + ";" + ClickName + "\\\" " + MouseFunction + "=\\\"this.src=" + Tools.AttEncode(MyOverImage) + ";" + ReleaseScript + "\\\" onmouseover=\\\"this.src=" + Tools.AttEncode(MyOverImage) + ";" + GetButtonFunction(MySprite.ItemName + "_OnOver", MyButton.OnOver, false, HED) + "\\\" onmouseout=\\\"this.src=" + Tools.AttEncode(MyNormalImage) + ";" + GetButtonFunction(MySprite.ItemName + "_OnOut", MyButton.OnOut, false, HED) + "\\\" />" + HED.ER + "\";" + HED.E);
                                }
                                else
                                {
                                    B.Append("B+=\"<img id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "\\\"" + ButtonTitle + " \"+MouseDown+\"=\\\"this.src=" + Tools.AttEncode(MyPressImage) + ";" + ClickName + "\\\" " + MouseFunction + "=\\\"this.src=" + Tools.AttEncode(MyNormalImage) + ";" + ReleaseScript + "\\\" onmouseout=\\\"this.src=" + Tools.AttEncode(MyNormalImage) + ";\\\" />" + HED.ER + "\";" + HED.E);
                                }
                                if (HED.IsHTML5 == false)
                                {
                                    // Closes the else block opened after the VML branch, under the
                                    // same IsHTML5 test.
                                    B.Append("}" + HED.E);
                                }


                            }

                        }
                        else if (MyItem.Type == LibraryItemTypes.ToggleButton)
                        {
                            // Toggle buttons reuse the Button class. Their on/off state lives in
                            // the JavaScript global named after the element id plus Toggle, which
                            // every handler below reads.
                            Button MyButton = (Button)(MyItem);
                            string ButtonTitle = null;
                            if (!string.IsNullOrEmpty(MyButton.Tooltip))
                            {
                                ButtonTitle = " title=\\\"" + Tools.AttEncode(MyButton.Tooltip) + "\\\"";
                            }

                            // Text toggles switch className between the Style and PressStyle
                            // repeat styles. Image toggles switch this.src instead.
                            if (MyButton.FillType == ButtonFillTypes.Text)
                            {
                                // With UseRelease, a second mouse up switches the toggle off again
                                // and runs OnRelease. Without it, the mouse-up handler only ever
                                // switches the toggle on.
                                if (MyButton.UseRelease)
                                {
                                    // The toggle state lives in a global JavaScript variable named
                                    // after the element id plus "Toggle". Mouse out only acts
                                    // while the button is not toggled on. It then runs OnRelease
                                    // if RunRelease is set, and OnOut otherwise.
                                    string ReleaseScript = "onmouseout=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){if(" + GetVariableName("RunRelease") + "){" + GetButtonFunction(MySprite.ItemName + "_OnRelease", MyButton.OnRelease, true, HED) + "}else{" + GetButtonFunction(MySprite.ItemName + "_OnOut", MyButton.OnOut, false, HED) + "}}\\\"";

                                    if (MyButton.UseMouseOver)
                                    {
                                        // The first mouse up sets the toggle and runs OnClick. The
                                        // next mouse up clears it and runs OnRelease. The press
                                        // style is only applied while the button is not toggled
                                        // on.
                                        B.Append("B+=\"<table id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\"><tr><td class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "\\\"" + ButtonTitle + " \"+MouseDown+\"=\\\"\"+MouseOver+\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){this.className='" + GetRepeatStyle(HED, MySprite.ItemName + "PressStyle", MyButton.CSSClass) + "';}\\\" \"+MouseUp+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle=true;" + GetButtonFunction(MySprite.ItemName + "_OnClick", MyButton.OnClick, true, true, HED) + "}else{" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle=false;" + GetButtonFunction(MySprite.ItemName + "_OnRelease", MyButton.OnRelease, true, true, HED) + "}\\\" onmouseover=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){" + GetButtonFunction(MySprite.ItemName + "_OnOver", MyButton.OnOver, false, HED) + "}\\\" " + ReleaseScript + ">" + Tools.HtmlEncode((string)(MyItem.Value)) + "</td></tr></table>" + HED.ER + "\";" + HED.E);
                                    }
                                    else
                                    {
                                        // Without UseMouseOver, turning the toggle off also resets
                                        // className to the normal Style repeat style before
                                        // OnRelease runs.
                                        B.Append("B+=\"<table id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\"><tr><td class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "\\\"" + ButtonTitle + " \"+MouseDown+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){this.className='" + GetRepeatStyle(HED, MySprite.ItemName + "PressStyle", MyButton.CSSClass) + "';}\\\" \"+MouseUp+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle=true;" + GetButtonFunction(MySprite.ItemName + "_OnClick", MyButton.OnClick, true, HED) + "}else{" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle=false;this.className='" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "';" + GetButtonFunction(MySprite.ItemName + "_OnRelease", MyButton.OnRelease, true, HED) + "}\\\" " + ReleaseScript + ">" + Tools.HtmlEncode((string)(MyItem.Value)) + "</td></tr></table>" + HED.ER + "\";" + HED.E);
                                    }
                                }
                                else
                                {
                                    // Without UseRelease, the toggle can be switched on but is
                                    // never switched back off by the mouse-up handler.
                                    string ReleaseScript = "onmouseout=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){this.className='" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "';if(!" + GetVariableName("RunRelease") + "){" + GetButtonFunction(MySprite.ItemName + "_OnOut", MyButton.OnOut, false, HED) + "}}\\\"";

                                    if (MyButton.UseMouseOver)
                                    {
                                        // The mouse-up handler only sets the toggle and runs
                                        // OnClick. There is no else branch, so the button stays on
                                        // once toggled.
                                        B.Append("B+=\"<table id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\"><tr><td class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "\\\"" + ButtonTitle + " \"+MouseDown+\"=\\\"\"+MouseOver+\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){this.className='" + GetRepeatStyle(HED, MySprite.ItemName + "PressStyle", MyButton.CSSClass) + "';}\\\" \"+MouseUp+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle=true;" + GetButtonFunction(MySprite.ItemName + "_OnClick", MyButton.OnClick, true, true, HED) + "}\\\" onmouseover=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){" + GetButtonFunction(MySprite.ItemName + "_OnOver", MyButton.OnOver, false, HED) + "}\\\" " + ReleaseScript + ">" + Tools.HtmlEncode((string)(MyItem.Value)) + "</td></tr></table>" + HED.ER + "\";" + HED.E);
                                    }
                                    else
                                    {
                                        B.Append("B+=\"<table id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\"><tr><td class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "\\\"" + ButtonTitle + " \"+MouseDown+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){this.className='" + GetRepeatStyle(HED, MySprite.ItemName + "PressStyle") + "';}\\\" \"+MouseUp+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle=true;" + GetButtonFunction(MySprite.ItemName + "_OnClick", MyButton.OnClick, true, HED) + "}\\\" " + ReleaseScript + ">" + Tools.HtmlEncode((string)(MyItem.Value)) + "</td></tr></table>" + HED.ER + "\";" + HED.E);
                                    }
                                }

                            }
                            else
                            {
                                // The image variables are chosen by the same rules as for plain
                                // buttons: generated Button_ art unless the fill type is Image,
                                // and '' for any image missing from the library.
                                string MyNormalImage = "''";
                                string MyOverImage = "''";
                                string MyPressImage = "''";
                                if (MyButton.FillType != ButtonFillTypes.Image)
                                {
                                    string MyCyratroImage = GetRepeatButtonImage(HED, MySprite.ItemName);
                                    if (MyButton.Embed)
                                    {
                                        MyNormalImage = "Button_" + GetBase64VariableName(MyCyratroImage);
                                        MyPressImage = "ButtonPress_" + GetBase64VariableName(MyCyratroImage);
                                        MyOverImage = "ButtonOver_" + GetBase64VariableName(MyCyratroImage);
                                    }
                                    else
                                    {
                                        var Export = FindExport(MyMovie, MyCyratroImage);
                                        MyNormalImage = "MF+'Button_" + GetImageFilename(MyCyratroImage, Export) + "'";
                                        MyPressImage = "MF+'ButtonPress_" + GetImageFilename(MyCyratroImage, Export) + "'";
                                        MyOverImage = "MF+'ButtonOver_" + GetImageFilename(MyCyratroImage, Export) + "'";
                                    }
                                }
                                else
                                {
                                    if (CanEmbedImage(MyMovie, MyButton.Image))
                                    {
                                        if (!string.IsNullOrEmpty(MyButton.Image) && MyMovie.Library.Contains(MyButton.Image))
                                        {
                                            MyNormalImage = GetBase64VariableName(MyButton.Image);
                                        }
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(MyButton.Image) && MyMovie.Library.Contains(MyButton.Image))
                                        {
                                            MyNormalImage = "MF+'" + GetImageFilename(MyButton.Image, FindExport(MyMovie, MyButton.Image)) + "'";
                                        }
                                    }
                                    if (CanEmbedImage(MyMovie, MyButton.PressImage))
                                    {
                                        if (!string.IsNullOrEmpty(MyButton.PressImage) && MyMovie.Library.Contains(MyButton.PressImage))
                                        {
                                            MyPressImage = GetBase64VariableName(MyButton.PressImage);
                                        }
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(MyButton.PressImage) && MyMovie.Library.Contains(MyButton.PressImage))
                                        {
                                            MyPressImage = "MF+'" + GetImageFilename(MyButton.PressImage, FindExport(MyMovie, MyButton.PressImage)) + "'";
                                        }
                                    }
                                    if (CanEmbedImage(MyMovie, MyButton.OverImage))
                                    {
                                        if (!string.IsNullOrEmpty(MyButton.OverImage) && MyMovie.Library.Contains(MyButton.OverImage))
                                        {
                                            MyOverImage = GetBase64VariableName(MyButton.OverImage);
                                        }
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(MyButton.OverImage) && MyMovie.Library.Contains(MyButton.OverImage))
                                        {
                                            MyOverImage = "MF+'" + GetImageFilename(MyButton.OverImage, FindExport(MyMovie, MyButton.OverImage)) + "'";
                                        }
                                    }
                                }
                                if (HED.IsHTML5 == false)
                                {
                                    B.Append("if(IE>-1&&IE<9){" + HED.E);
                                    // The VML toggle repeats the HTML5 logic with this.src swaps,
                                    // and mouse out returns to the normal image while the toggle
                                    // is off.
                                    if (MyButton.UseRelease)
                                    {
                                        // With UseRelease, mouse out while the toggle is off runs
                                        // OnRelease when RunRelease is true, and OnOut otherwise,
                                        // after restoring the normal image.
                                        string ReleaseScript = "onmouseout=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){this.src=" + Tools.AttEncode(MyNormalImage) + ";if(" + GetVariableName("RunRelease") + "){" + GetButtonFunction(MySprite.ItemName + "_OnRelease", MyButton.OnRelease, true, HED) + "}else{" + GetButtonFunction(MySprite.ItemName + "_OnOut", MyButton.OnOut, false, HED) + "}}\\\"";
                                        if (MyButton.UseMouseOver)
                                        {
                                            // Switching the toggle off shows the over image here,
                                            // because the pointer is still over the element. The
                                            // variant without mouse-over tracking shows the normal
                                            // image instead.
                                            B.Append("B+=\"<v:image id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "\\\"" + ButtonTitle + " \"+MouseDown+\"=\\\"\"+MouseOver+\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){this.src=" + Tools.AttEncode(MyPressImage) + ";}\\\" \"+MouseUp+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle=true;" + GetButtonFunction(MySprite.ItemName + "_OnClick", MyButton.OnClick, true, true, HED) + "}else{" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle=false;this.src=" + Tools.AttEncode(MyOverImage) + ";" + GetButtonFunction(MySprite.ItemName + "_OnRelease", MyButton.OnRelease, true, true, HED) + "}\\\" onmouseover=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){this.src=" + Tools.AttEncode(MyOverImage) + ";" + GetButtonFunction(MySprite.ItemName + "_OnOver", MyButton.OnOver, false, HED) + "}\\\" " + ReleaseScript + "></v:image>" + HED.ER + "\";" + HED.E);
                                        }
                                        else
                                        {
                                            B.Append("B+=\"<v:image id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "\\\"" + ButtonTitle + " \"+MouseDown+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){this.src=" + Tools.AttEncode(MyPressImage) + ";}\\\" \"+MouseUp+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle=true;" + GetButtonFunction(MySprite.ItemName + "_OnClick", MyButton.OnClick, true, HED) + "}else{" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle=false;this.src=" + Tools.AttEncode(MyNormalImage) + ";" + GetButtonFunction(MySprite.ItemName + "_OnRelease", MyButton.OnRelease, true, HED) + "}\\\" " + ReleaseScript + " ></v:image>" + HED.ER + "\";" + HED.E);
                                        }
                                    }
                                    else
                                    {
                                        // Without UseRelease, mouse out only runs OnOut, and only
                                        // when RunRelease is false.
                                        string ReleaseScript = "onmouseout=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){this.src=" + Tools.AttEncode(MyNormalImage) + ";if(!" + GetVariableName("RunRelease") + "){" + GetButtonFunction(MySprite.ItemName + "_OnOut", MyButton.OnOut, false, HED) + "}}\\\"";
                                        if (MyButton.UseMouseOver)
                                        {
                                            B.Append("B+=\"<v:image id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "\\\"" + ButtonTitle + " \"+MouseDown+\"=\\\"\"+MouseOver+\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){this.src=" + Tools.AttEncode(MyPressImage) + ";}\\\" \"+MouseUp+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle=true;" + GetButtonFunction(MySprite.ItemName + "_OnClick", MyButton.OnClick, true, true, HED) + "}\\\" onmouseover=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){this.src=" + Tools.AttEncode(MyOverImage) + ";" + GetButtonFunction(MySprite.ItemName + "_OnOver", MyButton.OnOver, false, HED) + "}\\\" " + ReleaseScript + "></v:image>" + HED.ER + "\";" + HED.E);
                                        }
                                        else
                                        {
                                            B.Append("B+=\"<v:image id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "\\\"" + ButtonTitle + " \"+MouseDown+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){this.src=" + Tools.AttEncode(MyPressImage) + ";}\\\" \"+MouseUp+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle=true;" + GetButtonFunction(MySprite.ItemName + "_OnClick", MyButton.OnClick, true, HED) + "}\\\" " + ReleaseScript + "></v:image>" + HED.ER + "\";" + HED.E);
                                        }
                                    }
                                    // Closes the VML branch and opens the branch for every other
                                    // browser.
                                    B.Append("}else{" + HED.E);
                                }

                                if (MyButton.UseRelease)
                                {
                                    // This string is identical to the VML release script and is
                                    // rebuilt here, so the HTML5 img gets the same mouse-out
                                    // logic.
                                    string ReleaseScript = "onmouseout=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){this.src=" + Tools.AttEncode(MyNormalImage) + ";if(" + GetVariableName("RunRelease") + "){" + GetButtonFunction(MySprite.ItemName + "_OnRelease", MyButton.OnRelease, true, HED) + "}else{" + GetButtonFunction(MySprite.ItemName + "_OnOut", MyButton.OnOut, false, HED) + "}}\\\"";

                                    if (MyButton.UseMouseOver)
                                    {
                                        // In the HTML5 image toggle, mouse down returns
                                        // StopBubble(event) so the press does not reach parent
                                        // elements. The VML branch above does not do this.
                                        B.Append("B+=\"<img id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "\\\"" + ButtonTitle + " \"+MouseDown+\"=\\\"\"+MouseOver+\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){this.src=" + Tools.AttEncode(MyPressImage) + ";}return " + GetFunctionName("StopBubble", HED) + "(event);\\\" \"+MouseUp+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle=true;" + GetButtonFunction(MySprite.ItemName + "_OnClick", MyButton.OnClick, true, true, HED) + "}else{" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle=false;this.src=" + Tools.AttEncode(MyOverImage) + ";" + GetButtonFunction(MySprite.ItemName + "_OnRelease", MyButton.OnRelease, true, true, HED) + "}\\\" onmouseover=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){this.src=" + Tools.AttEncode(MyOverImage) + ";" + GetButtonFunction(MySprite.ItemName + "_OnOver", MyButton.OnOver, false, HED) + "}\\\" " + ReleaseScript + " />" + HED.ER + "\";" + HED.E);
                                    }
                                    else
                                    {
                                        // The mouse-down handler returns StopBubble(event) whether
                                        // or not the toggle is on, so the event never reaches
                                        // parent elements from this image.
                                        B.Append("B+=\"<img id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "\\\"" + ButtonTitle + " \"+MouseDown+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){this.src=" + Tools.AttEncode(MyPressImage) + ";}return " + GetFunctionName("StopBubble", HED) + "(event);\\\" \"+MouseUp+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle=true;" + GetButtonFunction(MySprite.ItemName + "_OnClick", MyButton.OnClick, true, HED) + "}else{" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle=false;this.src=" + Tools.AttEncode(MyNormalImage) + ";" + GetButtonFunction(MySprite.ItemName + "_OnRelease", MyButton.OnRelease, true, HED) + "}\\\" " + ReleaseScript + " />" + HED.ER + "\";" + HED.E);
                                    }
                                }
                                else
                                {
                                    string ReleaseScript = "onmouseout=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){this.src=" + Tools.AttEncode(MyNormalImage) + ";if(!" + GetVariableName("RunRelease") + "){" + GetButtonFunction(MySprite.ItemName + "_OnOut", MyButton.OnOut, false, HED) + "}}\\\"";

                                    if (MyButton.UseMouseOver)
                                    {
                                        // Without UseRelease, the HTML5 toggle only ever switches
                                        // on. Its over handler still swaps images and runs OnOver
                                        // while the toggle is off.
                                        B.Append("B+=\"<img id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "\\\"" + ButtonTitle + " \"+MouseDown+\"=\\\"\"+MouseOver+\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){this.src=" + Tools.AttEncode(MyPressImage) + ";}return " + GetFunctionName("StopBubble", HED) + "(event);\\\" \"+MouseUp+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle=true;" + GetButtonFunction(MySprite.ItemName + "_OnClick", MyButton.OnClick, true, true, HED) + "}\\\" onmouseover=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){this.src=" + Tools.AttEncode(MyOverImage) + ";" + GetButtonFunction(MySprite.ItemName + "_OnOver", MyButton.OnOver, false, HED) + "}\\\" " + ReleaseScript + " />" + HED.ER + "\";" + HED.E);
                                    }
                                    else
                                    {
                                        B.Append("B+=\"<img id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "\\\"" + ButtonTitle + " \"+MouseDown+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){this.src=" + Tools.AttEncode(MyPressImage) + ";}return " + GetFunctionName("StopBubble", HED) + "(event);\\\" \"+MouseUp+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle){" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Toggle=true;" + GetButtonFunction(MySprite.ItemName + "_OnClick", MyButton.OnClick, true, HED) + "}\\\" " + ReleaseScript + " />" + HED.ER + "\";" + HED.E);
                                    }
                                }
                                if (HED.IsHTML5 == false)
                                {
                                    // Closes the else block opened after the VML branch, under the
                                    // same IsHTML5 test.
                                    B.Append("}" + HED.E);
                                }
                            }
                        }
                        else if (MyItem.Type == LibraryItemTypes.HotSpot)
                        {
                            // Hot spots reuse the button handler scheme: ClickName on mouse down
                            // and ReleaseScript on MouseUp or MouseClick, depending on UseRelease.
                            HotSpot MyButton = (HotSpot)(MyItem);
                            string ButtonTitle = null;
                            if (!string.IsNullOrEmpty(MyButton.Tooltip))
                            {
                                ButtonTitle = " title=\\\"" + Tools.AttEncode(MyButton.Tooltip) + "\\\"";
                            }

                            string ReleaseScript = null;
                            string ClickName = null;
                            string MouseFunction = "\"+MouseUp+\"";

                            if (MyButton.UseRelease)
                            {
                                ClickName = GetButtonFunction(MySprite.ItemName + "_OnClick", MyButton.OnClick, true, HED);
                                ReleaseScript = GetButtonFunction(MySprite.ItemName + "_OnRelease", MyButton.OnRelease, true, MyButton.UseMouseOver, HED);
                            }
                            else
                            {
                                MouseFunction = "\"+MouseClick+\"";
                                ReleaseScript = GetButtonFunction(MySprite.ItemName + "_OnClick", MyButton.OnClick, true, MyButton.UseMouseOver, HED);
                            }
                            // Hot spots are divs holding a non-breaking space, so the element has
                            // content.
                            if (MyButton.UseMouseOver)
                            {
                                // With UseMouseOver, the div also runs OnOver and OnOut, and the
                                // runtime MouseOver text is spliced at the start of the mouse-down
                                // handler.
                                B.Append("B+=\"<div id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "\\\"" + ButtonTitle + " \"+MouseDown+\"=\\\"\"+MouseOver+\"" + ClickName + "\\\" " + MouseFunction + "=\\\"" + ReleaseScript + "\\\" onmouseover=\\\"" + GetButtonFunction(MySprite.ItemName + "_OnOver", MyButton.OnOver, false, HED) + "\\\" onmouseout=\\\"" + GetButtonFunction(MySprite.ItemName + "_OnOut", MyButton.OnOut, false, HED) + "\\\">&nbsp;</div>" + HED.ER + "\";" + HED.E);
                            }
                            else
                            {
                                // Without UseMouseOver, the div has no mouseover or mouseout
                                // handlers.
                                B.Append("B+=\"<div id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyButton.CSSClass) + "\\\"" + ButtonTitle + " \"+MouseDown+\"=\\\"" + ClickName + "\\\" " + MouseFunction + "=\\\"" + ReleaseScript + "\\\" >&nbsp;</div>" + HED.ER + "\";" + HED.E);
                            }
                        }
                        else if (MyItem.Type == LibraryItemTypes.InputCheckbox || MyItem.Type == LibraryItemTypes.InputRadio)
                        {
                            // Checkboxes and radios share the InputCheckbox class. Option true
                            // means radio behaviour, and UseNativeStyle chooses a real input over
                            // an image with a hidden input.
                            InputCheckbox MyCheckbox = (InputCheckbox)(MyItem);

                            string CheckboxTitle = null;
                            if (!string.IsNullOrEmpty(MyCheckbox.Tooltip))
                            {
                                CheckboxTitle = " title=\\\"" + Tools.AttEncode(MyCheckbox.Tooltip) + "\\\"";
                            }

                            if (MyCheckbox.UseNativeStyle)
                            {
                                // Native checkboxes and radios carry their Content as the
                                // submitted value. An ungrouped radio falls back to the sprite's
                                // ScriptId as its name, which makes it a group of one.
                                B.Append("B+=\"<input id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" value=\\\"" + Tools.AttEncode(MyCheckbox.Content) + "\\\"");
                                // A native radio is named after its OptionGroup so the browser
                                // groups it with the others. Without a group, the ScriptId name
                                // makes it a group of one.
                                if (MyCheckbox.Option == true)
                                {
                                    B.Append(" type=\\\"radio\\\"");
                                    if (!string.IsNullOrEmpty(MyCheckbox.OptionGroup))
                                    {
                                        B.Append(" name=\\\"" + Tools.AttEncode(MyCheckbox.OptionGroup) + "\\\"");
                                    }
                                    else
                                    {
                                        B.Append(" name=\\\"" + Tools.AttEncode(MySprite.ScriptId) + "\\\"");
                                    }
                                }
                                else
                                {
                                    // Native checkboxes are always named by ScriptId and submit
                                    // their Content value only when checked.
                                    B.Append(" name=\\\"" + Tools.AttEncode(MySprite.ScriptId) + "\\\"");
                                    B.Append(" type=\\\"checkbox\\\"");
                                }
                                // Native checkboxes and radios get a fixed class "Button" instead
                                // of a repeat style.
                                B.Append(" class=\\\"Button\\\"");

                                // Native inputs run the author's OnChange through onchange. The
                                // image version below calls it from its click handler instead.
                                if (!string.IsNullOrEmpty(MyCheckbox.OnChange))
                                {
                                    B.Append(" onchange=\\\"" + GetButtonFunction(MySprite.ItemName + "_OnChange", MyCheckbox.OnChange, false, HED) + "\\\"");
                                }

                                // As for text inputs, the author's key handler runs first and
                                // Enter is then cancelled.
                                if (!string.IsNullOrEmpty(MyCheckbox.OnKeyPress))
                                {
                                    B.Append(" onkeypress=\\\"var Key=GetKey(event);" + GetKeyButtonFunction(MySprite.ItemName + "_OnKeyPress", MyCheckbox.OnKeyPress, false, HED) + "if(Key==13){return false;}\\\"");
                                }

                                // Written as a bare checked attribute, which sets the initial
                                // state.
                                if (MyCheckbox.Checked == true)
                                {
                                    B.Append(" checked");
                                }
                                // The title, when present, is appended just before the input
                                // closes.
                                B.Append(CheckboxTitle + " />" + HED.ER + "\";" + HED.E);
                            }
                            else
                            {

                                // Each of the six image variables stays the JavaScript literal ''
                                // until the embed choice below sets it.
                                string MyNormalImage = "''";
                                string MyOverImage = "''";
                                string MyFocusImage = "''";
                                string MyCheckedImage = "''";
                                string MyCheckedFocusImage = "''";
                                string MyCheckedOverImage = "''";
                                // Generated checkbox art has six states sharing one base name:
                                // normal, focus, over, checked, checked with focus, and checked
                                // with over.
                                string MyCyratroImage = GetRepeatCheckboxImage(HED, MySprite.ItemName);
                                // Embedded names prefix the base64 variable name with Checkbox_,
                                // CheckboxFocus_, CheckboxOver_, CheckboxChecked_,
                                // CheckboxFocusChecked_ and CheckboxOverChecked_.
                                if (MyCheckbox.Embed)
                                {
                                    MyNormalImage = "Checkbox_" + GetBase64VariableName(MyCyratroImage);
                                    MyFocusImage = "CheckboxFocus_" + GetBase64VariableName(MyCyratroImage);
                                    MyOverImage = "CheckboxOver_" + GetBase64VariableName(MyCyratroImage);
                                    MyCheckedImage = "CheckboxChecked_" + GetBase64VariableName(MyCyratroImage);
                                    MyCheckedFocusImage = "CheckboxFocusChecked_" + GetBase64VariableName(MyCyratroImage);
                                    MyCheckedOverImage = "CheckboxOverChecked_" + GetBase64VariableName(MyCyratroImage);
                                }
                                else
                                {
                                    // File paths use the same six prefixes under MF. FindExport is
                                    // called once and its result is shared by all six.
                                    var Export = FindExport(MyMovie, MyCyratroImage);
                                    MyNormalImage = "MF+'Checkbox_" + GetImageFilename(MyCyratroImage, Export) + "'";
                                    MyFocusImage = "MF+'CheckboxFocus_" + GetImageFilename(MyCyratroImage, Export) + "'";
                                    MyOverImage = "MF+'CheckboxOver_" + GetImageFilename(MyCyratroImage, Export) + "'";
                                    MyCheckedImage = "MF+'CheckboxChecked_" + GetImageFilename(MyCyratroImage, Export) + "'";
                                    MyCheckedFocusImage = "MF+'CheckboxFocusChecked_" + GetImageFilename(MyCyratroImage, Export) + "'";
                                    MyCheckedOverImage = "MF+'CheckboxOverChecked_" + GetImageFilename(MyCyratroImage, Export) + "'";
                                }

                                // ImageString collects the id, title and handlers once, and is
                                // then used for both the VML and the img element, so the two stay
                                // identical.
                                string ImageString = " id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\"" + CheckboxTitle;

                                // Read-only image checkboxes get an id and title only, with no
                                // class and no handlers.
                                if (!(MyCheckbox.ReadOnly))
                                {
                                    // Editable image checkboxes get the fixed class Button, the
                                    // same class the native inputs use.
                                    ImageString = ImageString + " class=\\\"Button\\\"";
                                    if (MyCheckbox.Option == true)
                                    {
                                        // The checked state lives in a global JavaScript variable
                                        // ParentId + C<scene>L<layer>S<sprite>Checked, and the focus
                                        // state in ...Focused, as the page script declares them.
                                        string OtherButtons = null;
                                        if (!string.IsNullOrEmpty(MyCheckbox.OptionGroup))
                                        {
                                            // Grouped radios call a per-group uncheck function
                                            // with this sprite's key, then write Content into the
                                            // group's shared hidden input. A click on an already
                                            // checked radio does nothing, so a radio cannot be
                                            // unchecked by clicking it.
                                            OtherButtons = GetFunctionName(ParentId + "C" + iScene + "_UnCheck_" + MyCheckbox.OptionGroup, HED) + "('" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "');";

                                            // With mouse-over tracking on, a grouped radio checked
                                            // by a click shows the checked-over image, since the
                                            // pointer is still on it.
                                            if (MyCheckbox.UseMouseOver == true)
                                            {
                                                if (MyCheckbox.UseFocus)
                                                {
                                                    // With focus tracking on, the handler shows the
                                                    // checked-focus image while the radio has focus, and
                                                    // the checked-over image otherwise. The hidden value
                                                    // is set in both cases.
                                                    ImageString = ImageString + " \"+MouseClick+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked){" + OtherButtons + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked=!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked;var Hidden=" + GetFunctionName("GetNode", HED) + "('" + ParentId + "C" + iScene + Tools.AttEncode(MyCheckbox.OptionGroup) + "Hidden');if(" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Focused){Hidden.value='" + Tools.AttEncode(MyCheckbox.Content) + "';this.src=" + Tools.AttEncode(MyCheckedFocusImage) + ";}else{Hidden.value='" + Tools.AttEncode(MyCheckbox.Content) + "';this.src=" + Tools.AttEncode(MyCheckedOverImage) + ";}" + GetButtonFunction(MySprite.ItemName + "_OnChange", MyCheckbox.OnChange, true, HED) + "}\\\"";
                                                }
                                                else
                                                {
                                                    // Without focus tracking, the handler always writes
                                                    // Content into the group's hidden input and shows
                                                    // the checked-over image.
                                                    ImageString = ImageString + " \"+MouseClick+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked){" + OtherButtons + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked=!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked;var Hidden=" + GetFunctionName("GetNode", HED) + "('" + ParentId + "C" + iScene + Tools.AttEncode(MyCheckbox.OptionGroup) + "Hidden');Hidden.value='" + Tools.AttEncode(MyCheckbox.Content) + "';this.src=" + Tools.AttEncode(MyCheckedOverImage) + ";" + GetButtonFunction(MySprite.ItemName + "_OnChange", MyCheckbox.OnChange, true, HED) + "}\\\"";
                                                }
                                            }
                                            else
                                            {
                                                if (MyCheckbox.UseFocus)
                                                {
                                                    // Without mouse-over tracking, a focused radio shows
                                                    // the checked-focus image, and an unfocused one
                                                    // shows the plain checked image.
                                                    ImageString = ImageString + " \"+MouseClick+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked){" + OtherButtons + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked=!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked;var Hidden=" + GetFunctionName("GetNode", HED) + "('" + ParentId + "C" + iScene + Tools.AttEncode(MyCheckbox.OptionGroup) + "Hidden');if(" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Focused){Hidden.value='" + Tools.AttEncode(MyCheckbox.Content) + "';this.src=" + Tools.AttEncode(MyCheckedFocusImage) + ";}else{Hidden.value='" + Tools.AttEncode(MyCheckbox.Content) + "';this.src=" + Tools.AttEncode(MyCheckedImage) + ";}" + GetButtonFunction(MySprite.ItemName + "_OnChange", MyCheckbox.OnChange, true, HED) + "}\\\"";
                                                }
                                                else
                                                {
                                                    // The simplest grouped case: the handler unchecks
                                                    // the others, sets the hidden value and shows the
                                                    // checked image.
                                                    ImageString = ImageString + " \"+MouseClick+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked){" + OtherButtons + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked=!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked;var Hidden=" + GetFunctionName("GetNode", HED) + "('" + ParentId + "C" + iScene + Tools.AttEncode(MyCheckbox.OptionGroup) + "Hidden');Hidden.value='" + Tools.AttEncode(MyCheckbox.Content) + "';this.src=" + Tools.AttEncode(MyCheckedImage) + ";" + GetButtonFunction(MySprite.ItemName + "_OnChange", MyCheckbox.OnChange, true, HED) + "}\\\"";
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Ungrouped radios copy their own hidden input's alt
                                            // into its value. The alt was set to Content when the
                                            // hidden input was written.
                                            if (MyCheckbox.UseMouseOver == true)
                                            {
                                                if (MyCheckbox.UseFocus)
                                                {
                                                    // An ungrouped radio has no other radios to uncheck.
                                                    // It looks up its own hidden input, whose id is its
                                                    // element id plus Hidden.
                                                    ImageString = ImageString + " \"+MouseClick+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked){" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked=!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked;var Hidden=" + GetFunctionName("GetNode", HED) + "('" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Hidden');if(" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Focused){Hidden.value=Hidden.alt;this.src=" + Tools.AttEncode(MyCheckedFocusImage) + ";}else{Hidden.value=Hidden.alt;this.src=" + Tools.AttEncode(MyCheckedOverImage) + ";}" + GetButtonFunction(MySprite.ItemName + "_OnChange", MyCheckbox.OnChange, true, HED) + "}\\\"";
                                                }
                                                else
                                                {
                                                    ImageString = ImageString + " \"+MouseClick+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked){" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked=!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked;var Hidden=" + GetFunctionName("GetNode", HED) + "('" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Hidden');Hidden.value=Hidden.alt;this.src=" + Tools.AttEncode(MyCheckedOverImage) + ";" + GetButtonFunction(MySprite.ItemName + "_OnChange", MyCheckbox.OnChange, true, HED) + "}\\\"";
                                                }
                                            }
                                            else
                                            {
                                                // Once checked, an ungrouped image radio cannot be
                                                // unchecked by clicking, because the handler only
                                                // acts while the checked flag is false.
                                                if (MyCheckbox.UseFocus)
                                                {
                                                    ImageString = ImageString + " \"+MouseClick+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked){" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked=!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked;var Hidden=" + GetFunctionName("GetNode", HED) + "('" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Hidden');if(" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Focused){Hidden.value=Hidden.alt;this.src=" + Tools.AttEncode(MyCheckedFocusImage) + ";}else{Hidden.value=Hidden.alt;this.src=" + Tools.AttEncode(MyCheckedImage) + ";}" + GetButtonFunction(MySprite.ItemName + "_OnChange", MyCheckbox.OnChange, true, HED) + "}\\\"";
                                                }
                                                else
                                                {
                                                    ImageString = ImageString + " \"+MouseClick+\"=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked){" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked=!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked;var Hidden=" + GetFunctionName("GetNode", HED) + "('" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Hidden');Hidden.value=Hidden.alt;this.src=" + Tools.AttEncode(MyCheckedImage) + ";" + GetButtonFunction(MySprite.ItemName + "_OnChange", MyCheckbox.OnChange, true, HED) + "}\\\"";
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Checkboxes flip their state on every click. Checking
                                        // copies alt into the hidden value, and unchecking empties
                                        // it, so an unchecked box submits an empty value.
                                        if (MyCheckbox.UseMouseOver == true)
                                        {
                                            if (MyCheckbox.UseFocus)
                                            {
                                                // Each click negates the checked flag, and the image
                                                // then depends on both flags. Focused gives
                                                // CheckedFocus or Focus, unfocused gives CheckedOver
                                                // or Over, and OnChange runs after either change.
                                                ImageString = ImageString + " \"+MouseClick+\"=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked=!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked;var Hidden=" + GetFunctionName("GetNode", HED) + "('" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Hidden');if(" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Focused){if(" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked){Hidden.value=Hidden.alt;this.src=" + Tools.AttEncode(MyCheckedFocusImage) + ";}else{Hidden.value='';this.src=" + Tools.AttEncode(MyFocusImage) + ";}}else{if(" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked){Hidden.value=Hidden.alt;this.src=" + Tools.AttEncode(MyCheckedOverImage) + ";}else{Hidden.value='';this.src=" + Tools.AttEncode(MyOverImage) + ";}}" + GetButtonFunction(MySprite.ItemName + "_OnChange", MyCheckbox.OnChange, true, HED) + "\\\"";
                                            }
                                            else
                                            {
                                                ImageString = ImageString + " \"+MouseClick+\"=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked=!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked;var Hidden=" + GetFunctionName("GetNode", HED) + "('" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Hidden');if(" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked){Hidden.value=Hidden.alt;this.src=" + Tools.AttEncode(MyCheckedOverImage) + ";}else{Hidden.value='';this.src=" + Tools.AttEncode(MyOverImage) + ";}" + GetButtonFunction(MySprite.ItemName + "_OnChange", MyCheckbox.OnChange, true, HED) + "\\\"";
                                            }
                                        }
                                        else
                                        {
                                            if (MyCheckbox.UseFocus)
                                            {
                                                // Without mouse-over tracking, the unfocused images
                                                // are the plain Checked and Normal ones instead of
                                                // the over variants.
                                                ImageString = ImageString + " \"+MouseClick+\"=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked=!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked;var Hidden=" + GetFunctionName("GetNode", HED) + "('" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Hidden');if(" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Focused){if(" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked){Hidden.value=Hidden.alt;this.src=" + Tools.AttEncode(MyCheckedFocusImage) + ";}else{Hidden.value='';this.src=" + Tools.AttEncode(MyFocusImage) + ";}}else{if(" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked){Hidden.value=Hidden.alt;this.src=" + Tools.AttEncode(MyCheckedImage) + ";}else{Hidden.value='';this.src=" + Tools.AttEncode(MyNormalImage) + ";}}" + GetButtonFunction(MySprite.ItemName + "_OnChange", MyCheckbox.OnChange, true, HED) + "\\\"";
                                            }
                                            else
                                            {
                                                ImageString = ImageString + " \"+MouseClick+\"=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked=!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked;var Hidden=" + GetFunctionName("GetNode", HED) + "('" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Hidden');if(" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked){Hidden.value=Hidden.alt;this.src=" + Tools.AttEncode(MyCheckedImage) + ";}else{Hidden.value='';this.src=" + Tools.AttEncode(MyNormalImage) + ";}" + GetButtonFunction(MySprite.ItemName + "_OnChange", MyCheckbox.OnChange, true, HED) + "\\\"";
                                            }
                                        }
                                    }

                                    // Focus tracking is only wired here for editable boxes.
                                    // Read-only image checkboxes never set the Focused variable,
                                    // since they get no handlers at all.
                                    if (MyCheckbox.UseFocus)
                                    {
                                        // tabindex 0 makes the image focusable, so the focus and
                                        // blur handlers can fire.
                                        ImageString = ImageString + " tabindex=\\\"0\\\"";
                                        // Focus sets Focused, shows the focus variant matching the
                                        // checked state, and then runs the author's OnFocus.
                                        ImageString = ImageString + " onfocus=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Focused=true;if(" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked){this.src=" + Tools.AttEncode(MyCheckedFocusImage) + ";}else{this.src=" + Tools.AttEncode(MyFocusImage) + ";}" + GetButtonFunction(MySprite.ItemName + "_OnFocus", MyCheckbox.OnFocus, true, HED) + "\\\"";
                                        // Blur clears Focused and returns to the plain checked or
                                        // normal image before the author's OnBlur runs.
                                        ImageString = ImageString + " onblur=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Focused=false;if(" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked){this.src=" + Tools.AttEncode(MyCheckedImage) + ";}else{this.src=" + Tools.AttEncode(MyNormalImage) + ";}" + GetButtonFunction(MySprite.ItemName + "_OnBlur", MyCheckbox.OnBlur, true, HED) + "\\\"";
                                    }
                                    if (MyCheckbox.UseMouseOver)
                                    {
                                        if (MyCheckbox.UseFocus)
                                        {
                                            // With focus tracking on, hovering does not replace a
                                            // focused image. Leaving restores the focused image or
                                            // the plain image according to the checked state.
                                            ImageString = ImageString + " onmouseover=\\\"if(!" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Focused){if(" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked){this.src=" + Tools.AttEncode(MyCheckedOverImage) + ";}else{this.src=" + Tools.AttEncode(MyOverImage) + ";}}\\\"";
                                            ImageString = ImageString + " onmouseout=\\\"if(" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Focused){if(" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked){this.src=" + Tools.AttEncode(MyCheckedFocusImage) + ";}else{this.src=" + Tools.AttEncode(MyFocusImage) + ";}}else{if(" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked){this.src=" + Tools.AttEncode(MyCheckedImage) + ";}else{this.src=" + Tools.AttEncode(MyNormalImage) + ";}}\\\"";
                                        }
                                        else
                                        {
                                            // Without focus tracking, hovering always shows an
                                            // over variant and leaving always shows a plain
                                            // variant, each chosen by the checked flag.
                                            ImageString = ImageString + " onmouseover=\\\"if(" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked){this.src=" + Tools.AttEncode(MyCheckedOverImage) + ";}else{this.src=" + Tools.AttEncode(MyOverImage) + ";}\\\"";
                                            ImageString = ImageString + " onmouseout=\\\"if(" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Checked){this.src=" + Tools.AttEncode(MyCheckedImage) + ";}else{this.src=" + Tools.AttEncode(MyNormalImage) + ";}\\\"";
                                        }
                                    }
                                    // The key handler matches the native version: the author
                                    // script runs, then Enter is cancelled.
                                    if (!string.IsNullOrEmpty(MyCheckbox.OnKeyPress))
                                    {
                                        ImageString = ImageString + " onkeypress=\\\"var Key=GetKey(event);" + GetKeyButtonFunction(MySprite.ItemName + "_OnKeyPress", MyCheckbox.OnKeyPress, false, HED) + "if(Key==13){return false;}\\\"";
                                    }

                                }

                                // Checkboxes and ungrouped radios get their own hidden input. Its
                                // value is filled only when the box starts checked, while alt
                                // always holds Content for the click handlers to copy.
                                if (MyCheckbox.Option == false || string.IsNullOrEmpty(MyCheckbox.OptionGroup))
                                {
                                    // A box that starts checked writes Content into both value and
                                    // alt, so it submits Content before any click.
                                    if (MyCheckbox.Checked)
                                    {
                                        B.Append("B+=\"<input id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Hidden\\\" name=\\\"" + Tools.AttEncode(MySprite.ScriptId) + "\\\" type=\\\"hidden\\\" value=\\\"" + Tools.AttEncode(MyCheckbox.Content) + "\\\" alt=\\\"" + Tools.AttEncode(MyCheckbox.Content) + "\\\" />" + HED.ER + "\";" + HED.E);
                                    }
                                    else
                                    {
                                        // An unchecked box has no value attribute. Only alt holds
                                        // Content, ready for the click handler to copy.
                                        B.Append("B+=\"<input id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Hidden\\\" name=\\\"" + Tools.AttEncode(MySprite.ScriptId) + "\\\" type=\\\"hidden\\\" alt=\\\"" + Tools.AttEncode(MyCheckbox.Content) + "\\\" />" + HED.ER + "\";" + HED.E);
                                    }
                                }
                                else
                                {
                                    // The group is registered even when none of its radios is
                                    // checked, so its hidden input is still written, with an
                                    // encoded null value. When several radios in a group start
                                    // checked, the last one processed sets the value.
                                    if (!formSelects.ContainsKey(MyCheckbox.OptionGroup))
                                    {
                                        // The first radio seen for a group registers it with a
                                        // null value. A radio in a later scene with the same group
                                        // name finds the key already present.
                                        formSelects.Add(MyCheckbox.OptionGroup, null);
                                    }

                                    if (MyCheckbox.Checked)
                                    {
                                        // A checked radio replaces whatever value the group held,
                                        // so the order in which sprites are visited decides which
                                        // checked radio wins.
                                        formSelects[MyCheckbox.OptionGroup] = MyCheckbox.Content;
                                    }
                                }

                                if (HED.IsHTML5 == false)
                                {
                                    B.Append("if(IE>-1&&IE<9){" + HED.E);
                                    // The VML and img forms differ only in the tag. Both use the
                                    // same ImageString built above.
                                    B.Append("B+=\"<v:image" + ImageString + " ></v:image>" + HED.ER + "\";" + HED.E);
                                    B.Append("}else{" + HED.E);
                                }

                                B.Append("B+=\"<img" + ImageString + " />" + HED.ER + "\";" + HED.E);
                                if (HED.IsHTML5 == false)
                                {
                                    B.Append("}" + HED.E);
                                }
                            }
                        }
                        else if (MyItem.Type == LibraryItemTypes.YouTube)
                        {
                            // YouTube items become an iframe with the youtube-player class plus
                            // the item's attribute-encoded CSSClass. No src is written here.
                            B.Append("B+=\"<iframe id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"youtube-player " + Tools.AttEncode(((YouTube)(MyItem)).CSSClass) + "\\\" type=\\\"text/html\\\" frameborder=\\\"0\\\" scrolling=\\\"no\\\"></iframe>" + HED.ER + "\";" + HED.E);
                        }
                        else if (MyItem.Type == LibraryItemTypes.Vimeo)
                        {
                            // Vimeo items follow the same pattern with the vimeo-player class,
                            // again with no src.
                            B.Append("B+=\"<iframe id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"vimeo-player " + Tools.AttEncode(((Vimeo)(MyItem)).CSSClass) + "\\\" type=\\\"text/html\\\" frameborder=\\\"0\\\" scrolling=\\\"no\\\" ></iframe>" + HED.ER + "\";" + HED.E);
                        }
                        else if (MyItem.Type == LibraryItemTypes.ImageViewer)
                        {
                            // Image viewers are a div with two identical ViewInner image slots.
                            // Their handlers depend on AllowSwipe and on whether an OnClick script
                            // exists.
                            ImageViewer MyViewer = (ImageViewer)(MyItem);

                            string MouseUpFunction = null;
                            if (!string.IsNullOrEmpty(MyViewer.OnClick))
                            {
                                // Index is 1-based and stays 0, with Image null, when the viewer
                                // has no images.
                                MouseUpFunction = "var Details=window['" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "Details'];var Index=0,Image=null;if(Details.Imgs.length>0){Index=Details.Img+1;Image=Details.ImgNames[Details.Img];}" + GetIndexImageButtonFunction(MySprite.ItemName + "_OnClick", MyViewer.OnClick, false, HED);
                            }

                            // Swipe support adds mouse down and mouse up handlers on the outer
                            // div, plus touch handlers on each inner image. All of them pass the
                            // element key and the event to direction-specific functions.
                            if (MyViewer.AllowSwipe)
                            {
                                // The direction's name is appended to IVEndSwipe together with M
                                // for mouse or T for touch, so each direction and input type maps
                                // to its own function.
                                ImageViewTransitionDirection MyDirection = MyViewer.TransitionDirection;
                                // Viewers without a direction are treated as swiping Right.
                                if (!(MyViewer.HasDirection))
                                {
                                    MyDirection = ImageViewTransitionDirection.Right;
                                }
                                if (!string.IsNullOrEmpty(MouseUpFunction))
                                {
                                    // The click script runs on mouse up only when the end-swipe
                                    // function returns false. A completed swipe therefore does not
                                    // also count as a click.
                                    B.Append("B+=\"<div id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" onselectstart=\\\"return false;\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyViewer.CSSClass) + "\\\" ondragstart=\\\"return false;\\\" onmousedown=\\\"" + GetFunctionName("IVStartSwipe", HED) + "(event);\\\" onmouseup=\\\"if(!" + GetFunctionName("IVEndSwipe" + MyDirection + "M", HED) + "('C" + iScene + "L" + iLayer + "S" + iSprite + "',event)){" + MouseUpFunction + "}\\\"><div class=\\\"ViewInner\\\" ondragstart=\\\"return false;\\\"><img class=\\\"ViewImg\\\" ondragstart=\\\"return false;\\\" ontouchstart=\\\"" + GetFunctionName("IVStartSwipeT", HED) + "(event);\\\" ontouchmove=\\\"" + GetFunctionName("IVEndSwipe" + MyDirection + "T", HED) + "('C" + iScene + "L" + iLayer + "S" + iSprite + "',event);\\\" /></div><div class=\\\"ViewInner\\\" ondragstart=\\\"return false;\\\"><img class=\\\"ViewImg\\\" ondragstart=\\\"return false;\\\" ontouchstart=\\\"" + GetFunctionName("IVStartSwipeT", HED) + "(event);\\\" ontouchmove=\\\"" + GetFunctionName("IVEndSwipe" + MyDirection + "T", HED) + "('C" + iScene + "L" + iLayer + "S" + iSprite + "',event);\\\" /></div></div>" + HED.ER + "\";" + HED.E);
                                }
                                else
                                {
                                    // Without an OnClick script, mouse up only ends the swipe, and
                                    // its return value is ignored.
                                    B.Append("B+=\"<div id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" onselectstart=\\\"return false;\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyViewer.CSSClass) + "\\\" ondragstart=\\\"return false;\\\" onmousedown=\\\"" + GetFunctionName("IVStartSwipe", HED) + "(event);\\\" onmouseup=\\\"" + GetFunctionName("IVEndSwipe" + MyDirection + "M", HED) + "('C" + iScene + "L" + iLayer + "S" + iSprite + "',event)\\\"><div class=\\\"ViewInner\\\" ondragstart=\\\"return false;\\\"><img class=\\\"ViewImg\\\" ondragstart=\\\"return false;\\\" ontouchstart=\\\"" + GetFunctionName("IVStartSwipeT", HED) + "(event);\\\" ontouchmove=\\\"" + GetFunctionName("IVEndSwipe" + MyDirection + "T", HED) + "('C" + iScene + "L" + iLayer + "S" + iSprite + "',event);\\\" /></div><div class=\\\"ViewInner\\\" ondragstart=\\\"return false;\\\"><img class=\\\"ViewImg\\\" ondragstart=\\\"return false;\\\" ontouchstart=\\\"" + GetFunctionName("IVStartSwipeT", HED) + "(event);\\\" ontouchmove=\\\"" + GetFunctionName("IVEndSwipe" + MyDirection + "T", HED) + "('C" + iScene + "L" + iLayer + "S" + iSprite + "',event);\\\" /></div></div>" + HED.ER + "\";" + HED.E);
                                }
                            }
                            else if (!string.IsNullOrEmpty(MouseUpFunction))
                            {
                                // Without swipe support, the click script runs on every mouse up
                                // over the viewer, and no drag or touch handlers are attached.
                                B.Append("B+=\"<div id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" onselectstart=\\\"return false;\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyViewer.CSSClass) + "\\\" onmouseup=\\\"" + MouseUpFunction + "\\\"><div class=\\\"ViewInner\\\"><img class=\\\"ViewImg\\\" /></div><div class=\\\"ViewInner\\\"><img class=\\\"ViewImg\\\" /></div></div>" + HED.ER + "\";" + HED.E);
                            }
                            else
                            {
                                // With neither swipe nor click, the viewer has only its class and
                                // the onselectstart block.
                                B.Append("B+=\"<div id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" onselectstart=\\\"return false;\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyViewer.CSSClass) + "\\\" ><div class=\\\"ViewInner\\\"><img class=\\\"ViewImg\\\" /></div><div class=\\\"ViewInner\\\"><img class=\\\"ViewImg\\\" /></div></div>" + HED.ER + "\";" + HED.E);
                            }
                        }
                        else if (MyItem.Type == LibraryItemTypes.ImageSequence)
                        {
                            // ImageSequence uses its raw CSSClass without AttEncode, unlike the
                            // other items.
                            B.Append("B+=\"<div id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + ((ImageSequence)(MyItem)).CSSClass + "\\\"><div class=\\\"ViewInner\\\"><img class=\\\"ViewImg\\\" style=\\\"display:block;\\\" /></div></div>" + HED.ER + "\";" + HED.E);
                        }
                        else if (MyItem.Type == LibraryItemTypes.ImageGrid)
                        {
                            ImageGrid MyGrid = (ImageGrid)(MyItem);
                            // The grid's outer div carries the id and class. The inner block div
                            // holds one cell div per image, all inside one string literal.
                            B.Append("B+=\"<div id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" onselectstart=\\\"return false;\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", MyGrid.CSSClass) + "\\\" ><div style=\\\"display:block;\\\">");
                            // AddIn is reassigned at the start of every iteration, so one image's
                            // click handler never leaks into the next.
                            string AddIn = "";
                            for (int iGridImg = 0; iGridImg < MyGrid.ImageList.Count; iGridImg++)
                            {
                                // Every cell takes the shared ImageStyle repeat style for the
                                // item, not a per-image style.
                                AddIn = "class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "ImageStyle") + "\\\"";
                                if (!string.IsNullOrEmpty(MyGrid.OnClick))
                                {
                                    // Grid clicks pass a 1-based Index, so the first image is 1.
                                    // Image is the library name of that image.
                                    AddIn = AddIn + " \"+MouseClick+\"=\\\"var Index=" + (iGridImg + 1) + ";var Image='" + Tools.AttEncode(MyGrid.ImageList[iGridImg].Name) + "';" + GetIndexImageButtonFunction(MySprite.ItemName + "_OnClick", MyGrid.OnClick, false, HED) + "\"+MouseOut+\"\\\"";
                                }

                                // Embeddable images only get an id of the form ...i<index>, with
                                // no src here. Other images point at the "_Thumb" file under MF.
                                if (CanEmbedImage(MyMovie, MyGrid.ImageList[iGridImg].Name))
                                {
                                    // The image id appends i and the zero-based index to the
                                    // sprite id, for example C0L1S2i0 for the first image. The
                                    // click Index for that same image is 1.
                                    B.Append("<div " + AddIn + "><img id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "i" + iGridImg + "\\\" style=\\\"display:block;\\\" /></div>");
                                }
                                else
                                {
                                    // Non-embeddable images use the _Thumb variant of their name.
                                    // The export kind comes from FindExport on the image's own
                                    // name.
                                    B.Append("<div " + AddIn + "><img src=\\\"\"+MF+\"" + GetImageFilename(MyGrid.ImageList[iGridImg].Name + "_Thumb", FindExport(MyMovie, MyGrid.ImageList[iGridImg].Name)) + "\\\" style=\\\"display:block;\\\" /></div>");
                                }
                            }
                            // Closes the inner block, the outer div and the string opened by the
                            // first append in this branch.
                            B.Append("</div></div>" + HED.ER + "\";" + HED.E);


                        }
                        else if (MyItem.Type == LibraryItemTypes.HTMLItem)
                        {
                            // The wrapper div is opened and its string closed here, so AddHTMLToB
                            // can append its own statements between the opening and closing
                            // statements.
                            B.Append("B+=\"<div id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"" + GetRepeatStyle(HED, MySprite.ItemName + "Style", ((HTMLItem)(MyItem)).CSSClass) + "\\\">" + HED.ER + "\";" + HED.E);
                            // The item's raw HTML is appended between the wrapper's open and close
                            // statements.
                            AddHTMLToB(B, ((HTMLItem)(MyItem)).HTML.Value, HED);
                            B.Append("B+=\"</div>" + HED.ER + "\";" + HED.E);
                        }
                        else if (MyItem.Type == LibraryItemTypes.Timeline)
                        {
                            // Nested timelines are emitted inline, so their markup ends up inside
                            // this sprite's span in the page.
                            Timeline MyTimeline = (Timeline)(MyItem);
                            // Timelines with no scenes produce no markup. Otherwise their scenes
                            // are rendered inside a span, with this sprite's id as their ParentId
                            // prefix.
                            if (MyTimeline.TimelineData.SceneCount > 0)
                            {
                                B.Append("B+=\"<span id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" >" + HED.ER + "\";" + HED.E);
                                // The sprite's own id becomes the child ParentId. For sprite
                                // C0L1S2, the child's scene 0 layer 0 span is C0L1S2C0L0. The same
                                // MySourceIds and SourceVarIndex are passed on, so shapes already
                                // cached here are reused inside.
                                B.Append(GetSceneHolderBody(MyTimeline.TimelineData, ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite, MySourceIds, ref SourceVarIndex, HED));
                                B.Append("B+=\"</span>" + HED.ER + "\";" + HED.E);
                            }
                        }
                        else if (MyItem.Type == LibraryItemTypes.Page)
                        {
                            // Pages are a PageScroll div holding an iframe. MyOptions collects the
                            // iframe attributes in order: scrolling, the full-screen flags,
                            // transparency and the optional src and title.
                            Page MyPage = (Page)(MyItem);
                            string MyOptions = null;
                            // A null MyOptions concatenates as empty, so the first append starts
                            // the string.
                            if (!MyPage.ShowScrollbars)
                            {
                                MyOptions = MyOptions + " scrolling=\\\"no\\\"";
                            }
                            else
                            {
                                MyOptions = MyOptions + " scrolling=\\\"auto\\\"";
                            }
                            // Every page iframe gets the plain and vendor-prefixed full-screen
                            // attributes, whatever the page's settings are.
                            MyOptions = MyOptions + " allowfullscreen webkitallowfullscreen mozallowfullscreen oallowfullscreen msallowfullscreen";

                            MyOptions = MyOptions + " allowtransparency=\\\"true\\\"";
                            // The iframe only gets a src, and a title equal to the URL, when
                            // preloading is on and a URL exists.
                            if (MyPage.Preload && !string.IsNullOrEmpty(MyPage.Url))
                            {
                                MyOptions = MyOptions + " src=\\\"" + Tools.AttEncode(MyPage.Url) + "\\\"";
                                MyOptions = MyOptions + " title=\\\"" + Tools.AttEncode(MyPage.Url) + "\\\"";
                            }
                            // The iframe fills its div through the inline style, and its own
                            // CSSClass is attribute-encoded onto the iframe rather than onto the
                            // div.
                            B.Append("B+=\"<div id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\" class=\\\"PageScroll\\\"><iframe class=\\\"" + Tools.AttEncode(MyPage.CSSClass) + "\\\" style=\\\"display:block;width:100%;height:100%;\\\" type=\\\"text/html\\\"" + MyOptions + " frameborder=\\\"0\\\"></iframe></div>" + HED.ER + "\";" + HED.E);
                        }
                        else if (MyItem is Shape)
                        {
                            // A shape already built for this library item is reused from its S<n>
                            // variable. Only the first "{id}" is replaced, because JavaScript's
                            // string replace with a string pattern replaces one occurrence.
                            if (MySourceIds.ContainsKey(MyItem))
                            {
                                SourceFound = true;
                                // The reused string still holds {id}, so replace puts in this
                                // sprite's id, for example C0L1S3. Gradient ids were already
                                // renamed to GDef<n> inside B, not inside the S<n> variable, so a
                                // reuse gets the original GDef name again.
                                B.Append("B+=" + MySourceIds[MyItem] + ".replace(\"{id}\",\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\");" + HED.E);
                            }

                            if (!(SourceFound))
                            {
                                // SourceVarIndex is shared through ref across recursive calls, so
                                // every S<n> and VG/SG<n> name is unique in the whole script.
                                SourceVarIndex += 1;
                                // Starts a fresh JavaScript variable for this shape, for example
                                // var S4="" when SourceVarIndex goes from 3 to 4. It is filled by
                                // the S4+= statements below and then copied into B.
                                B.Append("var S" + SourceVarIndex + "=\"\";" + HED.E);
                                Shape MyShape = (Shape)(MyItem);
                                CurAve = 1.0;
                                double CurRatio = 1.0;
                                double CurSizeRatio = 1.0;
                                // Without image details, CurAve, CurRatio and CurSizeRatio all
                                // stay 1.0, so the shape uses a square 100-unit box and unscaled
                                // strokes.
                                if (HED.ImageDetails.ContainsKey(MySprite.ItemName))
                                {
                                    ExporterImageDetails MyImage = HED.ImageDetails[MySprite.ItemName];
                                    CurAve = MyImage.AveRatio;
                                    // VML fill geometry and SVG stroke use the smaller zoom
                                    // factor. VML stroke weight uses the larger one.
                                    CurRatio = Math.Min(MyImage.MaxZoomX, MyImage.MaxZoomY);
                                    CurSizeRatio = Math.Max(MyImage.MaxZoomX, MyImage.MaxZoomY);
                                }

                                // A shape with no border gets zero padding, so its box is exactly
                                // 100 units.
                                int BorderPadding = 0;
                                if (MyShape.BorderType != BorderTypes.None)
                                {
                                    // Integer division halves the border width, then divides by
                                    // the average zoom and rounds. For example, BorderWidth 5
                                    // gives 2. With zooms 1 and 3, 2 / 2.0 = 1, so the padding is
                                    // 1 on each side.
                                    BorderPadding = MyShape.BorderWidth / 2;
                                    BorderPadding = (int)(Math.Round((BorderPadding) / ((CurRatio + CurSizeRatio) / 2.0)));
                                }

                                if (HED.IsHTML5 == false)
                                {
                                    // The shape markup is built into the S variable inside runtime
                                    // branches, so which markup the variable holds depends on the
                                    // browser.
                                    B.Append("if(IE>-1&&IE<9){" + HED.E);

                                    // VML coordinates are ten times the 100-unit box plus padding
                                    // on both sides. For example, padding 2 gives coordsize "1040
                                    // 1040".
                                    B.Append("S" + SourceVarIndex + "+=\"<v:shape id=\\\"{id}\\\" class=\\\"" + Tools.AttEncode(MyShape.CSSClass) + "\\\" coordsize=\\\"" + (10 * (100 + BorderPadding + BorderPadding)) + " " + (10 * (100 + BorderPadding + BorderPadding)) + "\\\" path=\\\"" + MyShape.GetVML(BorderPadding, CurAve) + "\\\"");
                                    // Fill colour is only written for closed shapes with a fill.
                                    // The v:fill child below decides opacity and gradient for each
                                    // case.
                                    if (MyShape.IsClosed && MyShape.FillType != FillTypes.None)
                                    {
                                        B.Append(" fillcolor=\\\"" + Tools.FromSolidColor(MyShape.Color) + "\\\"");
                                    }


                                    if (MyShape.BorderType != BorderTypes.None)
                                    {
                                        // Colours here go through FromSolidColor, while alpha is
                                        // carried separately by the v:stroke opacity child.
                                        B.Append(" strokecolor=\\\"" + Tools.FromSolidColor(MyShape.BorderColor) + "\\\"");

                                        // For example, BorderWidth 6 with zooms 2 and 3 gives 6 ×
                                        // (1 / 3) = 2.
                                        double InchyWidth = MyShape.BorderWidth * (1 / CurSizeRatio);
                                        B.Append(" strokeweight=\\\"" + ToDoubleString(InchyWidth) + "\\\"");
                                    }
                                    // Ends the v:shape start tag so the fill and stroke children
                                    // can follow.
                                    B.Append(">");

                                    if (!(MyShape.IsClosed) || MyShape.FillType == FillTypes.None)
                                    {
                                        // Open shapes and shapes without a fill get a fully
                                        // transparent fill, so only their outline shows.
                                        B.Append("<v:fill opacity=\\\"0%\\\" />");
                                    }
                                    else if (MyShape.IsClosed && MyShape.FillType == FillTypes.Linear)
                                    {
                                        // Alpha 0-255 maps to a percentage by dividing by 2.55 and
                                        // truncating. For example, 255 gives 100 and 128 gives 50.
                                        B.Append("<v:fill opacity=\\\"" + ((int)(MyShape.Color.A / 2.55)) + "%\\\"  opacity2=\\\"" + ((int)(MyShape.GradientColor.A / 2.55)) + "%\\\" color2=\\\"" + Tools.FromSolidColor(MyShape.GradientColor) + "\\\" type=\\\"gradient\\\" angle=\\\"" + (-MyShape.GradientAngle) + "\\\" />");

                                    }
                                    else if (MyShape.IsClosed && MyShape.FillType == FillTypes.Radial)
                                    {
                                        // The gradient centre offset is shifted by 50 and scaled
                                        // to 0-1. For example, GradientCenterX 0 gives 0.5, and
                                        // -50 gives 0.
                                        B.Append("<v:fill opacity=\\\"" + ((int)(MyShape.Color.A / 2.55)) + "%\\\"  opacity2=\\\"" + ((int)(MyShape.GradientColor.A / 2.55)) + "%\\\" color2=\\\"" + Tools.FromColor(MyShape.GradientColor) + "\\\" type=\\\"gradientRadial\\\" method=\\\"sigma\\\" focus=\\\"100%\\\" focusposition=\\\"" + Tools.ToDoubleOrInt((MyShape.GradientCenterX + 50.0) / 100.0) + "," + Tools.ToDoubleOrInt((MyShape.GradientCenterY + 50.0) / 100.0) + "\\\" focussize=\\\"0, 0\\\" />");
                                    }
                                    else
                                    {
                                        // Any remaining fill type on a closed shape gets a solid
                                        // fill whose opacity comes from the colour's alpha, for
                                        // example alpha 64 gives 25%.
                                        B.Append("<v:fill opacity=\\\"" + ((int)(MyShape.Color.A / 2.55)) + "%\\\" />");
                                    }
                                    if (MyShape.BorderType == BorderTypes.Dash)
                                    {
                                        // Stroke opacity follows the same alpha-to-percent rule as
                                        // the fill, for example alpha 200 gives 78%.
                                        B.Append("<v:stroke opacity=\\\"" + ((int)(MyShape.BorderColor.A / 2.55)) + "%\\\" dashstyle=\\\"shortdash\\\" />");
                                    }
                                    else if (MyShape.BorderType == BorderTypes.Dot)
                                    {
                                        B.Append("<v:stroke opacity=\\\"" + ((int)(MyShape.BorderColor.A / 2.55)) + "%\\\" dashstyle=\\\"shortdot\\\" />");
                                    }
                                    else if (MyShape.BorderType == BorderTypes.Solid)
                                    {
                                        B.Append("<v:stroke opacity=\\\"" + ((int)(MyShape.BorderColor.A / 2.55)) + "%\\\" />");
                                    }
                                    else if (MyShape.BorderType == BorderTypes.None)
                                    {
                                        B.Append("<v:stroke opacity=\\\"0%\\\" />");
                                    }


                                    // Closes the VML shape and its string, and then }else{ opens
                                    // the branch for every other browser.
                                    B.Append("</v:shape>" + HED.ER + "\";" + HED.E);
                                    B.Append("}else{" + HED.E);
                                }
                                // Opens a runtime test on HasSVG. In non-HTML5 output its else
                                // holds the img fallback. In HTML5 output it has no else, so
                                // browsers without SVG add nothing to the S variable.
                                B.Append("if(HasSVG){" + HED.E);
                                // The viewBox width is stretched by CurAve while the height stays
                                // at 100 plus padding. For example, CurAve 1.5 and padding 2 give
                                // "0 0 154 104". preserveAspectRatio none lets CSS size the
                                // element freely.
                                B.Append("S" + SourceVarIndex + "+=\"<svg id=\\\"{id}\\\" class=\\\"" + Tools.AttEncode(MyShape.CSSClass) + "\\\" viewBox=\\\"0 0 " + ((int)(Math.Round((100.0) * CurAve + BorderPadding + BorderPadding, 0))) + " " + (100 + BorderPadding + BorderPadding) + "\\\" preserveAspectRatio=\\\"none\\\" >" + HED.ER + "\";" + HED.E);

                                if (MyShape.IsClosed && MyShape.FillType == FillTypes.Linear)
                                {
                                    // The factor is π/180, converting degrees to radians. 90 is
                                    // added to the shape angle. For angle 0 this gives 90°: cos
                                    // truncates to 0 and sin to 50, so (x1,y1)=(50,100) and
                                    // (x2,y2)=(50,0). The gradient then runs from x2,y2 to x1,y1,
                                    // top to bottom.
                                    double Angle = 0.017453292519943295 * (MyShape.GradientAngle + 90);
                                    // Only x is multiplied by CurAve, matching the stretched
                                    // viewBox width. For example, CurAve 1.5 turns x=50 into 75.
                                    int x1 = (int)(CurAve * ((50 + ((int)(50.0 * Math.Cos(Angle))))));
                                    int y1 = ((50 + ((int)(50.0 * Math.Sin(Angle)))));
                                    int x2 = (int)(CurAve * ((50 + ((int)(50.0 * Math.Cos(Angle + Math.PI))))));
                                    int y2 = ((50 + ((int)(50.0 * Math.Sin(Angle + Math.PI)))));
                                    // The x1 attribute receives the computed x2 and the x2
                                    // attribute receives x1, so the gradient runs from the point
                                    // opposite the angle towards it. The id ends in GDef, which
                                    // the final replace renames.
                                    B.Append("S" + SourceVarIndex + "+=\"<defs><linearGradient id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "GDef\\\" x1=\\\"" + x2 + "%\\\" y1=\\\"" + y2 + "%\\\" x2=\\\"" + x1 + "%\\\" y2=\\\"" + y1 + "%\\\" ><stop offset=\\\"0%\\\" style=\\\"stop-color:" + Tools.FromSolidColor(MyShape.Color) + ";stop-opacity:" + Tools.ToMoney(MyShape.Color.A / 255.0) + ";\\\"/><stop offset=\\\"100%\\\" style=\\\"stop-color:" + Tools.FromSolidColor(MyShape.GradientColor) + ";stop-opacity:" + Tools.ToMoney(MyShape.GradientColor.A / 255.0) + ";\\\"/></linearGradient></defs>" + HED.ER + "\";" + HED.E);
                                }
                                else if (MyShape.IsClosed && MyShape.FillType == FillTypes.Radial)
                                {
                                    // Always ceil(√5000) = 71. This is the radius in percent
                                    // reaching the box corners from its centre.
                                    int Rad = (int)(Math.Ceiling(Math.Sqrt(2500 + 2500)));
                                    // The focal point is the centre offset shifted by 50 percent,
                                    // for example GradientCenterX 10 gives fx 60%.
                                    B.Append("S" + SourceVarIndex + "+=\"<defs><radialGradient id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "GDef\\\" cx=\\\"50%\\\" cy=\\\"50%\\\" r=\\\"" + Rad + "%\\\" fx=\\\"" + Tools.ToDoubleOrInt(MyShape.GradientCenterX + 50.0) + "%\\\" fy=\\\"" + Tools.ToDoubleOrInt(MyShape.GradientCenterY + 50.0) + "%\\\"><stop offset=\\\"0%\\\" style=\\\"stop-color:" + Tools.FromSolidColor(MyShape.Color) + ";stop-opacity:" + Tools.ToMoney(MyShape.Color.A / 255.0) + ";\\\"/><stop offset=\\\"100%\\\" style=\\\"stop-color:" + Tools.FromSolidColor(MyShape.GradientColor) + ";stop-opacity:" + Tools.ToMoney(MyShape.GradientColor.A / 255.0) + ";\\\"/></radialGradient></defs>" + HED.ER + "\";" + HED.E);
                                }
                                // GetSVG receives the same padding and CurAve as the viewBox, so
                                // the path coordinates line up with the stretched box.
                                B.Append("S" + SourceVarIndex + "+=\"<path d=\\\"" + MyShape.GetSVG(BorderPadding, CurAve) + "\\\"");
                                if (MyShape.IsClosed && MyShape.FillType != FillTypes.None)
                                {
                                    // The evenodd rule makes overlapping subpaths of the shape cut
                                    // holes instead of filling twice.
                                    B.Append(" fill-rule=\\\"evenodd\\\"");
                                    if (MyShape.FillType == FillTypes.Linear || MyShape.FillType == FillTypes.Radial)
                                    {
                                        // The url reference uses the same GDef id as the
                                        // definition, and the global replace at the end renames
                                        // both together.
                                        B.Append(" fill=\\\"url(#" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "GDef)\\\"");
                                    }
                                    else
                                    {
                                        B.Append(" fill=\\\"" + Tools.FromSolidColor(MyShape.Color) + "\\\"");
                                        // Fill opacity is alpha over 255 formatted by ToMoney, for
                                        // example alpha 255 gives 1 as a value and alpha 51 gives
                                        // 0.2.
                                        B.Append(" fill-opacity=\\\"" + Tools.ToMoney(MyShape.Color.A / 255.0) + "\\\"");
                                    }
                                }
                                else
                                {
                                    // Open or unfilled shapes get fill="none", so only the stroke
                                    // draws.
                                    B.Append(" fill=\\\"none\\\"");
                                }
                                if (MyShape.BorderType != BorderTypes.None)
                                {
                                    B.Append(" stroke=\\\"" + Tools.FromSolidColor(MyShape.BorderColor) + "\\\"");
                                    // SVG stroke width divides by the smaller zoom, while VML
                                    // above divides by the larger. For example, BorderWidth 6 with
                                    // zooms 2 and 3 gives 3 in SVG and 2 in VML.
                                    double InchyWidth = MyShape.BorderWidth * (1 / CurRatio);
                                    // Stroke opacity follows the same alpha-over-255 rule as the
                                    // fill.
                                    B.Append(" stroke-opacity=\\\"" + Tools.ToMoney(MyShape.BorderColor.A / 255.0) + "\\\"");
                                    B.Append(" stroke-width=\\\"" + ToDoubleString(InchyWidth) + "\\\"");

                                    if (MyShape.BorderType == BorderTypes.Dot)
                                    {
                                        // Dots use gaps equal to the stroke width. Dashes use
                                        // twice the width for both the dash and the gap.
                                        B.Append(" stroke-dasharray=\\\"" + ToDoubleString(InchyWidth) + " " + ToDoubleString(InchyWidth) + "\\\"");
                                    }
                                    if (MyShape.BorderType == BorderTypes.Dash)
                                    {
                                        // For example, an SVG stroke width of 2 gives a dasharray
                                        // of 4 4 for Dash and 2 2 for Dot.
                                        B.Append(" stroke-dasharray=\\\"" + ToDoubleString(InchyWidth * 2) + " " + ToDoubleString(InchyWidth * 2) + "\\\"");
                                    }
                                }
                                else
                                {
                                    // Borderless shapes get stroke="none" explicitly.
                                    B.Append(" stroke=\\\"none\\\"");
                                }

                                B.Append(" />" + HED.ER + "\";" + HED.E);

                                // Closes the svg element inside the S variable.
                                B.Append("S" + SourceVarIndex + "+=\"</svg>" + HED.ER + "\";" + HED.E);

                                if (HED.IsHTML5 == false)
                                {
                                    B.Append("}else{" + HED.E);
                                    // Browsers with neither VML nor SVG get an img whose alt is
                                    // the shape type.
                                    B.Append("S" + SourceVarIndex + "+=\"<img id=\\\"{id}\\\" class=\\\"" + Tools.AttEncode(MyShape.CSSClass) + "\\\" alt=\\\"" + MyShape.Type + "\\\" />" + HED.ER + "\";" + HED.E);
                                    // Closes the else that held the img fallback. The brace
                                    // written next then closes the outer else from the IE test.
                                    B.Append("}");
                                }
                                // In HTML5 output this single brace closes if(HasSVG). In other
                                // output it closes the else opened after the VML branch, so both
                                // modes end with balanced braces.
                                B.Append("}" + HED.E);

                                // Besides filling in the element id, every "GDef" is renamed to
                                // "GDef<n>". This keeps gradient ids from the first use of this
                                // source apart from those of other sources. Later reuses only
                                // replace {id}.
                                B.Append("B+=S" + SourceVarIndex + ".replace(\"{id}\",\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\").replace(/GDef/g,\"GDef" + SourceVarIndex + "\");" + HED.E);
                                // ContainsKey was checked above, so Add never meets a duplicate
                                // key here.
                                MySourceIds.Add(MyItem, "S" + SourceVarIndex);
                            }
                        }
                        else if (MyItem is Shapes)
                        {
                            // Shape groups are cached by library item exactly as single shapes
                            // are, under the same shared S<n> counter.
                            if (MySourceIds.ContainsKey(MyItem))
                            {
                                SourceFound = true;
                                B.Append("B+=" + MySourceIds[MyItem] + ".replace(\"{id}\",\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\");" + HED.E);
                            }

                            if (!(SourceFound))
                            {
                                // The increment also names this group's VG<n> and SG<n> prefix
                                // variables, so they never clash with those of another group.
                                SourceVarIndex += 1;
                                B.Append("var S" + SourceVarIndex + "=\"\";" + HED.E);
                                Shapes MyShape = (Shapes)(MyItem);
                                CurAve = 1.0;
                                double CurRatio = 1.0;
                                double CurSizeRatio = 1.0;
                                // Stays 1.0 without image details, so BorderWidth is then used
                                // unscaled for the strokes and the padding.
                                double CurPreScaleRatio = 1.0;
                                if (HED.ImageDetails.ContainsKey(MySprite.ItemName))
                                {
                                    ExporterImageDetails MyImage = HED.ImageDetails[MySprite.ItemName];
                                    CurAve = MyImage.AveRatio;
                                    CurRatio = Math.Min(MyImage.MaxZoomX, MyImage.MaxZoomY);
                                    // The size ratio for grouped shapes is the mean of the smaller
                                    // and larger zooms. For example, zooms 2 and 4 give 3.
                                    CurSizeRatio = (Math.Max(MyImage.MaxZoomX, MyImage.MaxZoomY) + CurRatio) / 2.0;
                                    // Scales the shapes' own bounds to the 100-unit box times the
                                    // zoom, keeping the tighter axis. For example, MaxZoomX 2 with
                                    // a width of 50 gives 4, and MaxZoomY 1 with a height of 100
                                    // gives 1, so the result is 1.
                                    CurPreScaleRatio = Math.Min(MyImage.MaxZoomX * 100.0 / MyShape.AllBounds.Width, MyImage.MaxZoomY * 100.0 / MyShape.AllBounds.Height);
                                }

                                // Padding is half the widest border, scaled by the pre-scale ratio
                                // and divided by the size ratio. For example, 1 * 6 * 0.5 / 1.5 =
                                // 2.
                                int BorderPadding = (int)Math.Round(CurPreScaleRatio * MyShape.GetMaxBorderWidth() * 0.5 / (CurSizeRatio));

                                // VG holds a v:shape prefix that is fixed at 100 pixels square,
                                // and the whole group sits in one v:group whose id takes the {id}
                                // marker.
                                if (HED.IsHTML5 == false)
                                {
                                    B.Append("if(IE>-1&&IE<9){" + HED.E);

                                    // VG holds the shared start of every v:shape in the group,
                                    // open at the path attribute. Each shape's path and attributes
                                    // are appended to it in the loop.
                                    B.Append("var VG" + SourceVarIndex + "=\"<v:shape coordsize=\\\"" + (10 * (100 + BorderPadding + BorderPadding)) + " " + (10 * (100 + BorderPadding + BorderPadding)) + "\\\" style=\\\"display:block;width:100px;height:100px;\\\" class=\\\"" + Tools.AttEncode(MyShape.CSSClass) + "\\\" path=\\\"\";" + HED.E);
                                    // The group coordsize is 1×, while its child shapes use 10×.
                                    // Each child is sized as a 100-pixel block.
                                    B.Append("S" + SourceVarIndex + "+=\"<v:group id=\\\"{id}\\\" coordsize=\\\"" + (1 * (100 + BorderPadding + BorderPadding)) + " " + (1 * (100 + BorderPadding + BorderPadding)) + "\\\">" + HED.ER + "\";" + HED.E);
                                    // Each child shape appends VG, its own path, its attributes
                                    // and its closing tag to the S variable. An empty group writes
                                    // only the v:group open and close tags.
                                    for (int iShape = 0; iShape < MyShape.Count; iShape++)
                                    {
                                        // The path text comes from GetVML for this index, followed
                                        // by the quote that closes VG's path attribute.
                                        B.Append("S" + SourceVarIndex + "+=VG" + SourceVarIndex + "+\"" + MyShape.GetVML(iShape, BorderPadding, CurAve) + "\\\"");

                                        if (MyShape.IsClosed(iShape) && MyShape.FillType(iShape) != FillTypes.None)
                                        {
                                            B.Append(" fillcolor=\\\"" + Tools.FromSolidColor(MyShape.Color(iShape)) + "\\\"");
                                        }

                                        if (MyShape.BorderType(iShape) != BorderTypes.None)
                                        {
                                            // Stroke colour and weight are written per child, so
                                            // children of one group can have different borders.
                                            B.Append(" strokecolor=\\\"" + Tools.FromSolidColor(MyShape.BorderColor(iShape)) + "\\\"");

                                            // The stroke is scaled the same way as the padding, so
                                            // the border stays proportional to the pre-scaled
                                            // bounds.
                                            double InchyWidth = MyShape.BorderWidth(iShape) * CurPreScaleRatio / CurSizeRatio;
                                            // For example, BorderWidth 3 with CurPreScaleRatio 2
                                            // and CurSizeRatio 1.5 gives a weight of 4.
                                            B.Append(" strokeweight=\\\"" + ToDoubleString(InchyWidth) + "\\\"");
                                        }
                                        // Ends this child's v:shape start tag so its fill and
                                        // stroke children can follow.
                                        B.Append(">");

                                        if (!(MyShape.IsClosed(iShape)) || MyShape.FillType(iShape) == FillTypes.None)
                                        {
                                            // An open child, or one without fill, gets a
                                            // transparent v:fill like a single shape does.
                                            B.Append("<v:fill opacity=\\\"0%\\\" />");
                                        }
                                        else if (MyShape.IsClosed(iShape) && MyShape.FillType(iShape) == FillTypes.Linear)
                                        {
                                            B.Append("<v:fill opacity=\\\"" + ((int)(MyShape.Color(iShape).A / 2.55)) + "%\\\" opacity2=\\\"" + ((int)(MyShape.GradientColor(iShape).A / 2.55)) + "%\\\" color2=\\\"" + Tools.FromSolidColor(MyShape.GradientColor(iShape)) + "\\\" type=\\\"gradient\\\" angle=\\\"" + (-MyShape.GradientAngle(iShape)) + "\\\" />");

                                        }
                                        else if (MyShape.IsClosed(iShape) && MyShape.FillType(iShape) == FillTypes.Radial)
                                        {
                                            B.Append("<v:fill opacity=\\\"" + ((int)(MyShape.Color(iShape).A / 2.55)) + "%\\\" opacity2=\\\"" + ((int)(MyShape.GradientColor(iShape).A / 2.55)) + "%\\\" color2=\\\"" + Tools.FromSolidColor(MyShape.GradientColor(iShape)) + "\\\" type=\\\"gradientRadial\\\" method=\\\"sigma\\\" focus=\\\"100%\\\" focusposition=\\\"" + Tools.ToDoubleOrInt((MyShape.GradientCenterX(iShape) + 50.0) / 100.0) + "," + Tools.ToDoubleOrInt((MyShape.GradientCenterY(iShape) + 50.0) / 100.0) + "\\\" focussize=\\\"0, 0\\\" />");
                                        }
                                        else if (MyShape.IsClosed(iShape) && MyShape.FillType(iShape) == FillTypes.Solid)
                                        {
                                            B.Append("<v:fill opacity=\\\"" + ((int)(MyShape.Color(iShape).A / 2.55)) + "%\\\" />");
                                        }
                                        if (MyShape.BorderType(iShape) == BorderTypes.Dash)
                                        {
                                            B.Append("<v:stroke opacity=\\\"" + ((int)(MyShape.BorderColor(iShape).A / 2.55)) + "%\\\" dashstyle=\\\"shortdash\\\" />");
                                        }
                                        else if (MyShape.BorderType(iShape) == BorderTypes.Dot)
                                        {
                                            B.Append("<v:stroke opacity=\\\"" + ((int)(MyShape.BorderColor(iShape).A / 2.55)) + "%\\\" dashstyle=\\\"shortdot\\\" />");
                                        }
                                        else if (MyShape.BorderType(iShape) == BorderTypes.Solid)
                                        {
                                            B.Append("<v:stroke opacity=\\\"" + ((int)(MyShape.BorderColor(iShape).A / 2.55)) + "%\\\" />");
                                        }
                                        else if (MyShape.BorderType(iShape) == BorderTypes.None)
                                        {
                                            B.Append("<v:stroke opacity=\\\"0%\\\" />");
                                        }


                                        // Closes this child shape and its string literal before
                                        // the next child starts.
                                        B.Append("</v:shape>" + HED.ER + "\";" + HED.E);
                                    }
                                    // Closes the v:group, and the following }else{ opens the
                                    // branch for non-VML browsers.
                                    B.Append("S" + SourceVarIndex + "+=\"</v:group>" + HED.ER + "\";" + HED.E);
                                    B.Append("}else{" + HED.E);
                                }
                                // As for single shapes, the SVG form is only built when the
                                // runtime HasSVG test passes.
                                B.Append("if(HasSVG){" + HED.E);
                                // SG is the shared "<path fill-rule=evenodd d=" prefix for every
                                // subpath.
                                B.Append("var SG" + SourceVarIndex + "=\"<path fill-rule=\\\"evenodd\\\" d=\\\"\";" + HED.E);
                                // The group's viewBox is square, 100 plus twice the padding on
                                // both axes, unlike the single-shape viewBox, whose width is
                                // stretched by CurAve.
                                B.Append("S" + SourceVarIndex + "+=\"<svg id=\\\"{id}\\\" class=\\\"" + Tools.AttEncode(MyShape.CSSClass) + "\\\" viewBox=\\\"0 0 " + (100 + BorderPadding + BorderPadding) + " " + (100 + BorderPadding + BorderPadding) + "\\\" preserveAspectRatio=\\\"none\\\">" + HED.ER + "\";" + HED.E);
                                // The defs block is only written when at least one child has a
                                // gradient. Open and unfilled children are skipped inside the
                                // loop.
                                if (MyShape.HasGradient)
                                {
                                    // Gradient definitions are collected in a single defs block.
                                    // Each id carries D<shape index> so subpaths do not collide.
                                    B.Append("S" + SourceVarIndex + "+=\"<defs>");
                                    for (int iShape = 0; iShape < MyShape.Count; iShape++)
                                    {
                                        if (MyShape.IsClosed(iShape) && MyShape.FillType(iShape) == FillTypes.Linear)
                                        {
                                            double Angle = 0.017453292519943295 * (MyShape.GradientAngle(iShape) + 90);
                                            // Unlike the single-shape case, gradient coordinates
                                            // here are not multiplied by CurAve. The viewBox here
                                            // is also square.
                                            int x1 = ((50 + ((int)(50.0 * Math.Cos(Angle)))));
                                            int y1 = ((50 + ((int)(50.0 * Math.Sin(Angle)))));
                                            int x2 = ((50 + ((int)(50.0 * Math.Cos(Angle + Math.PI)))));
                                            int y2 = ((50 + ((int)(50.0 * Math.Sin(Angle + Math.PI)))));
                                            B.Append("<linearGradient id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "D" + iShape + "Gradient\\\" x1=\\\"" + x2 + "%\\\" y1=\\\"" + y2 + "%\\\" x2=\\\"" + x1 + "%\\\" y2=\\\"" + y1 + "%\\\" ><stop offset=\\\"0%\\\" style=\\\"stop-color:" + Tools.FromSolidColor(MyShape.Color(iShape)) + ";stop-opacity:" + Tools.ToMoney(MyShape.Color(iShape).A / 255.0) + ";\\\"/><stop offset=\\\"100%\\\" style=\\\"stop-color:" + Tools.FromSolidColor(MyShape.GradientColor(iShape)) + ";stop-opacity:" + Tools.ToMoney(MyShape.GradientColor(iShape).A / 255.0) + ";\\\"/></linearGradient>");
                                        }
                                        else if (MyShape.IsClosed(iShape) && MyShape.FillType(iShape) == FillTypes.Radial)
                                        {
                                            // Same fixed radius as the single-shape radial
                                            // gradient, 71 percent.
                                            int Rad = (int)(Math.Ceiling(Math.Sqrt(2500 + 2500)));
                                            B.Append("<radialGradient id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "D" + iShape + "Gradient\\\" cx=\\\"50%\\\" cy=\\\"50%\\\" r=\\\"" + Rad + "%\\\" fx=\\\"" + Tools.ToDoubleOrInt(MyShape.GradientCenterX(iShape) + 50.0) + "%\\\" fy=\\\"" + Tools.ToDoubleOrInt(MyShape.GradientCenterY(iShape) + 50.0) + "%\\\"><stop offset=\\\"0%\\\" style=\\\"stop-color:" + Tools.FromSolidColor(MyShape.Color(iShape)) + ";stop-opacity:" + Tools.ToMoney(MyShape.Color(iShape).A / 255.0) + ";\\\"/><stop offset=\\\"100%\\\" style=\\\"stop-color:" + Tools.FromSolidColor(MyShape.GradientColor(iShape)) + ";stop-opacity:" + Tools.ToMoney(MyShape.GradientColor(iShape).A / 255.0) + ";\\\"/></radialGradient>");
                                        }
                                    }
                                    // Closes the defs block and the string literal opened before
                                    // the loop.
                                    B.Append("</defs>" + HED.ER + "\";" + HED.E);
                                }

                                // Each child becomes one path built from the SG prefix, which
                                // already carries the evenodd fill rule, followed by its own d
                                // data and attributes.
                                for (int iShape = 0; iShape < MyShape.Count; iShape++)
                                {
                                    B.Append("S" + SourceVarIndex + "+=SG" + SourceVarIndex + "+\"" + MyShape.GetSVG(iShape, BorderPadding, CurAve) + "\\\"");
                                    if (MyShape.IsClosed(iShape) && MyShape.FillType(iShape) != FillTypes.None)
                                    {
                                        if (MyShape.FillType(iShape) == FillTypes.Linear || MyShape.FillType(iShape) == FillTypes.Radial)
                                        {
                                            // Refers to this child's D<index>Gradient definition,
                                            // which already includes the element id.
                                            B.Append(" fill=\\\"url(#" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "D" + iShape + "Gradient)\\\"");
                                        }
                                        else
                                        {
                                            B.Append(" fill=\\\"" + Tools.FromSolidColor(MyShape.Color(iShape)) + "\\\"");
                                            B.Append(" fill-opacity=\\\"" + Tools.ToMoney(MyShape.Color(iShape).A / 255.0) + "\\\"");
                                        }
                                    }
                                    else
                                    {
                                        // Open or unfilled children get fill="none".
                                        B.Append(" fill=\\\"none\\\"");
                                    }

                                    if (MyShape.BorderType(iShape) != BorderTypes.None)
                                    {
                                        B.Append(" stroke=\\\"" + Tools.FromSolidColor(MyShape.BorderColor(iShape)) + "\\\"");

                                        B.Append(" stroke-opacity=\\\"" + Tools.ToMoney(MyShape.BorderColor(iShape).A / 255.0) + "\\\"");
                                        // The SVG stroke uses the same pre-scaled formula as the
                                        // VML weight, unlike single shapes, which use different
                                        // zoom factors for VML and SVG.
                                        double InchyWidth = MyShape.BorderWidth(iShape) * CurPreScaleRatio / CurSizeRatio;
                                        B.Append(" stroke-width=\\\"" + ToDoubleString(InchyWidth) + "\\\"");
                                        if (MyShape.BorderType(iShape) == BorderTypes.Dot)
                                        {
                                            B.Append(" stroke-dasharray=\\\"" + ToDoubleString(InchyWidth) + " " + ToDoubleString(InchyWidth) + "\\\"");
                                        }
                                        if (MyShape.BorderType(iShape) == BorderTypes.Dash)
                                        {
                                            B.Append(" stroke-dasharray=\\\"" + ToDoubleString(InchyWidth * 2) + " " + ToDoubleString(InchyWidth * 2) + "\\\"");
                                        }
                                    }
                                    else
                                    {
                                        // Borderless children get stroke="none" explicitly.
                                        B.Append(" stroke=\\\"none\\\"");
                                    }

                                    B.Append(" />" + HED.ER + "\";" + HED.E);
                                }
                                // Closes the svg element inside the S variable.
                                B.Append("S" + SourceVarIndex + "+=\"</svg>" + HED.ER + "\";" + HED.E);

                                if (HED.IsHTML5 == false)
                                {
                                    B.Append("}else{" + HED.E);
                                    // The fallback img alt is the group's Type written unencoded.
                                    B.Append("S" + SourceVarIndex + "+=\"<img id=\\\"{id}\\\" class=\\\"" + Tools.AttEncode(MyShape.CSSClass) + "\\\" alt=\\\"" + MyShape.Type + "\\\" />" + HED.ER + "\";" + HED.E);
                                    B.Append("}");
                                }
                                // Closes if(HasSVG) in HTML5 output, or the outer else in other
                                // output, as for single shapes.
                                B.Append("}" + HED.E);

                                // Only {id} is replaced. The gradient ids already include the
                                // element id and the D<index> suffix.
                                B.Append("B+=S" + SourceVarIndex + ".replace(\"{id}\",\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\");" + HED.E);
                                // Records the group's variable name so later sprites using this
                                // same item only copy it with their own id.
                                MySourceIds.Add(MyItem, "S" + SourceVarIndex);
                            }
                        }
                        else if (!(MyItem is SoundItem) && MyItem.Type != LibraryItemTypes.AudioClip && MyItem.Type != LibraryItemTypes.CanvasSong)
                        {
                            // Any remaining item type apart from sound, audio clip and canvas song
                            // becomes a div holding its Value's text, HTML-encoded.
                            B.Append("B+=\"<div id=\\\"" + ParentId + "C" + iScene + "L" + iLayer + "S" + iSprite + "\\\">" + Tools.HtmlEncode(MyItem.Value.ToString()) + "</div>" + HED.ER + "\";" + HED.E);
                        }

                    }
                    // Closes the layer span under the same condition that opened it.
                    if (MyMovie.ChangeName == ISceneNames.None)
                    {
                        // Closes the layer span opened under the same ChangeName test.
                        B.Append("B+=\"</span>" + HED.ER + "\";" + HED.E);
                    }
                }
                // Writes one hidden input per option group collected so far. Because formSelects
                // lives outside the scene loop, groups from earlier scenes are written again for
                // each later scene, with that later scene's index in their id.
                Dictionary<string, string>.Enumerator enumerator = formSelects.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    // Each group's hidden input id is the scene prefix plus the group name plus
                    // "Hidden". The grouped radio click handlers look it up by exactly this id.
                    B.Append("B+=\"<input id=\\\"" + ParentId + "C" + iScene + Tools.AttEncode(enumerator.Current.Key) + "Hidden\\\" name=\\\"" + Tools.AttEncode(enumerator.Current.Key) + "\\\" type=\\\"hidden\\\" value=\\\"" + Tools.AttEncode(enumerator.Current.Value) + "\\\" />" + HED.ER + "\";" + HED.E);
                }

                // Only the top-level call closes the form and the C<n> wrapper, matching the
                // opening done only on that path.
                if (ParentId == null)
                {
                    if (HasForm)
                    {
                        // Forms carry a hidden _Cyratro field holding the exporter's version
                        // before they are closed.
                        B.Append("B+=\"<input name=\\\"_Cyratro\\\" value=\\\"" + Tools.Version + "\\\" type=\\\"Hidden\\\" /></form>" + HED.ER + "\";" + HED.E);
                    }
                    // Closes the scene's C<n> div. Everything emitted for the scene lies inside
                    // it.
                    B.Append("B+=\"</div>" + HED.ER + "\";" + HED.E);
                }
            }
            // Returns all statements for every scene. Recursive callers append this text into
            // their own builder.
            return B.ToString();
        }
    }
}
