/*
 * Holds one SVG arc command as a list of arc segments. The list is filled either from seven
 * explicit values or from the command's token list. In the token list the first token is the
 * command letter, and its case sets Relative. Each following group of seven tokens becomes one
 * ArcPart, read in arc order: radii, rotation, the two flags, then the end point. Callers read the
 * segments back through Count and the indexer.
 */
using System;
using System.Collections.Generic;
using SolbeRia;


namespace QuataRex.SVG
{
    class SVGArcElement : ISVGElement
    {
        private bool MyRelative = false;
        private List<ArcPart> MyParts = new List<ArcPart>();

        public SVGArcElement(double NewX, double NewY, double NewRX, double NewRY, double NewRotation, bool NewLargeArc, bool NewSweep)
        {
            MyParts.Add(new ArcPart(NewX, NewY, NewRX, NewRY, NewRotation, NewLargeArc, NewSweep));
        }
        /// <summary>
        /// Values[0] must be the command letter token; an empty list or an empty first token throws
        /// before any segment is read.
        /// </summary>
        public SVGArcElement(List<string> Values)
        {
            MyRelative = Char.IsLower(Values[0][0]);
            // Only complete groups of seven are read. With 15 tokens, Count - 6 is 9, so groups
            // start at 1 and 8. With 14 tokens only the group at 1 fits, and the last six values
            // are dropped.
            for (int i = 1; i < Values.Count - 6; i += 7)
                MyParts.Add(new ArcPart(Values, i));
        }

        #region ISVGElement Members

        public bool Relative
        {
            get { return MyRelative; }
        }

        public SVGElementTypes Type
        {
            get { return SVGElementTypes.Arc; }
        }

        #endregion

        public int Count
        {
            get { return MyParts.Count; }
        }
        public ArcPart this[int Index]
        {
            get { return MyParts[Index]; }
        }
    }


    struct ArcPart
    {
        private double MyX;
        private double MyY;
        private double MyRX;
        private double MyRY;
        private bool MyLargeArc;
        private bool MySweep;
        private double MyRotation;

        public ArcPart(double NewX, double NewY, double NewRX, double NewRY, double NewRotation, bool NewLargeArc, bool NewSweep)
        {
            MyX = NewX;
            MyY = NewY;
            MyRX = NewRX;
            MyRY = NewRY;
            MyRotation = NewRotation;
            MyLargeArc = NewLargeArc;
            MySweep = NewSweep;
        }
        /// <summary>
        /// Reads seven consecutive tokens from StartIndex in arc-command order, so the end point
        /// comes last even though it is exposed first.
        /// </summary>
        public ArcPart(List<string> Values, int StartIndex)
        {
            MyRX = Tools.ToDouble(Values[StartIndex]);
            MyRY = Tools.ToDouble(Values[StartIndex + 1]);
            MyRotation = Tools.ToDouble(Values[StartIndex+2]);
            // A flag is true only when its token converts to exactly 1; any other value gives
            // false.
            MyLargeArc = Tools.ToInt(Values[StartIndex + 3]) == 1;
            MySweep = Tools.ToInt(Values[StartIndex + 4]) == 1;
            MyX = Tools.ToDouble(Values[StartIndex + 5]);
            MyY = Tools.ToDouble(Values[StartIndex + 6]);
        }

        public double X
        {
            get { return MyX; }
        }
        public double Y
        {
            get { return MyY; }
        }
        public double RX
        {
            get { return MyRX; }
        }
        public double RY
        {
            get { return MyRY; }
        }
        public double Rotation 
        {
            get { return MyRotation; }
        }
        public bool LargeArc
        {
            get { return MyLargeArc; }
        }
        public bool Sweep
        {
            get { return MySweep; }
        }
    }
}
