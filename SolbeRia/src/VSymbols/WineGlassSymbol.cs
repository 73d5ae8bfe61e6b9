/*
 * Supplies a single-figure food symbol: Vectors returns one closed outline for Index 0 and an
 * empty list otherwise, and Count reports 1. The outline is left-right symmetric about x = 50.0;
 * every vertex (x, y) has a partner at (100 − x, y). It consists of a cup narrowing from the top
 * edge at y 0.0, a stem 15.4 wide (x 42.3–57.7), and a rounded base bar from y 92.3 to 100.0
 * spanning x 19.2–80.8.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class WineGlassSymbol : AVSymbol
    {
        public override Symbols Name => Symbols.WineGlass;
        public override SymbolCategories Category => SymbolCategories.FoodIcons;
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> vectorList = new List<IVElement>();
            // Only index 0 draws, so a single if serves in place of a switch.
            if (Index == 0)
            {
                // The path starts at the right rim corner, goes down the right side of the cup and
                // stem, around the base, and up the left side.
                vectorList.Add(new VMove(98.3, 3.5));
                vectorList.Add(new VCurve(95.7, 8.2, -15.6, 19.0));
                // The diagonal from (95.7, 8.2) to (57.7, 46.2) drops 38 in x and 38 in y, giving
                // a 45-degree side. The left side mirrors it from (4.3, 8.2) to (42.3, 46.2).
                vectorList.Add(new VLine(57.7, 46.2));
                vectorList.Add(new VLine(57.7, 92.3));
                vectorList.Add(new VLine(76.9, 92.3));
                // Four curves round the right end of the base bar, from (76.9, 92.3) through
                // (80.8, 96.2) to (76.9, 100.0). The left end repeats this mirrored.
                vectorList.Add(new VCurve(79.6, 93.4, -1.0, 20.7));
                vectorList.Add(new VCurve(80.8, 96.2, 1.0, 20.7));
                vectorList.Add(new VCurve(79.6, 98.9, -1.0, 20.7));
                vectorList.Add(new VCurve(76.9, 100.0, 1.0, 20.7));
                vectorList.Add(new VLine(23.1, 100.0));
                vectorList.Add(new VCurve(20.4, 98.9, -1.0, 20.7));
                vectorList.Add(new VCurve(19.2, 96.2, 1.0, 20.7));
                vectorList.Add(new VCurve(20.4, 93.4, -1.0, 20.7));
                vectorList.Add(new VCurve(23.1, 92.3, 1.0, 20.7));
                vectorList.Add(new VLine(42.3, 92.3));
                vectorList.Add(new VLine(42.3, 46.2));
                vectorList.Add(new VLine(4.3, 8.2));
                vectorList.Add(new VCurve(1.7, 3.5, 15.6, 19.0));
                vectorList.Add(new VCurve(2.8, 1.3, 0.7, 25.0));
                vectorList.Add(new VCurve(5.1, 0.2, 2.6, 11.3));
                vectorList.Add(new VCurve(7.7, 0.0, -3.0, 4.9));
                // This is the straight top edge of the cup at y 0.0, from x 7.7 to 92.3. The
                // curves on either side round its corners.
                vectorList.Add(new VLine(92.3, 0.0));
                vectorList.Add(new VCurve(94.9, 0.2, 3.0, 4.9));
                vectorList.Add(new VCurve(97.2, 1.3, -2.6, 11.3));
                vectorList.Add(new VCurve(98.3, 3.5, -0.7, 25.0));
                vectorList.Add(new VClose());
            }
            // Empty unless Index is 0.
            return vectorList;
        }
        /// <summary>
        /// One figure, so 0 is the only index that draws anything.
        /// </summary>
        public override int Count => 1;
    }
}
