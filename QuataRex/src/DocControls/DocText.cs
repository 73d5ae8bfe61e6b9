/*
 * Shows one paragraph of language-dependent text. The constructors set the text and subscribe to
 * the language-change event, which refreshes the text. MeasureHeight finds the paragraph's height
 * with HelpArt.MeasureText. OnRenderDoc passes drawing to Render, which calls HelpArt.DrawText
 * with the normal text brush and, for right-to-left languages, starts at the right edge. A context
 * menu offers Copy and, for values starting with "~", Translation; OnMenuPress acts on the chosen
 * item by its value string.
 */
using SolbeRia;
using SolbeRia.Art;
using System;
using System.Collections.Generic;

namespace QuataRex.DocControls
{
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;
using SolbeRia.Xml;
using System;
using System.Collections.Generic;

    /// <summary>
    /// Plain paragraph of language-dependent text.
    /// </summary>
    public class DocText : DocControl
    {
        /// <summary>
        /// MyText is used by Title, the menu, measuring and drawing; it stays null until a
        /// constructor or the Title setter assigns it.
        /// </summary>
        private LangText MyText;
        //=============================================================================================================
        public DocText()
        {
            //---------------------
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }
        public DocText(LangText NewTitle)
        {
            //---------------------
            MyText = NewTitle;
            //---------------------
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }

        /// <summary>
        /// Hands the node to the base constructor first, then wraps the node's inner text in a new
        /// LangText through the Title setter.
        /// </summary>
        public DocText(XmlNode N)
            : base(N)
        {
            //---------------------
            Title = new LangText(N.InnerText);
            //---------------------
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }
        //-------------------------------------------------------------------------------------------------------------
        private void CyratroSettings_OnLanguageChanged()
        {
            // Requires MyText to be set; the parameterless constructor leaves it null.
            MyText.Refresh();
        }
        //=============================================================================================================
        public LangText Title
        {
            get
            {
                return MyText;
            }
            set
            {
                MyText = value;
            }
        }
        //=============================================================================================================
        protected override void OnUpdateMenu(ref PopupMenu NewMenu)
        {
            // Builds a menu only when no menu was passed in; a menu that already exists is passed
            // to the base unchanged.
            if (NewMenu == null)
            {
                NewMenu = new PopupMenu();
                // Copy is always the first item, whatever the text value is.
                AddCopyMenu(NewMenu);
                // Translation is offered only for raw values starting with "~".
                if (MyText.Value.StartsWith("~"))
                {
                    AddTranslationMenu(NewMenu);
                }
            }
            // The base is called in both cases, so it receives either the new menu or the one
            // passed in.
            base.OnUpdateMenu(ref NewMenu);
        }
        protected override void OnMenuPress(object NewMenu, string Value)
        {
            // Translation passes the raw value to DoTranslate, while Copy passes ToString(), the
            // same string that is drawn; any other value is ignored and is not passed to the base.
            switch (Value)
            {
                case "Translation":
                    DoTranslate(MyText.Value);
                    break;
                case "Copy":
                    DoCopy(MyText.ToString());
                    break;
            }
        }
        //=============================================================================================================
        public override int MeasureHeight(SolbeRia.HCGraphics Canvas, int MaxWidth, Boolean Print)
        {
            //-------------------------------
            HCFont MyFont = ArtTools.GetFont(DocTools.Text);
            // Measuring starts at X = 0 because a plain paragraph has no leading symbol.
            Int32 MyX = 0;
            Int32 MyY = 0;
            Boolean MyRTL = CyratroSettings.LanguageRTL;
            //-------------------------------
            DocHelp.HelpArt.MeasureText(Canvas, Title.ToString(), MyFont, 0, MaxWidth, ref MyX, ref MyY);
            // Adds one line height plus a gap below the paragraph, e.g. one line gives 0 + 14 + 10
            // = 24.
            MyY += DocTools.Text;
            MyY += DocTools.Gap;
            // Only a print measurement is stored in PrintHeight; a screen measurement is just
            // returned.
            if (Print)
            {
                this.PrintHeight = MyY;
            }
            return MyY;
        }
        public override void OnRenderDoc(SolbeRia.HCEvent e, Int32 MaxWidth, Boolean Print, List<String> Search)
        {
            //-------------------------------
            this.Render(e.Graphics, 0, 0, MaxWidth, Print, Search);
        }
        /// <summary>
        /// Also callable directly to draw the text at an offset inside another control.
        /// </summary>
        public void Render(SolbeRia.HCGraphics Canvas, Int32 X, Int32 Y, Int32 MaxWidth, Boolean Print, List<String> Search)
        {
            //-------------------------------
            Boolean MyRTL = CyratroSettings.LanguageRTL;
            // The font size is the same DocTools.Text constant that MeasureHeight uses, so
            // measured and drawn line heights match.
            HCFont MyFont = ArtTools.GetFont(DocTools.Text);
            //-------------------------------
            if (MyRTL)
            {
                // Right-to-left text starts at the right edge, X + MaxWidth, and is laid out
                // leftwards by DrawText.
                X += MaxWidth;
                // Both branches make the same call; the only difference is the starting X, and X
                // and Y return holding the position after the last drawn text.
                DocHelp.HelpArt.DrawText(Canvas, Title.ToString(), MyFont, ArtColors.TextBrush, 0, MaxWidth, ref X, ref Y, Print, Search);
            }
            else
            {
                DocHelp.HelpArt.DrawText(Canvas, Title.ToString(), MyFont, ArtColors.TextBrush, 0, MaxWidth, ref X, ref Y, Print, Search);
            }
        }
        //=============================================================================================================
    }
}
