/*
 * Describes one element of a help illustration, read from XML attributes with defaults. Without
 * attributes it is a blue 100×100 "Circle" at 50,50 with opacity 100, border type "none", a dark
 * blue border color and a white foreground. The type picks the default fill before any "color"
 * attribute is applied. Each "Line" child becomes a HelpLine, reachable through Count and the
 * indexer. No value can change after construction.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.DocHelp
{
    internal class HelpObject
    {
        private readonly HCColor MyBorderColor = IconColors.DarkBlue;
        private readonly string MyBorderType = "none";
        private readonly HCColor MyColor = IconColors.Blue;
        /// <summary>
        /// No attribute sets the foreground, so ForeColor always returns white.
        /// </summary>
        private readonly HCColor MyForeColor = HCColors.White;
        private readonly bool MyAlsoSelected;
        private readonly bool MyFlash;
        private readonly bool MyFlipVertical;
        private readonly double MyHeight = 100.0;
        private readonly List<HelpLine> MyItems = new List<HelpLine>();
        private readonly double MyOpacity = 100.0;
        private readonly bool MySelected;
        private readonly string MySrc;
        private readonly int MyRotate;
        private readonly int MyStart;
        private readonly int MySweep;
        private readonly string MyText;
        private readonly string MyType = "Circle";
        private readonly double MyWidth = 100.0;
        private readonly double MyX = 50.0;
        private readonly double MyY = 50.0;

        public HelpObject(XmlNode N)
        {
            if (N["type"] is not null)
            {
                MyType = N["type"].Value;

                // Type matching is case-sensitive: "Button" gets red and "YouTube" or
                // "YouTubePlayer" gets black, while "button" keeps the blue default.
                if (MyType == "Button")
                {
                    MyColor = IconColors.Red;
                }
                else if (MyType == "YouTube" || MyType == "YouTubePlayer")
                {
                    MyColor = HCColors.Black;
                }
            }

            if (N["rotate"] is not null)
            {
                // Rotate, Start and Sweep stay 0 unless their attributes are present; Tools.ToInt
                // does the conversion.
                MyRotate = Tools.ToInt(N["rotate"].Value);
            }
            if (N["start"] is not null)
            {
                MyStart = Tools.ToInt(N["start"].Value);
            }

            if (N["sweep"] is not null)
            {
                MySweep = Tools.ToInt(N["sweep"].Value);
            }

            if (N["opacity"] is not null)
            {
                MyOpacity = Tools.ToDouble(N["opacity"].Value);
            }

            if (N["x"] is not null)
            {
                MyX = Tools.ToDouble(N["x"].Value);
            }

            if (N["y"] is not null)
            {
                MyY = Tools.ToDouble(N["y"].Value);
            }

            if (N["width"] is not null)
            {
                MyWidth = Tools.ToDouble(N["width"].Value);
            }

            if (N["height"] is not null)
            {
                MyHeight = Tools.ToDouble(N["height"].Value);
            }


            // Each flag goes through Convert.ToBoolean, which throws FormatException on anything
            // but "true"/"false", stopping construction.
            if (N["flash"] is not null)
            {
                MyFlash = Convert.ToBoolean(N["flash"].Value);
            }


            if (N["selected"] is not null)
            {
                MySelected = Convert.ToBoolean(N["selected"].Value);
            }

            if (N["alsoselected"] is not null)
            {
                MyAlsoSelected = Convert.ToBoolean(N["alsoselected"].Value);
            }

            if (N["flipvertical"] is not null)
            {
                MyFlipVertical = Convert.ToBoolean(N["flipvertical"].Value);
            }

            if (N["text"] is not null)
            {
                MyText = N["text"].Value;
            }

            if (N["src"] is not null)
            {
                MySrc = N["src"].Value;
            }

            if (N["bordertype"] is not null)
            {
                // Border type is lowercased, so "Solid" and "solid" end up the same, unlike Type,
                // which keeps its case.
                MyBorderType = N["bordertype"].Value.ToLower();
            }


            // Colors
            if (N["color"] is not null)
            {
                // Colors are read after the type, so the default fill chosen for the type is what
                // is passed to Tools.ToColor as its second argument.
                MyColor = Tools.ToColor(N["color"].Value, MyColor);
            }

            if (N["bordercolor"] is not null)
            {
                MyBorderColor = Tools.ToColor(N["bordercolor"].Value, MyBorderColor);
            }
            

            // Add lines
            for (XmlNode X = N.FirstChild; X is not null; X = X.NextSibling)
            {
                // Lines keep their document order; other children are ignored.
                if (X.Name == "Line")
                {
                    MyItems.Add(new HelpLine(X));
                }
            }
        }

        public int Count => MyItems.Count;

        /// <summary>
        /// Uses the List indexer, so an index outside 0 to Count - 1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public HelpLine this[int Index] => MyItems[Index];

        public string Src => MySrc;

        public int Rotate => MyRotate;
        
        public int Start => MyStart;

        public int Sweep => MySweep;

        public double Opacity => MyOpacity;

        public double X => MyX;

        public double Y => MyY;

        public double Width => MyWidth;

        public double Height => MyHeight;

        public bool Selected => MySelected;

        public bool AlsoSelected => MyAlsoSelected;

        public bool Flash => MyFlash;

        public bool FlipVertical => MyFlipVertical;

        public string Text => MyText;

        public string Type => MyType;

        public string BorderType => MyBorderType;

        public HCColor Color => MyColor;

        public HCColor BorderColor => MyBorderColor;

        public HCColor ForeColor => MyForeColor;
    }
}
