/*
 * Reads one point of a line from a "Line" node. x and y default to 50.0, adjust to 0, and selected
 * and start to false when their attributes are absent. HelpObject collects these as its Line
 * children.
 */
using System;
using SolbeRia;
using SolbeRia.Xml;

namespace QuataRex.DocHelp
{
    internal class HelpLine
    {
        private readonly double MyAdjust;
        private readonly bool MySelected;
        private readonly bool MyStart;
        private readonly double MyX = 50.0;
        private readonly double MyY = 50.0;

        public HelpLine(XmlNode N)
        {
            if (N["x"] is not null)
            {
                MyX = Tools.ToDouble(N["x"].Value);
            }

            if (N["y"] is not null)
            {
                MyY = Tools.ToDouble(N["y"].Value);
            }

            if (N["adjust"] is not null)
            {
                MyAdjust = Tools.ToDouble(N["adjust"].Value);
            }

            // Convert.ToBoolean accepts only "true"/"false" in any case; other text throws
            // FormatException and the line is not built.
            if (N["selected"] is not null)
            {
                MySelected = Convert.ToBoolean(N["selected"].Value);
            }

            if (N["start"] is not null)
            {
                MyStart = Convert.ToBoolean(N["start"].Value);
            }
        }

        public double X => MyX;
        public double Y => MyY;
        public bool Selected => MySelected;
        public bool Start => MyStart;
        public double Adjust => MyAdjust;
    }
}
