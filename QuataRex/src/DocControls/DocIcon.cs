/*
 * Renders a documentation entry made of an optional image, a bold title, a subtext, a shortcut and
 * a script note. When not printing, it also draws pro or new badges in a margin column. It can be
 * built empty, from an image and a title, or from an XML node whose attributes give the texts and
 * whose inner text names the image. MeasureHeight and Render go through the same layout steps in
 * the same order: margin column, image, title, dot and subtext, dot and shortcut, then the note,
 * so a change in one must be mirrored in the other to keep heights matching. GetNote rewrites the
 * note for the current language and caches the result per language. The popup menu offers Copy,
 * plus Translation items for keyed texts.
 */
using QuataRex.DocHelp;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;
using SolbeRia.Utilities;
using SolbeRia.Xml;
using System;
using System.Collections.Generic;

namespace QuataRex.DocControls
{
    //*****************************************************************************
    //
    //	Class:			DocIcon
    //
    //!	\ingroup Control
    //
    //*****************************************************************************
    public class DocIcon : DocControl
    {
        private LangText MyTitle;
        private LangText MySubText;
        /// <summary>
        /// Defaults to Drawable.None, so the IsNone checks in measuring and rendering work when no
        /// image was given.
        /// </summary>
        private IDrawable MyImage = Drawable.None;
        /// <summary>
        /// Raw note text; GetNote returns a language-adjusted version of it, which is what gets
        /// copied, measured and drawn.
        /// </summary>
        private string MyNote;
        private ShortcutKey MyShortcut;

        /// <summary>
        /// Language that MyLastNote was built for. It stays NULL until GetNote first runs its word
        /// loop, so the first call never uses the cache.
        /// </summary>
        private LanguageNames MyLastLang = LanguageNames.NULL;
        private string MyLastNote;

        //******************************************************
        //
        //	Function:	New
        //
        //*****************************************************
        public DocIcon()
        {
            // Every constructor subscribes to the language event, so the title and subtext follow
            // language switches.
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }

        //******************************************************
        //
        //	Function:	New
        //
        //*****************************************************
        public DocIcon(IDrawable NewIcon, LangText NewText)
		{
            MyTitle = NewText;
            MyImage = NewIcon;
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }

        //******************************************************
        //
        //	Function:	New
        //
        //*****************************************************
        public DocIcon(XmlNode N) : base(N)
        {
            // Each attribute is optional; a missing one leaves its field at the default value.
            if (N["text"] != null)
            {
                MyTitle = new LangText(N["text"].Value);
            }
            if (N["subtext"] != null)
            {
                MySubText = new LangText(N["subtext"].Value);
            }
            if (N["note"] != null)
            {
                MyNote = N["note"].Value;
            }
            if (N["shortcut"] != null)
            {
                // The shortcut is built from its attribute text; without the attribute it stays at
                // its default, which Render checks with IsEmpty.
                MyShortcut = new ShortcutKey(N["shortcut"].Value);
            }

            // The node's inner text names the image and is parsed into a drawable.
            MyImage = Drawable.Parse(N.InnerText);
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }

        //***************************************************
        //
        //	Function:		Text
        //
        //	Description:	Return the text
        //
        //**************************************************
        public override string Text
        {
            get
            {
                // Each of title, subtext and note is preceded by a line break, so the returned
                // text begins with one.
                HCStringBuilder S = new HCStringBuilder();
                S.Append("\r\n" + (string)MyTitle);
                S.Append("\r\n" + (string)MySubText);
                S.Append("\r\n" + MyNote);
                return S.ToString();
            }
        }
        //***************************************************
        //
        //	Function:		OnUpdateMenu
        //
        //	Description:	Update the menu
        //
        //**************************************************
        protected override void OnUpdateMenu(ref PopupMenu NewMenu)
        {
            //Ask for a new menu
            if (NewMenu == null)
            {
                //Add our new menu
                NewMenu = new PopupMenu();

                AddCopyMenu(NewMenu);
                // Translation items appear only for texts whose key starts with '~'. The subtext
                // gets its own item and value so the two texts can be translated separately.
                if (string.IsNullOrEmpty(MyTitle.Value) == false && MyTitle.Value.StartsWith("~"))
                {
                    AddTranslationMenu(NewMenu);
                }
                if (string.IsNullOrEmpty(MySubText.Value) == false && MySubText.Value.StartsWith("~"))
                {
                    AddTranslationMenu(NewMenu, "~SubtextTranslation", "SubtextTranslation");
                }
            }

            //Call other functions
            base.OnUpdateMenu(ref NewMenu);
        }
        //***************************************************
        //
        //	Function:		OnMenuPress
        //
        //	Description:	Handle the menu being pressed
        //
        //**************************************************
        protected override void OnMenuPress(object NewMenu, string Value)
        {
            if (Value == "Translation")
            {
                // Translation sends the raw key, not the displayed text.
                DoTranslate(MyTitle.Value);
            }
            else if (Value == "SubtextTranslation")
            {
                DoTranslate(MySubText.Value);
            }
            else if (Value == "Copy")
            {
                // Copy prefers the processed note. Without a note it copies the title and subtext
                // joined by a space, trimmed so that a missing part leaves no stray space.
                string S = GetNote();
                if (string.IsNullOrEmpty(S) == false)
                {
                    DoCopy(S);
                }
                else
                {
                    S = (MyTitle.Text + " " + MySubText.Text).Trim();
                    DoCopy(S);
                }
            }
        }

        public LangText Title
        {
            get { return MyTitle; }
            set { MyTitle = value; }
        }
        public LangText SubText
        {
            get { return MySubText; }
            set { MySubText = value; }
        }

        //******************************************************
        //
        //	Function:	GetNote
        //
        //	Description:	Return the Note
        //
        //*****************************************************

        public string GetNote()
        {
            // A null or empty note is returned unchanged, before the cache is checked.
            if (string.IsNullOrEmpty(MyNote))
            {
                return MyNote;
            }
            // Returns the cached rewrite when it was built for the current language.
            if (MyLastLang == CyratroSettings.Language)
            {
                return MyLastNote;
            }
            // A note that is itself a '~' key is parsed as language text; that result is returned
            // without being cached.
            if (MyNote[0] == '~')
            {
                return Lang.Parse(MyNote);
            }
            //Loop through the string
            HCStringBuilder Answer = new HCStringBuilder();
            HCStringBuilder Word = new HCStringBuilder();
            // Set by a colon and cleared by the next character that is not a letter, colon or
            // quote. A space right after the colon therefore clears it before the next word.
            bool AfterColon = false;
            char C;
            for (int p = 0; p < MyNote.Length; p++)
            {
                //Look at the next char
                C = MyNote[p];
                //Part of a word
                if (char.IsLetter(C))
                {
                    // Only letters form words, so digits, spaces and punctuation all end a word.
                    Word.Append(C);
                }
                else if (C == ':')
                {
                    AfterColon = true;
                    if (Word.Length > 0)
                    {
                        // A word before a colon is looked up under "ScriptVariable" plus the word,
                        // except for the listed literals, which stay as written. For example,
                        // "abc:" becomes FixScriptVarName of the ScriptVariableabc translation,
                        // followed by ':'.
                        if (Word.ToString() == "http" || Word.ToString() == "GET" || Word.ToString() == "Url" || Word.ToString() == "float")
                        {
                            Answer.Append(Word);
                        }
                        else
                        {
                            Answer.Append(Tools.FixScriptVarName(Lang.Get("ScriptVariable" + Word)));
                        }
                        //The word is done
                        Word.Length = 0;
                    }
                    // The colon itself is always kept, whether or not a word came before it.
                    Answer.Append(C);
                }
                else if (C == '"')
                {
                    if (Word.Length > 0)
                    {
                        // Before a quote the same ScriptVariable lookup is made, but without
                        // FixScriptVarName and with its own list of words kept as written.
                        if (Word.ToString() == "co" || Word.ToString() == "GET" || Word.ToString() == "true" || Word.ToString() == "MyId" || Word.ToString() == "MyClass")
                        {
                            Answer.Append(Word);
                        }
                        else
                        {
                            Answer.Append(Lang.Get("ScriptVariable" + Word));
                        }
                        //The word is done
                        Word.Length = 0;
                    }
                    Answer.Append(C);
                }
                //Not part of a word
                else
                {
                    //Save the word if it's any good
                    if (Word.Length > 0)
                    {
                        string S = Word.ToString();

                        // A word after a colon, or one of the type names Number, Boolean or
                        // Function, is translated by its own key. For example, in "abc:Number;"
                        // the ';' flushes "Number" through Lang.Get("Number") because AfterColon
                        // is still set.
                        if (AfterColon || S == "Number" || S == "Boolean" || S == "Function")
                        {
                            Answer.Append(Tools.FixScriptVarName(Lang.Get(S)));
                        }
                        else
                        {
                            Answer.Append(S);
                        }
                        //The word is done
                        Word.Length = 0;
                    }
                    //Add the char to our string
                    Answer.Append(C);
                    // Any ordinary character ends the after-colon state.
                    AfterColon = false;
                }
            }
            //Add the last word
            if (Word.Length > 0)
            {
                // A word at the very end of the note has no character after it, so it gets the
                // same treatment as in the ordinary-character branch.
                string S = Word.ToString();

                if (AfterColon || S == "Number" || S == "Boolean" || S == "Function")
                {
                    Answer.Append(Tools.FixScriptVarName(Lang.Get(S)));
                }
                else
                {
                    Answer.Append(S);
                }
                //The word is done
                Word.Length = 0;
            }
            // Stores the result with the language it was built for, so later calls skip the loop
            // until the language changes.
            MyLastLang = CyratroSettings.Language;
            MyLastNote = Answer.ToString();
            return MyLastNote;
        }

        //******************************************************
        //
        //	Function:	Shortcut
        //	
        //	Description:	Get or set the Shortcut
        //
        //*****************************************************
        public ShortcutKey Shortcut
        {
            get
            {
                return MyShortcut;
            }
            set
            {
                MyShortcut = value;
            }
        }

        //******************************************************
        //
        //	Function:	Icon
        //	
        //	Description:	Get or set the Icon
        //
        //*****************************************************
        public IDrawable Icon
        {
            get
            {
                return (MyImage);
            }
            set
            {
                MyImage = value;
            }
        }
        //******************************************************
        //
        //	Function:	Language_Change
        //	
        //	Description:	Fix the language
        //
        //*****************************************************
        private void CyratroSettings_OnLanguageChanged()
        {
            // LangText is a struct: a field the default constructor leaves unset has no key, and
            // Refresh leaves it as it is.
            MyTitle.Refresh();
            MySubText.Refresh();
        }
        //******************************************************
        //
        //	Function:	MeasureHeight
        //	
        //	Description:	Return the height
        //
        //*****************************************************
        public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
        {
            // Reserves the badge column that Render always steps over before drawing anything
            // else.
            MaxWidth -= DocTools.Text;

            //The size of the icon
            int IconSize = DocTools.Icon;

            //The height of the full control
            int Height = 0;

            //If we have something, then measure it
            bool Good = MyImage.IsNone == false || string.IsNullOrEmpty(MyTitle) == false || string.IsNullOrEmpty(MySubText) == false;
            // With no image, title or subtext, nothing is measured, not even the note, and the
            // height is only the final gap.
            if (Good == true)
            {
                int X = 0;
                int Y = 0;
                //If we have an icon, add the size
                if (MyImage.IsNone == false)
                {
                    // Text starts below the image's top offset, in line with Render adding 6 to Y
                    // after drawing the image; the image slot also narrows the text width.
                    Y = Tools.RoundDouble(6);
                    //The icon will be on the left
                    MaxWidth -= IconSize;
                }

                HCFont TextFont = ArtTools.GetFont(DocTools.Text);

                if (string.IsNullOrEmpty(MyTitle) == false)
                {
                    HCFont BoldNormalFont = ArtTools.GetFontBold(DocTools.Text);
                    // The title is measured in bold, the same font Render draws it in.
                    HelpArt.MeasureText(Canvas, MyTitle, BoldNormalFont, 0, MaxWidth, ref X, ref Y);
                }

                if (string.IsNullOrEmpty(SubText) == false)
                {
                    // A separator dot comes before the subtext, and another before the shortcut;
                    // each is sized from the normal text font.
                    HelpArt.MeasureDot(0, MaxWidth, ref X, ref Y, DocTools.Dot, (int)TextFont.Size);
                    HelpArt.MeasureText(Canvas, SubText, TextFont, 0, MaxWidth, ref X, ref Y);
                }

                if (Shortcut.IsEmpty == false)
                {
                    HelpArt.MeasureDot(0, MaxWidth, ref X, ref Y, DocTools.Dot, (int)TextFont.Size);
                    HelpArt.MeasureShortcut(Canvas, Shortcut, TextFont, 0, MaxWidth, ref X, ref Y);
                }

                // The height is the top of the last text line plus one font height, raised to the
                // icon size when an image is shown so a short text does not clip it.
                Height = Y + (int)TextFont.Size;
                if (MyImage.IsNone == false && Height < IconSize)
                {
                    Height = IconSize;
                }
                string TheNote = GetNote();
                if (string.IsNullOrEmpty(TheNote) == false)
                {
                    StringPlus Code = new StringPlus(TheNote);
                    // The note adds a gap plus its measured code height below the text block.
                    Height += DocTools.Gap + HelpRender.MeasureCode(Canvas, Code, false, MaxWidth);
                }
            }
            //Add the gap
            Height += DocTools.Gap;
            // During a print pass the result is also kept in PrintHeight.
            if (Print) { PrintHeight = Height; }
            return Height;
        }

        //******************************************************
        //
        //	Function:	OnRenderDoc
        //	
        //	Description:	Handle this event
        //
        //*****************************************************
        public override void OnRenderDoc(HCEvent e, int MaxWidth, bool Print , List<string> Search)
        {
            // Draws at the control's origin; Render can also be called directly with an offset and
            // a width.
            Render(e.Graphics, 0, 0, MaxWidth, Print, Search);
        }
        //******************************************************
        //
        //	Function:	Render
        //	
        //	Description:	Render the Control
        //
        //*****************************************************
        public void Render(HCGraphics Canvas, int X, int Y, int MaxWidth, bool Print, List<string> Search)
        {
            bool RightToLeft = CyratroSettings.LanguageRTL;
            if (RightToLeft == true)
            {
                // Right-to-left layout starts at the right edge and moves X leftward.
                X += MaxWidth;
                //If we are in software
                if (Print == false)
                {
                    //If we are beta
                    if (Pro == true && Keyboard.F5 == false)
                    {
                        // Pro items get a pro badge unless F5 is held; otherwise, a version at
                        // least equal to the running major.minor gets a new badge. No badge is
                        // drawn when printing.
                        ArtTools.DrawAddition(Canvas, Additions.ProText, new HCRectangle(X - DocTools.Text , Y, DocTools.Text, DocTools.Text));
                    }
                    else
                    {
                        //If we have a version available
                        if (Version >= new Version(Tools.Version.Major, Tools.Version.Minor))
                        {
                            // Only major and minor are compared. For example, with build 2.3.x
                            // running, an item marked 2.3 or 2.4 counts as new, and one marked 2.2
                            // does not.
                            ArtTools.DrawAddition(Canvas, Additions.NewText, new HCRectangle(X - DocTools.Text, Y, DocTools.Text, DocTools.Text));
                        }
                    }
                }

                // Steps past the badge column whether or not a badge was drawn, matching the width
                // MeasureHeight removes.
                X -= DocTools.Text;
            }
            else
            {
                //If we are in software
                if (Print == false)
                {
                    //If we are beta
                    if (Pro == true && Keyboard.F5 == false)
                    {
                        // Same badge rule as the right-to-left branch, drawn in the left margin
                        // column.
                        ArtTools.DrawAddition(Canvas, Additions.ProText, new HCRectangle(X, Y, DocTools.Text, DocTools.Text));
                    }
                    else
                    {
                        //If we have a version available
                        if (Version >= new Version(Tools.Version.Major, Tools.Version.Minor))
                        {
                            ArtTools.DrawAddition(Canvas, Additions.NewText, new HCRectangle(X, Y, DocTools.Text, DocTools.Text));
                        }
                    }
                }

                // Moves past the badge column so the image and text start after it.
                X += DocTools.Text;
            }


            //If we have something, then draw it
            if (MyImage.IsNone == false || string.IsNullOrEmpty(MyTitle) == false || string.IsNullOrEmpty(MySubText) == false)
            {
                //The icon will be on the left
                int IconSize = DocTools.Icon;
                // The image is drawn 2 pixels smaller than its slot, leaving a small gap before
                // the text.
                int IconWidth = IconSize - 2;
                int IconHeight = IconSize - 2;

                HCFont TextFont = ArtTools.GetFont(DocTools.Text);

                //If we have an icon, draw it
                if (MyImage.IsNone == false)
                {
                    if (RightToLeft == true)
                    {
                        MyImage.Draw(Canvas, new HCRectangle(X - IconWidth, Y, IconWidth, IconHeight), ArtColors.DrawStyle());
                        // In right-to-left layout the image sits to the left of the current X, and
                        // X moves left by the full slot.
                        X -= IconSize;
                    }
                    else
                    {
                        MyImage.Draw(Canvas, new HCRectangle(X, Y, IconWidth, IconHeight), ArtColors.DrawStyle());
                        X += IconSize;
                    }
                    // When an image is present, the text starts 6 pixels below the top.
                    Y += 6;
                }
                

                if (string.IsNullOrEmpty(MyTitle) == false)
                {
                    HCFont BoldNormalFont = ArtTools.GetFontBold(DocTools.Text);

                    // The title, the dot and subtext, and the dot and shortcut each advance X and
                    // Y in turn, in the same order as MeasureHeight.
                    HelpArt.DrawText(Canvas, MyTitle, BoldNormalFont, ArtColors.TextBrush, 0, MaxWidth, ref X, ref Y, Print, Search);
                }

                if (string.IsNullOrEmpty(SubText) == false)
                {
                    HelpArt.DrawDot(Canvas, ArtColors.HighlightBrush, 0, MaxWidth, ref X, ref Y, DocTools.Dot, (int)TextFont.Size);
                    HelpArt.DrawText(Canvas, SubText, TextFont, ArtColors.TextBrush, 0, MaxWidth, ref X, ref Y, Print, Search);
                }

                if (Shortcut.IsEmpty == false)
                {
                    HelpArt.DrawDot(Canvas, ArtColors.HighlightBrush, 0, MaxWidth, ref X, ref Y, DocTools.Dot, (int)TextFont.Size);
                    HelpArt.DrawShortcut(Canvas, Shortcut, TextFont, ArtColors.TextBrush, 0, MaxWidth, ref X, ref Y,Print, Search);
                }

                string TheNote = GetNote();
                if (string.IsNullOrEmpty(TheNote) == false)
                {
                    // The note's top repeats MeasureHeight's rule: last line plus one font height,
                    // at least the icon size, then a gap. The note is drawn from the left edge at
                    // 0.
                    int H = Y + (int)TextFont.Size;
                    if (MyImage.IsNone == false && H < IconSize)
                    {
                        H = IconSize;
                    }
                    H += DocTools.Gap;
                    StringPlus Code = CodeParser.ParseScript(TheNote);
                    HelpRender.RenderCode(Canvas, Code, false, 0, ref H, MaxWidth);
                }
            }
        }
    }
}
