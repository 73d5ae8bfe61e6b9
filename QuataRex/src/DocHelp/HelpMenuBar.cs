/*
 * Builds a menu bar control from XML, turning each "MenuButton" child into a HelpMenuButton in
 * document order. Its height is fixed at the document gap plus HelpRender.MenuBarHeight, whatever
 * the width. Rendering caps the width at 900 and draws the whole bar through
 * HelpRender.RenderMenuBar from the top of the control.
 */
using System.Collections.Generic;
using QuataRex.DocControls;
using SolbeRia;
using SolbeRia.Xml;

namespace QuataRex.DocHelp
{
    internal class HelpMenuBar : DocControl
    {
        private readonly List<HelpMenuButton> MyItems = new List<HelpMenuButton>();

        public HelpMenuBar(XmlNode N) : base(N)
        {
            for (XmlNode X = N.FirstChild; X is not null; X = X.NextSibling)
            {
                if (X.Name == "MenuButton")
                {
                    MyItems.Add(new HelpMenuButton(X));
                }
            }
        }

        /// <summary>
        /// Returns the internal list itself, so changes made through it show up in later renders.
        /// </summary>
        public List<HelpMenuButton> Items => MyItems;

        public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
        {
            // Normalize the menu width
            if (MaxWidth > 900)
            {
                MaxWidth = 900;
            }


            int H = DocTools.Gap + HelpRender.MenuBarHeight;

            if (Print)
            {
                PrintHeight = H;
            }

            return H;
        }

        public override void OnRenderDoc(HCEvent e, int MaxWidth, bool Print, List<string> Search)
        {
            int X = 0, OldMaxWidth = MaxWidth;

            // Normalize the menu width
            if (MaxWidth > 900)
            {
                MaxWidth = 900;
            }

            // Right-to-left pushes the capped bar to the right edge: a width of 1200 gives X =
            // 1200 - 900 = 300, while widths up to 900 leave X at 0.
            if (CyratroSettings.LanguageRTL)
            {
                X = OldMaxWidth - MaxWidth;
            }


            // Render the menu bar
            int Y = 0;
            HelpRender.RenderMenuBar(e.Graphics, MyItems, X, ref Y, MaxWidth);
            
        }
    }
}
