/*
 * Supplies three closed outlines for a map icon. Vectors selects one by index, and Count reports
 * three. Index 0 is a frame spanning the full 0 to 100 width, index 1 is a round loop, and index 2
 * is a block with one rounded corner. Each call returns a new list, and any other index returns an
 * empty one.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class HotelSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.MapIcons; }
        }
        public override Symbols Name
        {
            get { return Symbols.Hotel; }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> V = new List<IVElement>();
            switch (Index)
            {
                // Index 0 has a post 12.5 wide running from 18.8 to 81.3 and a band from 56.3 to
                // 68.8 that reaches across to 100. Two legs on either side end at 81.3.
                case 0:
                    {
                        V.Add(new VMove(12.5, 56.3));
                        V.Add(new VLine(96.9, 56.3));
                        V.Add(new VCurve(99.1, 57.2, -1, 20.7));
                        V.Add(new VCurve(100, 59.4, 1, 20.7));
                        V.Add(new VLine(100, 81.3));
                        V.Add(new VLine(87.5, 81.3));
                        V.Add(new VLine(87.5, 68.8));
                        V.Add(new VLine(12.5, 68.8));
                        V.Add(new VLine(12.5, 81.3));
                        V.Add(new VLine(0, 81.3));
                        V.Add(new VLine(0, 21.9));
                        V.Add(new VCurve(0.9, 19.7, -1, 20.7));
                        V.Add(new VCurve(3.1, 18.8, 1, 20.7));
                        V.Add(new VLine(9.4, 18.8));
                        V.Add(new VCurve(11.6, 19.7, -1, 20.7));
                        V.Add(new VCurve(12.5, 21.9, 1, 20.7));
                        V.Add(new VLine(12.5, 56.3));
                        V.Add(new VClose());
                        break;
                    }
                case 1:
                    {
                        // Index 1 is a loop of eight curves around (28.1, 40.6). Each of its four
                        // extreme points lies 12.5 from that center, for example 40.6 - 28.1 on
                        // the first coordinate and 53.1 - 40.6 on the second.
                        V.Add(new VMove(40.6, 40.6));
                        V.Add(new VCurve(37, 31.8, 0, -20.7));
                        V.Add(new VCurve(28.1, 28.1, 0, -20.7));
                        V.Add(new VCurve(19.3, 31.8, 0, -20.7));
                        V.Add(new VCurve(15.6, 40.6, 0, -20.7));
                        V.Add(new VCurve(19.3, 49.5, 0, -20.7));
                        V.Add(new VCurve(28.1, 53.1, 0, -20.7));
                        V.Add(new VCurve(37, 49.5, 0, -20.7));
                        V.Add(new VCurve(40.6, 40.6, 0, -20.7));
                        V.Add(new VClose());
                        break;
                    }
                case 2:
                    {
                        // Index 2 spans 43.8 to 100 by 31.3 to 53.1. Its 53.1 edge stops 3.2 short
                        // of the band of index 0 at 56.3, so the two shapes do not touch.
                        V.Add(new VMove(100, 53.1));
                        V.Add(new VLine(100, 50));
                        V.Add(new VCurve(94.5, 36.7, 0, -20.7));
                        V.Add(new VCurve(81.3, 31.3, 0, -20.7));
                        V.Add(new VLine(46.9, 31.3));
                        V.Add(new VCurve(44.7, 32.2, -1, -20.7));
                        V.Add(new VCurve(43.8, 34.4, 1, -20.7));
                        V.Add(new VLine(43.8, 53.1));
                        V.Add(new VLine(100, 53.1));
                        V.Add(new VClose());
                        break;
                    }
            }
            return V;
        }

        /// <summary>
        /// Equals the three cases in Vectors; an index equal to it or above returns an empty list.
        /// </summary>
        public override int Count
        {
            get { return 3; }
        }

    }
}
