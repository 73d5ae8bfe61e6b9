/*
 * A clickable link entry in a document view, holding a localised title and a URL. A click on an
 * http or https URL opens the web browser, and any other URL goes to the base control's DoClick.
 * Rendering draws an arrow symbol and then the title, with an underline while the mouse is over
 * the link or pressing it. Both constructors subscribe to the static language-change event so the
 * title text is refreshed when the language switches, and MeasureHeight reserves the same symbol
 * offset that OnRenderDoc draws with.
 */
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;
using System;
using System.Collections.Generic;

namespace QuataRex.DocControls
{
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using System;
using System.Collections.Generic;

    public class DocLink : DocControl
    {
        private LangText MyText;
        private String MyUrl;
        //=============================================================================================================
        public DocLink(LangText NewTitle, String NewUrl)
        {
            //---------------------
            MyUrl = NewUrl;
            // The title is refreshed from CyratroSettings.OnLanguageChanged, subscribed to in both
            // constructors.
            MyText = NewTitle;
            //---------------------
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }

        /// <summary>
        /// Reads the target from the optional "url" attribute and the title from the node's inner
        /// text. Without the attribute the URL stays null, and a click then falls through to the
        /// base DoClick.
        /// </summary>
        public DocLink(XmlNode N)
        {
            //---------------------
            if (N["url"] != null)
            {
                MyUrl = N["url"].Value;
            }
            MyText = new LangText(N.InnerText);
            //---------------------
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }
        //-------------------------------------------------------------------------------------------------------------
        public override Boolean IsButton
        {
            get
            {
                return true;
            }
        }
        protected override void DoClick()
        {
            // The "http" prefix also matches https. A URL that starts with http but is malformed
            // makes the Uri constructor throw.
            if (!String.IsNullOrEmpty(MyUrl) && MyUrl.StartsWith("http"))
            {
                SolbeRia.Tools.OpenWebBrowser(new Uri(MyUrl));
            }
            else
            {
                base.DoClick();
            }
        }
        private void CyratroSettings_OnLanguageChanged()
        {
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
        public String Url
        {
            get
            {
                return MyUrl;
            }
            set
            {
                MyUrl = value;
            }
        }
        //=============================================================================================================
        public override int MeasureHeight(SolbeRia.HCGraphics Canvas, int MaxWidth, Boolean Print)
        {
            //-------------------------------
            HCFont MyFont = ArtTools.GetFont(DocTools.Text);
            // Begins measuring after the symbol width plus half a gap (14 + 5 = 19), the same
            // offset OnRenderDoc uses, so lines wrap at the same points in both.
            Int32 MyX = DocTools.Text + DocTools.Gap / 2;
            Int32 MyY = 0;
            Boolean MyRTL = CyratroSettings.LanguageRTL;
            //-------------------------------
            DocHelp.HelpArt.MeasureText(Canvas, MyText.ToString(), MyFont, 0, MaxWidth, ref MyX, ref MyY);
            // Adds one text line's height to the cursor MeasureText left behind, with at least one
            // line and then a gap. If MeasureText leaves MyY at 0, the height is 14 + 10 = 24.
            MyY += DocTools.Text;
            if (MyY < DocTools.Text)
            {
                MyY = DocTools.Text;
            }
            MyY += DocTools.Gap;
            if (Print)
            {
                // Print measurements are also stored in PrintHeight, separately from the screen
                // layout.
                this.PrintHeight = MyY;
            }
            return MyY;
        }
        public override void OnRenderDoc(SolbeRia.HCEvent e, Int32 MaxWidth, Boolean Print, List<String> Search)
        {
            //-------------------------------
            Boolean MyRTL = CyratroSettings.LanguageRTL;
            HCFont MyFont = ArtTools.GetFont(DocTools.Text);
            HCBrush MyBrush = IconColors.BlueBrush;
            HCPen MyPen = IconColors.DarkBluePen;
            // The dark interface always uses light blue. In the light interface, hovering only
            // darkens the brush, and the underline pen stays dark blue.
            if (ArtColors.Interface == Interfaces.Dark)
            {
                MyBrush = IconColors.LightBlueBrush;
                MyPen = IconColors.LightBluePen;
            }
            else if (this.Over)
            {
                MyBrush = IconColors.DarkBlueBrush;
            }
            Symbols MySymbol = Symbols.ArrowRight1;
            // An arrow-down symbol marks a non-http URL, which is handled by the base click. Web
            // links and links without a URL keep the right arrow.
            if (!String.IsNullOrEmpty(this.MyUrl) && !this.MyUrl.StartsWith("http"))
            {
                MySymbol = Symbols.ArrowDown;
            }
            //-------------------------------
            if (MyRTL)
            {
                // Right-to-left layout: the symbol sits against the right edge and the text runs
                // leftwards from MaxWidth − 19.
                Int32 MyX = MaxWidth;
                Int32 MyY = 0;
                SymbolHelper.Get(MySymbol).Draw(e.Graphics, MyBrush, new HCRectangle(MaxWidth - DocTools.Text, 0, DocTools.Text, DocTools.Text));
                MyX -= DocTools.Text + DocTools.Gap / 2;
                DocHelp.HelpArt.DrawText(e.Graphics, Title.ToString(), MyFont, MyBrush, 0, MaxWidth, ref MyX, ref MyY, Print, Search);
                //------------------------
                if (this.Over || this.Press)
                {
                    // The underline runs from 20 pixels inside the right edge to where DrawText
                    // left the cursor, 8 pixels above the control's bottom.
                    e.Graphics.DrawLine(MyPen, MaxWidth - 20, this.GetHeight(Print) - 8, MyX, this.GetHeight(Print) - 8);
                }
            }
            else
            {
                Int32 MyX = 0;
                Int32 MyY = 0;
                // Left-to-right layout mirrors the branch above: the symbol is at x 0 and the text
                // starts at x 19.
                SymbolHelper.Get(MySymbol).Draw(e.Graphics, MyBrush, new HCRectangle(0, 0, DocTools.Text, DocTools.Text));
                MyX += DocTools.Text + DocTools.Gap / 2;
                DocHelp.HelpArt.DrawText(e.Graphics, Title.ToString(), MyFont, MyBrush, 0, MaxWidth, ref MyX, ref MyY, Print, Search);
                //------------------------
                if (this.Over || this.Press)
                {
                    e.Graphics.DrawLine(MyPen, 20, this.GetHeight(Print) - 8, MyX, this.GetHeight(Print) - 8);
                }
            }
        }
        //=============================================================================================================
    }
}
