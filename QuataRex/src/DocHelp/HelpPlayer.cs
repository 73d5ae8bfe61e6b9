/*
 * Describes a player panel on a help page. The constructor reads optional color and width
 * attributes, collects each Object child as a HelpObject in XML order and keeps a Menu child as
 * the menu. Measuring reports a fixed height. Rendering clamps the width to the configured cap,
 * shifts right under right-to-left languages, then draws a titlebar followed by the player through
 * HelpRender.
 */
using System;
using System.Collections.Generic;

using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

using QuataRex.DocControls;

namespace QuataRex.DocHelp
{
    class HelpPlayer : DocControl
    {
        private string MyImageFolder;

        private List<HelpObject> MyItems = new List<HelpObject>();
        private HelpMenuData MyMenu;
        /// <summary>
        /// Width cap used by both measuring and drawing; 600 unless the width attribute overrides
        /// it.
        /// </summary>
        private int MyWidth = 600;
        private HCColor MyColor = HCColors.White;

        public HelpPlayer(XmlNode N, string NewImages)
            : base(N)
        {
            MyImageFolder = NewImages;

            if (N["color"] != null) { MyColor = Tools.ToColor(N["color"].Value, HCColors.White); }
            if (N["width"] != null) { MyWidth = Tools.ToInt(N["width"].Value); }

            N = N.FirstChild;
            while (N != null)
            {
                if (N.Name == "Object")
                {
                    MyItems.Add(new HelpObject(N));
                }
                else if (N.Name == "Menu")
                {
                    // A later Menu child replaces an earlier one, and other element names are
                    // ignored.
                    MyMenu = new HelpMenuData(N);
                }

                N = N.NextSibling;
            }
        }
        public HelpMenuData Menu { get { return MyMenu; } }
        public string ImageFolder { get { return MyImageFolder; } }
        public HCColor Color { get { return MyColor; } }

        public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
        {
            // Shrinks the inherited Width down to the cap; a smaller Width is left alone.
            if (Width > MyWidth) { Width = MyWidth; }

            // The height is fixed at 410 whatever the width or number of objects.
            int Count = 410;
            
            if (Print) { PrintHeight = Count; }
            return Count;
        }

        public override void OnRenderDoc(HCEvent e, int MaxWidth, bool Print, List<string> Search)
        {
            Render(e.Graphics, 0, 0, MaxWidth, Print, Search);
        }

        public void Render(HCGraphics Canvas, int X, int Y, int MaxWidth, bool Print, List<string> Search)
        {
            // Keeps the unclamped width so the RTL offset can be worked out after MaxWidth is
            // capped.
            int Width = MaxWidth;
            if (MaxWidth > MyWidth) { MaxWidth = MyWidth; }

            // Right-aligns under right-to-left languages. For example, MaxWidth 800 with cap 600
            // gives X = 800 - 600 = 200. The value is computed after the clamp.
            if (CyratroSettings.LanguageRTL) { X = Width - MaxWidth; }

            // Y is passed by reference, so the titlebar advances it and RenderPlayer starts
            // directly beneath.
            HelpRender.RenderTitlebar(Canvas, new Drawable(Icons.RoundedRectangle), "~Player", true, X, ref Y, MaxWidth);
            HelpRender.RenderPlayer(Canvas, this, MyItems, X, ref Y, MaxWidth);
        }
    }
}
