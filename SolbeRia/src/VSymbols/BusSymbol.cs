/*
 * Describes a transportation icon as five closed outlines on a 100 by 100 grid, one per Vectors
 * index from 0 to 4. Two small circles sit at x 21.4 and 78.6, a slanted rounded panel and a thin
 * rounded bar lie in the upper half, and a large outer outline encloses them all. The layout is
 * nearly mirror-symmetric about x = 50, so each left coordinate pairs with roughly 100 minus it on
 * the right.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class BusSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TransportationIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Bus; }
        }

        /// <summary>
        /// Returns a new list per call, mixing VLine for straight edges with VCurve for rounded
        /// corners. Indices outside 0 to 4 match no case and return it empty.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var v = new List<IVElement>();
            
            switch (Index)
		    {
                    // A circle of radius about 7.1 centred at (21.4, 67.9): 28.6 − 21.4 = 7.2 and
                    // 21.4 − 14.3 = 7.1, with one VCurve per 45 degrees.
                    case 0:
                    v.Add(new VMove(28.6, 67.9));
                    v.Add(new VCurve(26.5, 62.8, 0, -20.7));
                    v.Add(new VCurve(21.4, 60.7, 0, -20.7));
                    v.Add(new VCurve(16.4, 62.8, 0, -20.7));
                    v.Add(new VCurve(14.3, 67.9, 0, -20.7));
                    v.Add(new VCurve(16.4, 72.9, 0, -20.7));
                    v.Add(new VCurve(21.4, 75, 0, -20.7));
                    v.Add(new VCurve(26.5, 72.9, 0, -20.7));
                    v.Add(new VCurve(28.6, 67.9, 0, -20.7));
                    v.Add(new VClose());
                    break;

                    // The same circle moved right by 57.2 to centre (78.6, 67.9). It mirrors case
                    // 0 about x = 50, since 21.4 + 78.6 = 100.
                    case 1:
                    v.Add(new VMove(85.7, 67.9));
                    v.Add(new VCurve(83.6, 62.8, 0, -20.7));
                    v.Add(new VCurve(78.6, 60.7, 0, -20.7));
                    v.Add(new VCurve(73.5, 62.8, 0, -20.7));
                    v.Add(new VCurve(71.4, 67.9, 0, -20.7));
                    v.Add(new VCurve(73.5, 72.9, 0, -20.7));
                    v.Add(new VCurve(78.6, 75, 0, -20.7));
                    v.Add(new VCurve(83.6, 72.9, 0, -20.7));
                    v.Add(new VCurve(85.7, 67.9, 0, -20.7));
                    v.Add(new VClose());
                    break;

                    // A panel spanning x 16.9 to 83.1 and y 21.4 to 50. Its sides lean inward
                    // toward the top, from 16.9 at y 45.8 to 20.9 at y 24.3, and each corner is a
                    // pair of VCurve points.
                    case 2:
                    v.Add(new VMove(83.1, 45.8));
                    v.Add(new VLine(79.1, 24.3));
                    v.Add(new VCurve(77.9, 22.2, 1, -17.3));
                    v.Add(new VCurve(75.6, 21.4, -0.3, -18));
                    v.Add(new VLine(24.4, 21.4));
                    v.Add(new VCurve(22.1, 22.2, 0.3, -18));
                    v.Add(new VCurve(20.9, 24.3, -1, -17.3));
                    v.Add(new VLine(16.9, 45.8));
                    v.Add(new VCurve(17.6, 48.7, 0.6, -22.8));
                    v.Add(new VCurve(20.4, 50, -0.2, -23.5));
                    v.Add(new VLine(79.6, 50));
                    v.Add(new VCurve(82.4, 48.7, 0.2, -23.5));
                    v.Add(new VCurve(83.1, 45.8, -0.6, -22.8));
                    v.Add(new VClose());
                    break;

                    // A thin bar from x 29.5 to 70.5 between y 8.9 and 14.3. Each half-round end
                    // is built from two VCurve points.
                    case 3:
                    v.Add(new VMove(70.5, 11.6));
                    v.Add(new VCurve(69.8, 9.7, 0.3, -20.7));
                    v.Add(new VCurve(67.9, 8.9, -0.3, -20.7));
                    v.Add(new VLine(32.1, 8.9));
                    v.Add(new VCurve(30.2, 9.7, 0.3, -20.7));
                    v.Add(new VCurve(29.5, 11.6, -0.3, -20.7));
                    v.Add(new VCurve(30.2, 13.5, 0.3, -20.7));
                    v.Add(new VCurve(32.1, 14.3, -0.3, -20.7));
                    v.Add(new VLine(67.9, 14.3));
                    v.Add(new VCurve(69.8, 13.5, 0.3, -20.7));
                    v.Add(new VCurve(70.5, 11.6, -0.3, -20.7));
                    v.Add(new VClose());
                    break;

                    // The outer outline, traced from the right side at (92.9, 52.1). The bottom
                    // edge at y 85.7 drops two tabs to y 100, centred at x 78.6 and 21.4 so that
                    // they line up under the circles of cases 1 and 0. The sides then rise into a
                    // dome that peaks at (50, 0) before closing.
                    case 4:
                    v.Add(new VMove(92.9, 52.1));
                    v.Add(new VLine(92.9, 85.7));
                    v.Add(new VLine(85.7, 85.7));
                    v.Add(new VLine(85.7, 92.9));
                    v.Add(new VCurve(83.6, 97.9, 0, 20.7));
                    v.Add(new VCurve(78.6, 100, 0, 20.7));
                    v.Add(new VCurve(73.5, 97.9, 0, 20.7));
                    v.Add(new VCurve(71.4, 92.9, 0, 20.7));
                    v.Add(new VLine(71.4, 85.7));
                    v.Add(new VLine(28.6, 85.7));
                    v.Add(new VLine(28.6, 92.9));
                    v.Add(new VCurve(26.5, 97.9, 0, 20.7));
                    v.Add(new VCurve(21.4, 100, 0, 20.7));
                    v.Add(new VCurve(16.4, 97.9, 0, 20.7));
                    v.Add(new VCurve(14.3, 92.9, 0, 20.7));
                    v.Add(new VLine(14.3, 85.7));
                    v.Add(new VLine(7.1, 85.7));
                    v.Add(new VLine(7.1, 52.1));
                    v.Add(new VCurve(8.5, 39.6, -0.4, 5.6));
                    v.Add(new VLine(14.3, 14.3));
                    v.Add(new VCurve(19.7, 6.6, -9.1, 22.5));
                    v.Add(new VCurve(32.6, 1.7, -7.9, 9.4));
                    v.Add(new VCurve(50, 0, -4.2, 5.2));
                    v.Add(new VCurve(67.4, 1.7, 4.2, 5.2));
                    v.Add(new VCurve(80.3, 6.6, 7.9, 9.4));
                    v.Add(new VCurve(85.7, 14.3, 9.1, 22.5));
                    v.Add(new VLine(91.6, 39.6));
                    v.Add(new VCurve(92.9, 52.1, -3.7, 5.5));
                    v.Add(new VClose());
                    break;
            }
            return v;
        }


        /// <summary>
        /// Matches the five case labels in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 5; }
        }
    }
}
