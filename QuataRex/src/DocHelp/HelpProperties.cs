/*
 * Describes a properties panel on a help page. The constructor reads optional index, type and text
 * attributes and turns each Property child into a HelpProperty, passing the image folder along.
 * Measuring and rendering both cap the width at 300. Rendering draws a panelbar, then an object
 * row only when a type was given, then the property list, passing Y through each call so every
 * part lands below the one before.
 */
using System.Collections.Generic;

using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

using QuataRex.DocControls;

namespace QuataRex.DocHelp
{
    class HelpProperties : DocControl
    {
        private string MyType;
        private string MyTitle;
        private List<HelpProperty> MyItems = new List<HelpProperty>();
        /// <summary>
        /// Index shown in the object row; 1 unless the index attribute sets it.
        /// </summary>
        private int MyIndex = 1;

        public HelpProperties(XmlNode N, string NewImageFolder)
            : base(N)
        {
            if (N["index"] != null) { MyIndex = Tools.ToInt(N["index"].Value); }
            if (N["type"] != null) { MyType = N["type"].Value; }
            if (N["text"] != null) { MyTitle = N["text"].Value; }

            N = N.FirstChild;
            while (N != null)
            {
                // Only Property children are kept; any other element is skipped without notice.
                switch (N.Name)
                {
                    case "Property":
                        {
                            MyItems.Add(new HelpProperty(N, NewImageFolder));
                            break;
                        }
                }
                N = N.NextSibling;
            }
        }

        public string Title { get { return MyTitle; } }
        public int Index { get { return MyIndex; } }
        public string Type { get { return MyType; } }

        public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
        {
            if (MaxWidth > 300) { MaxWidth = 300; }

            // The height is the document gap plus the panelbar and object-row heights, plus
            // whatever MeasurePropertiesAndBorders returns for the items with 120 passed in.
            int Count = DocTools.Gap + (HelpRender.PanelbarHeight + HelpRender.PropertyObjectHeight) + HelpRender.MeasurePropertiesAndBorders(MyItems, 120);
            if (Print) { PrintHeight = Count; }
            return Count;
        }

        public override void OnRenderDoc(HCEvent e, int MaxWidth, bool Print, List<string> Search)
        {
            Render(e.Graphics, 0, 0, MaxWidth, Print, Search);
        }

        public void Render(HCGraphics Canvas, int X, int Y, int MaxWidth, bool Print, List<string> Search)
        {
            int Width = MaxWidth;
            if (MaxWidth > 300) { MaxWidth = 300; }

            // Same RTL offset as the player, with 300 as the cap. For example, with width 500, X =
            // 500 - 300 = 200.
            if (CyratroSettings.LanguageRTL) { X = Width - MaxWidth; }
            
            // With a type, the panelbar gets the properties icon and the type string is parsed
            // into the icon for the object row. Without one, the panelbar has no icons and no
            // object row is drawn.
            if (MyType != null)
            {
                HelpRender.RenderPanelbar(Canvas, new IDrawable[] { new Drawable(Icons.ObjectProperties) }, "~Properties", X, ref Y, MaxWidth);
                HelpRender.RenderPropertyObject(Canvas, Drawable.Parse(Type), Title, Type, Index, X, ref Y, MaxWidth);
            }
            else
            {
                HelpRender.RenderPanelbar(Canvas, new IDrawable[] { }, "~Properties", X, ref Y, MaxWidth);
            }

            // The property list is drawn in every case, starting at the Y left by the panelbar or
            // object row.
            HelpRender.RenderProperties(Canvas, MyItems, X, ref Y, MaxWidth);
        }
    }
}
