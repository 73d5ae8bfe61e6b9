/*
 * Defines the help-page cells that sit in a document as DocControls: a base cell, a cell that
 * shows one small icon, and a cell that shows wrapped, search-highlighted text. Each cell reports
 * its height from MeasureHeight, storing it as PrintHeight when printing, and paints itself in
 * OnRenderDoc. The text cell hands layout to HelpArt.MeasureText and HelpArt.DrawText with the
 * same line width, so its height and its painting wrap alike. The text cell also offers Copy and,
 * for some texts, Translation menu items, and refreshes its LangText when the language changes.
 */
using System;
using System.Collections.Generic;

using QuataRex.DocControls;
using SolbeRia;
using SolbeRia.Xml;
using SolbeRia.Languages;
using SolbeRia.Art;
using SolbeRia.Menus;

namespace QuataRex.DocHelp
{
    public class HelpCell : DocControl  
    {
        public HelpCell()
        {
        }

        public HelpCell(XmlNode N)
            : base(N)
        {
        }
    }
    
    public class HelpCellIcon : HelpCell  
    {
        IDrawable MyIcon = Drawable.None;

        public HelpCellIcon()
        {
        }

        /// <summary>
        /// Reads the icon from the node's inner text through Drawable.Parse.
        /// </summary>
        public HelpCellIcon(XmlNode N)       
        {
            Icon = Drawable.Parse(N.InnerText);
        }

        public HelpCellIcon(IDrawable NewIcon)
        {
            MyIcon = NewIcon;
        }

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

        /// <summary>
        /// Fixed height of one small icon plus Gap, whatever the width.
        /// </summary>
        public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
        {
            int TempHeight = DocTools.SmallIcon + DocTools.Gap;

            if (Print)
                PrintHeight = TempHeight;

            return TempHeight;
        }

        /// <summary>
        /// The icon sits Gap/2 from the top and Gap in from the left edge, or from the right edge
        /// when the language is right to left. A None icon draws nothing but keeps its height.
        /// </summary>
        public override void OnRenderDoc(HCEvent e, int MaxWidth, bool Print, List<string> Search)
        {
            bool RightToLeft = CyratroSettings.LanguageRTL;

            if (RightToLeft)
            {
                if (!Icon.IsNone)
                    Icon.Draw(e.Graphics, new HCRectangle((MaxWidth - DocTools.SmallIcon - DocTools.Gap), (DocTools.Gap / 2), DocTools.SmallIcon, DocTools.SmallIcon), ArtColors.DrawStyle());
            }
            else
            {
                if (!Icon.IsNone)
                    Icon.Draw(e.Graphics, new HCRectangle(DocTools.Gap, DocTools.Gap / 2, DocTools.SmallIcon, DocTools.SmallIcon), ArtColors.DrawStyle());
            }
        }
    }

    public class HelpCellText : HelpCell
    {
        LangText MyText;
        bool MyHeader = false;

        /// <summary>
        /// Each constructor subscribes to OnLanguageChanged so the text is refreshed in the new
        /// language.
        /// </summary>
        public HelpCellText()
        {
            CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
        }

        public HelpCellText(LangText NewTitle)
        {
            MyText = NewTitle;
            CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
        }

        public HelpCellText(XmlNode N)
            : base(N)
        {
            // The optional header entry's value must convert to a Boolean. It turns on the shaded
            // background in Render.
            if (N["header"] != null)
                MyHeader = Convert.ToBoolean(N["header"].Value);

            Title = new LangText(N.InnerText);

            CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
        }

        void CyratroSettings_OnLanguageChanged()
        {
            MyText.Refresh();
        }

        public bool Header
        {
            get
            {
                return MyHeader;
            }
        }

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

        protected override void OnUpdateMenu(ref PopupMenu NewMenu)
        {
            if (NewMenu == null)
            {
                NewMenu = new PopupMenu();

                AddCopyMenu(NewMenu);

                // Translation is offered only for text whose Value starts with "~". A menu that is
                // passed in already built gets no Copy or Translation items here before base
                // handling.
                if (MyText.Value.StartsWith("~"))
                    AddTranslationMenu(NewMenu);
            }

            base.OnUpdateMenu(ref NewMenu);
        }

        protected override void OnMenuPress(Object NewMenu, String Value)
        {
            switch (Value)
            {
                case "Translation":
                    // Translation works on the raw Value, while Copy copies the ToString() form.
                    DoTranslate(MyText.Value);
                    break;
                case "Copy":
                    DoCopy(MyText.ToString());
                    break;
            }
        }

        public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
        {
            HCFont F = ArtTools.GetFont(DocTools.Text);
            int X = 0;
            int Y = 0;

            bool UseMultiple = CyratroSettings.LanguageRTL;

            // Measures from 0 across MaxWidth minus two gaps, the same width as the Gap to
            // MaxWidth-Gap band that Render uses, so lines break at the same words. The final Y is
            // the top of the last line, so one DocTools.Text line and a Gap are added.
            HelpArt.MeasureText(Canvas, Title.ToString(), F, 0, MaxWidth - DocTools.Gap - DocTools.Gap, ref X, ref Y);

            int TempHeight = Y + DocTools.Text;
            TempHeight += DocTools.Gap;

            if (Print)
                PrintHeight = TempHeight;

            return TempHeight;
        }

        public override void OnRenderDoc(HCEvent e, int MaxWidth, bool Print, List<string> Search)
        {
            Render(e.Graphics, 0, 0, MaxWidth, Print, Search);
        }

        public void Render(HCGraphics Canvas, int X, int Y, int MaxWidth, bool Print, List<string> Search)
        {
            // Header cells fill their full height with the control colour before the text is drawn
            // on top.
            if (Header)
                Canvas.FillRectangle(ArtColors.ControlBrush, X, Y, MaxWidth, GetHeight(Print));

            Y = Y + (DocTools.Gap / 2);

            bool RightToLeft = CyratroSettings.LanguageRTL;

            HCFont F = ArtTools.GetFont(DocTools.Text);

            if (RightToLeft)
            {
                // Right to left, the pen starts MaxWidth minus two gaps from X and DrawText moves
                // it leftward. Left and Right stay the same in both directions.
                X = X + (MaxWidth - DocTools.Gap - DocTools.Gap);
                HelpArt.DrawText(Canvas, Title.ToString(), F, ArtColors.TextBrush, DocTools.Gap, MaxWidth - DocTools.Gap, ref X, ref Y, Print, Search);
            }
            else
            {
                X = X + DocTools.Gap;
                HelpArt.DrawText(Canvas, Title.ToString(), F, ArtColors.TextBrush, DocTools.Gap, MaxWidth - DocTools.Gap, ref X, ref Y, Print, Search);
            }
        }

        public override string Text
        {
            get
            {
                return Title.ToString();
            }
        }
    }
}
