/*
 * Supplies a jigsaw piece as one closed vector path on a 0–100 grid. Vectors returns a new list
 * from a VMove to a VClose for index 0, and an empty list for any other index, in line with Count
 * being 1. The outline is a body spanning about x 0 to 69 and y 33.5 to 95. It has a tab on two
 * sides and a matching notch on a third, while the edge at x 0 stays straight.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class PuzzlePieceSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.MiscIcons; } }

        public override Symbols Name { get { return Symbols.PuzzlePiece; } }
  
        /// <summary>
        /// The outline is built in a single pass around the piece. It starts at the tab on the x≈69
        /// side, then follows the y≈95 edge with its notch, the straight x=0 edge, and the y≈33.5
        /// edge with its tab. It finishes along the x≈69 side back to the start.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> lst = new List<IVElement>();
            switch (Index)
            {
                // Starts at the outer tip of the tab, which reaches x 100 between about y 56.6 and
                // 80.1 before returning to the body at 69.3,95.
                case 0:
                lst.Add(new VMove(100,68.7));
                lst.Add(new VCurve(97.3,76.9,4.0999999999999 ,17.8));
                lst.Add(new VCurve(89.9,80.1,-3.69999999999999 ,23.5));
                lst.Add(new VCurve(85.2,79.1,0.300000000000011 ,11.4));
                lst.Add(new VCurve(81.7,76.8,7.2 ,7.20000000000005));
                lst.Add(new VCurve(78.3,74.5,-5.79999999999999 ,-6.5));
                lst.Add(new VCurve(74,73.4,0.900000000000006 ,-12.1));
                lst.Add(new VCurve(67.4,80.9,-6 ,-49.6));
                lst.Add(new VCurve(68.4,87.8,-16.7 ,-4.59999999999997));
                lst.Add(new VCurve(69.3,94.7,16.8 ,5.20000000000005));
                lst.Add(new VLine(69.3,95));
                // Edge at y≈95 running toward x 0. The notch between x 23.1 and 46.6 cuts into the
                // body as far as y 64.3.
                lst.Add(new VCurve(67.3,95.1,16.6 ,-2));
                lst.Add(new VCurve(61.4,95.8,-15.2 ,-1));
                lst.Add(new VCurve(54.5,96.6,5.09999999999999 ,0.900000000000006));
                lst.Add(new VCurve(48.6,96.9,3.2 ,2.39999999999995));
                lst.Add(new VCurve(42.4,95.3,5.5 ,14.3));
                lst.Add(new VCurve(39.9,90.3,-4.5 ,27.4));
                lst.Add(new VCurve(41,86,-0.900000000000006 ,12.1));
                lst.Add(new VCurve(43.2,82.6,5.79999999999999 ,6.5));
                lst.Add(new VCurve(45.5,79.1,-7.2 ,-7.20000000000005));
                lst.Add(new VCurve(46.6,74.4,-0.300000000000011 ,-11.4));
                lst.Add(new VCurve(43.3,67,3.7 ,-23.5));
                lst.Add(new VCurve(35.2,64.3,-4.09999999999999 ,-17.8));
                lst.Add(new VCurve(26.6,67,3.3 ,-17));
                lst.Add(new VCurve(23.1,74.7,-3 ,-24.5));
                lst.Add(new VCurve(24,79.7,0.200000000000003 ,-9.09999999999997));
                lst.Add(new VCurve(26,83.6,8.4 ,-7.09999999999997));
                lst.Add(new VCurve(28,86.7,-1.2 ,4.09999999999997));
                lst.Add(new VCurve(28.9,89.8,10 ,11.9));
                lst.Add(new VCurve(26.1,95.1,-10.1 ,20.6));
                lst.Add(new VCurve(19.1,97.2,-12.8 ,18.8));
                lst.Add(new VCurve(4.4,95.8,-11.6 ,3.80000000000001));
                lst.Add(new VCurve(2.7,95.6,-16.9 ,-2.5));
                lst.Add(new VCurve(1.09999999999999,95.3,16.9 ,2.5));
                lst.Add(new VLine(0.299999999999997,95.2));
                lst.Add(new VCurve(0.100000000000001,95.1,-20 ,9.99999999999994));
                lst.Add(new VCurve(0,95.1,29.9999999999999 ,40));
                // Straight edge at x 0 from y 95.1 to 33.5, the only side with neither a tab nor a
                // notch.
                lst.Add(new VLine(0,33.5));
                // Edge at y≈33.5, with a tab reaching out to y 2.8 over the same x range (23.1 to
                // 46.6) as the notch. The notch is this tab shifted by 61.5 in y: 26.6,5.5 maps to
                // 26.6,67 and 46.6,12.9 maps to 46.6,74.4. That is why one piece's tab fits a
                // neighbour's notch, so editing one outline means editing the other to match.
                lst.Add(new VCurve(1.09999999999999,33.7,-37.9 ,-3.29999999999997));
                lst.Add(new VCurve(3.1,34,-4.3 ,-0.599999999999999));
                lst.Add(new VCurve(4.40000000000001,34.3,35.7 ,2.3));
                lst.Add(new VCurve(19.1,35.7,11.6 ,-3.80000000000001));
                lst.Add(new VCurve(26.1,33.6,12.8 ,-18.8));
                lst.Add(new VCurve(28.9,28.2,10.1 ,-20.6));
                lst.Add(new VCurve(28,25.2,-10 ,-11.9));
                lst.Add(new VCurve(26,22,1.19999999999999 ,-4.09999999999999));
                lst.Add(new VCurve(24,18.1,-8.4 ,7.09999999999999));
                lst.Add(new VCurve(23.1,13.2,-0.2 ,9.09999999999995));
                lst.Add(new VCurve(26.6,5.5,3 ,24.5));
                lst.Add(new VCurve(35.3,2.8,-3.7 ,17));
                lst.Add(new VCurve(43.3,5.4,3.8 ,17.9));
                lst.Add(new VCurve(46.6,12.9,-3.7 ,23.5));
                lst.Add(new VCurve(45.5,17.5,0.300000000000011 ,11.4));
                lst.Add(new VCurve(43.2,21.1,7.2 ,7.20000000000005));
                lst.Add(new VCurve(41,24.5,-5.79999999999999 ,-6.5));
                lst.Add(new VCurve(39.9,28.7,0.899999999999999 ,-12.1));
                lst.Add(new VCurve(42.4,33.7,4.5 ,-27.4));
                lst.Add(new VCurve(48.6,35.3,-5.5 ,-14.3));
                lst.Add(new VCurve(59.4,34.4,-14.7 ,-2.89999999999998));
                lst.Add(new VCurve(69.2,33.4,21.3 ,1.8));
                lst.Add(new VLine(69.2,33.5));
                // Edge at x≈69 running back toward the start point. The tab leaves the body near y
                // 56.6 and rejoins it near y 80.9.
                lst.Add(new VCurve(69,34.6,-37.9 ,-3.29999999999997));
                lst.Add(new VCurve(68.7,36.6,-4.3 ,-0.599999999999999));
                lst.Add(new VCurve(68.5,37.9,35.7 ,2.3));
                lst.Add(new VCurve(67.1,52.6,11.6 ,-3.80000000000001));
                lst.Add(new VCurve(69.2,59.7,12.8 ,-18.8));
                lst.Add(new VCurve(74.5,62.4,10.1 ,-20.6));
                lst.Add(new VCurve(77.6,61.5,-10 ,-11.9));
                lst.Add(new VCurve(80.7,59.5,1.19999999999999 ,-4.09999999999999));
                lst.Add(new VCurve(84.6,57.5,-8.4 ,7.09999999999999));
                lst.Add(new VCurve(89.6,56.6,-0.200000000000003 ,9.09999999999995));
                lst.Add(new VCurve(97.3,60.2,3 ,24.5));
                lst.Add(new VCurve(100,68.7,-3.3 ,17));
                lst.Add(new VClose());
                    break;
            }
            return lst;
        }

        /// <summary>
        /// A single path, so index 0 is the only index with content.
        /// </summary>
        public override int Count { get { return 1; } }
    }
}
