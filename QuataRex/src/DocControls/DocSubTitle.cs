/*
 * A document subtitle: an optional icon beside a localised title, refreshed on language change. It
 * has a context menu to copy the title and, for titles whose raw value starts with "~", to request
 * a translation. When drawn on screen rather than printed, it adds a "New" badge in the left
 * margin if the item's Version is at least the running major.minor, or a different badge for Pro
 * items. DocTools holds the shared static pixel sizes that every document control here uses to
 * measure and draw.
 */
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;
using SolbeRia.Xml;
using System;
using System.Collections.Generic;

namespace QuataRex.DocControls
{
    public class DocSubTitle : DocControl
    {
        /// <summary>
        /// The parameterless constructor leaves this null, so Title must be set before Text, a
        /// language change, the menu or measuring touch it.
        /// </summary>
        private LangText MyTitle;
        /// <summary>
        /// Starts as Drawable.None, not null, so the IsNone checks in OnRenderDoc work when no icon
        /// is given.
        /// </summary>
        private IDrawable MyIcon = Drawable.None;
        //=============================================================================================================
        public DocSubTitle()
        {
            //---------------------
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }
        public DocSubTitle(XmlNode N)
            : base(N)
        {
            //---------------------
            if (N["icon"] != null)
            {
                // The "icon" attribute is optional. The base constructor also receives the node.
                Icon = Drawable.Parse(N["icon"].Value);
            }
            Title = new LangText(N.InnerText);
            //---------------------
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }
        public DocSubTitle(IDrawable NewIcon, LangText NewTitle)
        {
            //---------------------
            MyIcon = NewIcon;
            MyTitle = NewTitle;
            //---------------------
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }
        //-------------------------------------------------------------------------------------------------------------
        public override string Text
        {
            get
            {
                return MyTitle.ToString();
            }
        }
        private void CyratroSettings_OnLanguageChanged()
        {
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
            // A menu is built only when none was passed in, and the base call runs either way. The
            // Translation entry appears only for a raw title value starting with "~".
            if (NewMenu == null)
            {
                NewMenu = new PopupMenu();
                AddCopyMenu(NewMenu);
                if (MyTitle.Value.StartsWith("~"))
                {
                    AddTranslationMenu(NewMenu);
                }
            }
            base.OnUpdateMenu(ref NewMenu);
        }
        /// <summary>
        /// Translation passes the raw title value and Copy passes the displayed, localised text.
        /// Other menu values are ignored here and are not passed on to the base.
        /// </summary>
        protected override void OnMenuPress(object NewMenu, string Value)
        {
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
            HCFont MyFont = ArtTools.GetFont(DocTools.SubTitle);
            // Measuring starts past Icon + Gap/2 (32 + 5 = 37). This reserves the icon's width
            // whether or not an icon is set.
            Int32 MyX = DocTools.Icon + DocTools.Gap / 2;
            Int32 MyY = 0;
            Boolean MyRTL = CyratroSettings.LanguageRTL;
            //-------------------------------
            DocHelp.HelpArt.MeasureText(Canvas, MyTitle.ToString(), MyFont, 0, MaxWidth, ref MyX, ref MyY);
            // Adds one subtitle line's height, at least one line, and then a text-sized space
            // below. If MeasureText leaves MyY at 0, the height is 24 + 14 = 38.
            MyY += DocTools.SubTitle;
            if (MyY < DocTools.SubTitle)
            {
                MyY = DocTools.SubTitle;
            }
            MyY += DocTools.Text;
            if (Print)
            {
                this.PrintHeight = MyY;
            }
            return MyY;
        }
        public override void OnRenderDoc(SolbeRia.HCEvent e, Int32 MaxWidth, Boolean Print, List<String> Search)
        {
            //-------------------------------
            Boolean MyRTL = CyratroSettings.LanguageRTL;
            HCFont MyFont = ArtTools.GetFont(DocTools.SubTitle);
            //-------------------------------
            if (MyRTL)
            {
                // Right-to-left layout: the icon goes at the right of MaxWidth, and the text
                // cursor starts at the control's Width minus the icon slot when an icon is drawn.
                Int32 MyWidth = this.Width;
                Int32 MyY = 0;
                if (!this.Icon.IsNone)
                {
                    this.Icon.Draw(e.Graphics, new HCRectangle(MaxWidth - DocTools.SubTitle, DocTools.Gap / 2, DocTools.SubTitle, DocTools.SubTitle), ArtColors.DrawStyle());
                    MyWidth -= DocTools.SubTitle + DocTools.Gap / 2;
                }
                DocHelp.HelpArt.DrawText(e.Graphics, this.Title.ToString(), MyFont, ArtColors.TextBrush, DocTools.Gap / 2, MaxWidth, ref MyWidth, ref MyY, Print, Search);
            }
            else
            {
                Int32 MyX = 0;
                Int32 MyY = 0;
                if (!this.Icon.IsNone)
                {
                    // Left-to-right layout: the icon is at x 0, Gap/2 down, and the text starts
                    // after it plus half a gap (24 + 5 = 29).
                    this.Icon.Draw(e.Graphics, new HCRectangle(0, DocTools.Gap / 2, DocTools.SubTitle, DocTools.SubTitle), ArtColors.DrawStyle());
                    MyX += DocTools.SubTitle + DocTools.Gap / 2;
                }
                DocHelp.HelpArt.DrawText(e.Graphics, this.Title.ToString(), MyFont, ArtColors.TextBrush, DocTools.Gap / 2, MaxWidth, ref MyX, ref MyY, Print, Search);
            }
            //------------------------
            if (!Print)
            {
                // System.Version compares major, then minor, then build, so an item version of 1.2
                // or 1.2.x counts as new while the app runs 1.2. The badges are drawn relative to
                // Left and Top, 16 pixels to the left of the control.
                if (this.Version >= new Version(SolbeRia.Tools.Version.Major, SolbeRia.Tools.Version.Minor))
                {
                    ArtTools.DrawAddition(e.Graphics, Additions.Zero, new HCRectangle(this.Left - (14 + 2), this.Top, 20, 20));
                    ArtTools.DrawBoldTextInCenterLeft(e.Graphics, Lang.Get("New"), 18d, IconColors.RedBrush, new HCRectangle(this.Left + 6, this.Top, 40, 20));
                }
                else if(this.Pro)
                {
                    ArtTools.DrawAddition(e.Graphics, Additions.One, new HCRectangle(this.Left - (14 + 2), this.Top, 20, 20));
                }
            }

        }
        //=============================================================================================================
    }





    //*****************************************************************************************************************
    public class DocTools
    {
        /// <summary>
        /// Pixel sizes shared by the document controls. The fields are static and writable, so
        /// changing one changes layout everywhere. Gap also serves as the scale divisor in
        /// DocScreenSize.
        /// </summary>
        public DocTools() { }
        public static Int32 Text = 14;
        public static Int32 Gap = 10;
        public static Int32 Title = 30;
        public static Int32 SmallIcon = 24;
        public static Int32 Icon = 32;
        public static Int32 NameWidth = 100;
        public static Int32 Dot = 8;
        public static Int32 SubTitle = 24;
    }
}
