/*
 * Builds a help-page panel from an XML node. An optional "drawing" attribute picks which panel bar
 * is shown, and each "LibraryItem" child becomes a HelpLibraryItem, kept in document order.
 * MeasureHeight and Render both cap the width at 300. In right-to-left layouts, Render moves the
 * capped panel to the right edge of the requested width. Drawing goes through HelpRender: first
 * the panel bar, which advances Y by reference, then the item list below it.
 */
using System;
using System.Collections.Generic;
using QuataRex.DocControls;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.DocHelp
{
    internal class HelpLibrary : DocControl
    {
        /// <summary>
        /// Stays false when the attribute is absent; Convert.ToBoolean accepts only "true"/"false"
        /// (any case) and throws FormatException otherwise.
        /// </summary>
        private readonly bool MyDrawing;

        private readonly List<HelpLibraryItem> MyItems = new List<HelpLibraryItem>();

        public HelpLibrary(XmlNode N) : base(N)
        {
            if (N["drawing"] is not null)
            {
                MyDrawing = Convert.ToBoolean(N["drawing"].Value);
            }

            // Only direct children named "LibraryItem" are kept; other children are skipped
            // without error.
            for (XmlNode X = N.FirstChild; X is not null; X = X.NextSibling)
            {
                if (X.Name == "LibraryItem")
                {
                    MyItems.Add(new HelpLibraryItem(X));
                }
            }
        }

        public bool Drawing => MyDrawing;

        public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
        {
            // Normalize the panel width
            if (MaxWidth > 300)
            {
                MaxWidth = 300;
            }

            // Measure the library panel height
            int H = DocTools.Gap + HelpRender.PanelbarHeight + HelpRender.MeasureLibraryAndBorders(MyItems);

            
            // PrintHeight is recorded only on a print measure, so a screen measure leaves the last
            // printed height unchanged.
            if (Print)
            {
                PrintHeight = H;
            }

            return H;
        }

        public override void OnRenderDoc(HCEvent e, int MaxWidth, bool Print, List<string> Search)
        {
            // Draws at the control's own origin; Render stays public so callers can place the
            // panel at other coordinates.
            Render(e.Graphics, 0, 0, MaxWidth, Print, Search);
        }

        public void Render(HCGraphics Canvas, int X, int Y, int MaxWidth, bool Print, List<string> Search)
        {
            int OldMaxWidth = MaxWidth;
            if (MaxWidth > 300)
            {
                MaxWidth = 300;
            }

            if (CyratroSettings.LanguageRTL)
            {
                // For right-to-left, X becomes requested minus capped width, e.g. 500 - 300 =
                // 200, which is zero or positive whenever the cap applied.
                X = OldMaxWidth - MaxWidth;
            }

            // Drawing mode shows a two-icon "~Layers" bar; otherwise a three-icon "~Library" bar
            // is drawn.
            if (MyDrawing)
            {
                // Y is passed by reference so the bar advances it and RenderLibrary below starts
                // under the bar rather than over it.
                HelpRender.RenderPanelbar(Canvas, new IDrawable[]
                {
                    new Drawable(Icons.DrawingContents), new Drawable(Icons.Layers)
                }, "~Layers", X, ref Y, MaxWidth);
            }
            else
            {
                HelpRender.RenderPanelbar(Canvas, new IDrawable[]
                {
                    new Drawable(Icons.Insert), new Drawable(Icons.Pictures), new Drawable(Icons.SafeZone)
                }, "~Library", X, ref Y, MaxWidth);
            }

            // Library content
            HelpRender.RenderLibrary(Canvas, MyItems, X, ref Y, MaxWidth);
        }
    }
}
