/*
 * Draws a help-page heading: a badge chosen from the premium flag or the control's version, then
 * an optional icon, then the title in the title font, mirrored for right-to-left languages.
 * MeasureHeight and OnRenderDoc test the same badge conditions, so the measured height fits what
 * is drawn. The shared help art helpers measure and draw the text, moving an X/Y cursor passed by
 * ref. Each constructor subscribes to the static language-change event so the title is re-read in
 * the new language.
 */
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
    /// Page title: optional badge and icon followed by large text.
    /// </summary>
    public class DocTitle : DocControl
    {
        /// <summary>
        /// Starts as Drawable.None, which the IsNone checks in OnRenderDoc treat as no icon, so
        /// nothing is drawn and no space is taken for it.
        /// </summary>
        private IDrawable MyIcon = Drawable.None;
        /// <summary>
        /// Stays null after the parameterless constructor until Title is set, and Text, the menu,
        /// measuring and the language handler all dereference it.
        /// </summary>
        private LangText MyTitle;
        //=============================================================================================================
        public DocTitle()
        {
            //---------------------
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }

        /// <summary>
        /// Builds from a document node: an "icon" attribute is optional, and the node's inner text
        /// becomes the title.
        /// </summary>
        public DocTitle(XmlNode N)
            : base(N)
        {
            //---------------------
            //---------------------
            if (N["icon"] != null)
            {
                // Set through the properties, unlike the other constructor which writes the
                // fields.
                this.Icon = Drawable.Parse(N["icon"].Value);
            }
            // The whole inner text, including any leading "~", is handed to LangText, which
            // resolves it for display.
            this.Title = new LangText(N.InnerText);
            //---------------------
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }
        public DocTitle(IDrawable NewIcon, LangText NewTitle)
        {
            //---------------------
            MyIcon = NewIcon;
            MyTitle = NewTitle;

            //---------------------
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }
        //-------------------------------------------------------------------------------------------------------------
        public override String Text
        {
            get
            {
                // Returns the resolved text for the current language, not the raw Value.
                return this.MyTitle.ToString();
            }
        }
        private void CyratroSettings_OnLanguageChanged()
        {
            // Re-resolves the title text so that later measuring, drawing and copying use the new
            // language.
            MyTitle.Refresh();
        }
        //=============================================================================================================
        public IDrawable Icon
        {
            get
            {
                return MyIcon;
            }
            set
            {
                MyIcon = value;
            }
        }
        public LangText Title
        {
            get
            {
                return MyTitle;
            }
            set
            {
                MyTitle = value;
            }
        }
        //=============================================================================================================
        protected override void OnUpdateMenu(ref PopupMenu NewMenu)
        {
            // A menu is built here only when the caller passed none; a supplied menu reaches the
            // base class unchanged by this override.
            if (NewMenu == null)
            {
                NewMenu = new PopupMenu();
                AddCopyMenu(NewMenu);
                // Value is the raw title; a leading "~" marks it as a translatable key, and only
                // then is the translation entry offered.
                if (MyTitle.Value.StartsWith("~"))
                {
                    AddTranslationMenu(NewMenu);
                }
            }
            base.OnUpdateMenu(ref NewMenu);
        }
        protected override void OnMenuPress(object NewMenu, String Value)
        {
            // "Translation" passes the raw key, and "Copy" passes the text as displayed; other ids
            // are ignored.
            switch (Value)
            {
                case "Translation":
                    DoTranslate(MyTitle.Value);
                    break;
                case "Copy":
                    DoCopy(MyTitle.ToString());
                    break;
            }
        }
        //=============================================================================================================
        public override int MeasureHeight(SolbeRia.HCGraphics Canvas, int MaxWidth, Boolean Print)
        {
            //-------------------------------
            if (!Print)
            {
                // Holding F5 hides the premium badge, letting the "New" badge or none be shown
                // instead; this must match OnRenderDoc.
                if (this.Pro && !Keyboard.F5)
                {
                    // Narrows the width for the badge by 32 - 5 = 27 pixels, while rendering
                    // shifts the text by 37 on the left-to-right side.
                    MaxWidth -= DocTools.Icon - DocTools.Gap / 2;
                }
                else if (this.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor))
                {
                    // The version badge appears when the control's Version is at least the running
                    // program's major.minor. For example, a control marked 3.2 shows it under
                    // program 3.2 but not under 3.3.
                    MaxWidth -= DocTools.Icon - DocTools.Gap / 2;
                }

            }

            // Same font as OnRenderDoc, so line wrapping and height agree with the drawn text.
            HCFont MyFont = ArtTools.GetFont(DocTools.Title);


            // Measuring always reserves the icon column, even when no icon is set.
            Int32 MyX = DocTools.Icon + DocTools.Gap / 2;
            Int32 MyY = 0;
            Boolean MyRTL = CyratroSettings.LanguageRTL;
            //-------------------------------
            DocHelp.HelpArt.MeasureText(Canvas, MyTitle.ToString(), MyFont, 0, MaxWidth, ref MyX, ref MyY);
            MyY += DocTools.Title;
            // A result below the icon height is forced to the title height, 30, not the icon
            // height.
            if (MyY < DocTools.Icon)
            {
                MyY = DocTools.Title;
            }
            // A text line height of space follows the title.
            MyY += DocTools.Text;
            // Only a print measurement records PrintHeight, so a screen measurement leaves an
            // earlier print value in place.
            if (Print)
            {
                this.PrintHeight = MyY;
            }
            return MyY;
        }
        public override  void OnRenderDoc(SolbeRia.HCEvent e, Int32 MaxWidth, Boolean Print, List<String> Search)
        {
            //-------------------------------
            Int32 MyX = 0;
            Int32 MyY = 0;

            Boolean MyRTL = CyratroSettings.LanguageRTL;
            // Right-to-left starts the cursor at the right edge and moves it leftwards, so each
            // badge or icon rectangle ends at the cursor.
            if (MyRTL)
            {
                MyX += MaxWidth;
                if (!Print)
                {
                    if (this.Pro && !Keyboard.F5)
                    {
                        // Additions.One marks premium content and Additions.Zero marks the version
                        // badge, in both directions.
                        ArtTools.DrawAddition(e.Graphics, Additions.One, new HCRectangle(MyX - DocTools.Icon, MyY, DocTools.Icon, DocTools.Icon));
                        // Right-to-left moves by 27 after the badge, less than the 37 used for
                        // left-to-right.
                        MyX -= DocTools.Icon - DocTools.Gap / 2;
                    }
                    else if (this.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor))
                    {
                        ArtTools.DrawAddition(e.Graphics, Additions.Zero, new HCRectangle(MyX - DocTools.Icon, MyY, DocTools.Icon, DocTools.Icon));
                        MyX -= DocTools.Icon - DocTools.Gap / 2;
                    }
                }
            }
            else
            {
                if (!Print)
                {
                    if (this.Pro && !Keyboard.F5)
                    {
                        ArtTools.DrawAddition(e.Graphics, Additions.One, new HCRectangle(MyX, MyY, DocTools.Icon, DocTools.Icon));
                        MyX += DocTools.Icon + DocTools.Gap / 2;
                    }
                    else if (this.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor))
                    {
                        ArtTools.DrawAddition(e.Graphics, Additions.Zero, new HCRectangle(MyX, MyY, DocTools.Icon, DocTools.Icon));
                        MyX += DocTools.Icon + DocTools.Gap / 2;
                    }
                }
            }
            // Badge, then icon, then text share one cursor, so their order sets the horizontal
            // layout.
            HCFont MyFont = ArtTools.GetFont(DocTools.Title);
            if (MyRTL)
            {
                // The icon is drawn at y 0 with the icon's full size, next to the badge; unlike
                // measuring, drawing moves past it only when an icon is set.
                if (!this.Icon.IsNone)
                {
                    this.Icon.Draw(e.Graphics, new HCRectangle(MyX - DocTools.Icon, 0, DocTools.Icon, DocTools.Icon), ArtColors.DrawStyle());
                    MyX -= DocTools.Icon + DocTools.Gap / 2;
                }
                // Uses the same margin and width as MeasureText, so the text wraps onto the same
                // lines it was measured with.
                DocHelp.HelpArt.DrawText(e.Graphics, this.Title.ToString(), MyFont, ArtColors.TextBrush, 0, MaxWidth, ref MyX, ref MyY, Print, Search);
            }
            else
            {
                if (!this.Icon.IsNone)
                {
                    this.Icon.Draw(e.Graphics, new HCRectangle(MyX, 0, DocTools.Icon, DocTools.Icon), ArtColors.DrawStyle());
                    MyX += DocTools.Icon + DocTools.Gap / 2;
                }
                DocHelp.HelpArt.DrawText(e.Graphics, this.Title.ToString(), MyFont, ArtColors.TextBrush, 0, MaxWidth, ref MyX, ref MyY, Print, Search);
            }

        }
        //=============================================================================================================


    
    }
}
