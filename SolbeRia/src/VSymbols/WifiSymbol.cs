/*
 * Supplies a four-figure tech symbol: a small closed shape at the base, plus three nested
 * arc-shaped bands centred on x = 50.0. Vectors builds a new element list for index 0 to 3, and
 * Count reports 4; other indices yield an empty list. Most vertices come in pairs mirrored about x
 * = 50.0, for example (91.4, 44.1) and (8.6, 44.1). An edit to one half of a figure usually needs
 * the matching edit on the other half. Each band is 13 units thick at the centre line, and a
 * 6.5-unit gap separates each figure from the next.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class WifiSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.TechIcons;
        public override Symbols Name => Symbols.Wifi;
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> vectorList = new List<IVElement>();

            switch (Index)
            {
                // Figure 0, the base shape, spans x 41.5–58.5 and y 73.1–85.5. Its top at y 73.1
                // sits 6.5 below figure 1's inner edge at the centre (66.6).
                case 0:
                    vectorList.Add(new VMove(50.0, 85.5));
                    vectorList.Add(new VCurve(45.3, 81.8, -36.8, 10.5));
                    vectorList.Add(new VCurve(41.5, 77.0, 36.7, 10.4));
                    vectorList.Add(new VCurve(44.7, 74.3, -24.7, 29.3));
                    vectorList.Add(new VCurve(50.0, 73.1, 12.1, 8.1));
                    vectorList.Add(new VCurve(55.3, 74.3, -12.1, 8.1));
                    vectorList.Add(new VCurve(58.5, 77.0, 24.7, 29.3));
                    vectorList.Add(new VCurve(54.7, 81.8, -36.7, 10.4));
                    vectorList.Add(new VCurve(50.0, 85.5, 36.8, 10.5));
                    vectorList.Add(new VClose());
                    break;
                // Figure 1 is the smallest band. Its centre thickness is 66.6 − 53.6 = 13.0, and
                // the path begins on the inner edge at the right end (63.7, 71.7).
                case 1:
                    vectorList.Add(new VMove(63.7, 71.7));
                    vectorList.Add(new VCurve(61.7, 70.4, -46.4, 2.2));
                    vectorList.Add(new VCurve(56.5, 67.9, -10.1, -5.0));
                    vectorList.Add(new VCurve(50.0, 66.6, 1.3, -9.5));
                    vectorList.Add(new VCurve(43.5, 67.9, -1.3, -9.5));
                    vectorList.Add(new VCurve(38.3, 70.4, 10.3, -5.1));
                    vectorList.Add(new VCurve(36.3, 71.7, 44.6, 3.3));
                    // These two curves round off the left end of the band, leading from the inner
                    // edge at (36.3, 71.7) toward the outer edge at (28.2, 62.0).
                    vectorList.Add(new VCurve(31.5, 67.9, -38.3, 9.4));
                    vectorList.Add(new VCurve(27.6, 63.2, 38.3, 9.5));
                    vectorList.Add(new VCurve(28.2, 62.0, -2.5, 20.7));
                    // The outer edge runs over the top through (50.0, 53.6) to the right end. The
                    // last two curves close that end the same way as the left.
                    vectorList.Add(new VCurve(38.1, 55.8, -3.6, 10.7));
                    vectorList.Add(new VCurve(50.0, 53.6, 2.3, 9.0));
                    vectorList.Add(new VCurve(61.9, 55.8, -2.3, 9.0));
                    vectorList.Add(new VCurve(71.8, 62.0, 3.6, 10.7));
                    vectorList.Add(new VCurve(72.4, 63.2, 2.5, 20.7));
                    vectorList.Add(new VCurve(68.5, 67.9, -38.3, 9.5));
                    vectorList.Add(new VCurve(63.7, 71.7, 38.3, 9.4));
                    vectorList.Add(new VClose());
                    break;
                // Figure 2 repeats the pattern one step out. Its centre points 47.1 and 34.0 give
                // a thickness of 13.1, and its inner edge sits 53.6 − 47.1 = 6.5 above figure 1's
                // outer edge.
                case 2:
                    vectorList.Add(new VMove(77.6, 57.9));
                    vectorList.Add(new VCurve(76.5, 57.5, -7.3, 14.8));
                    vectorList.Add(new VCurve(63.6, 49.6, 7.8, -6.2));
                    // Left of centre, the inner edge uses four curves where the right side uses
                    // two. Vertices here are therefore not mirror pairs, although the ends at
                    // (77.6, 57.9) and (22.4, 57.9) are.
                    vectorList.Add(new VCurve(50.0, 47.1, -4.8, -10.1));
                    vectorList.Add(new VCurve(41.3, 48.2, -1.0, -6.3));
                    vectorList.Add(new VCurve(33.7, 50.9, 5.6, -5.0));
                    vectorList.Add(new VCurve(28.0, 54.0, 4.6, -2.5));
                    vectorList.Add(new VCurve(23.9, 56.7, 11.8, -2.2));
                    vectorList.Add(new VCurve(22.4, 57.9, 45.7, 3.0));
                    vectorList.Add(new VCurve(17.7, 54.0, -38.9, 9.0));
                    vectorList.Add(new VCurve(13.8, 49.3, 38.3, 9.5));
                    vectorList.Add(new VCurve(14.4, 48.2, -4.8, 20.5));
                    vectorList.Add(new VCurve(30.7, 37.8, -2.0, 10.5));
                    vectorList.Add(new VCurve(50.0, 34.0, 1.3, 9.4));
                    vectorList.Add(new VCurve(69.3, 37.8, -1.3, 9.4));
                    vectorList.Add(new VCurve(85.6, 48.2, 2.0, 10.5));
                    vectorList.Add(new VCurve(86.2, 49.3, 4.8, 20.5));
                    vectorList.Add(new VCurve(82.3, 54.0, -38.3, 9.5));
                    vectorList.Add(new VCurve(77.6, 57.9, 38.9, 9.0));
                    vectorList.Add(new VClose());
                    break;
                // Figure 3 is the widest band, spanning x 0.0 to 100.0. Its centre thickness is
                // 27.5 − 14.5 = 13.0, with the same 6.5 gap down to figure 2's outer edge at 34.0.
                case 3:
                    vectorList.Add(new VMove(91.4, 44.1));
                    vectorList.Add(new VCurve(90.3, 43.6, -7.2, 17.5));
                    vectorList.Add(new VCurve(71.4, 31.6, 3.4, -8.2));
                    vectorList.Add(new VCurve(50.0, 27.5, -2.3, -9.9));
                    vectorList.Add(new VCurve(28.6, 31.6, 2.3, -9.9));
                    vectorList.Add(new VCurve(9.7, 43.6, -3.4, -8.2));
                    vectorList.Add(new VCurve(8.6, 44.1, 7.2, 17.5));
                    vectorList.Add(new VCurve(3.8, 40.2, -38.9, 9.0));
                    vectorList.Add(new VCurve(0.0, 35.5, 38.3, 9.5));
                    vectorList.Add(new VCurve(0.5, 34.3, -2.5, 20.7));
                    vectorList.Add(new VCurve(23.2, 19.7, -1.3, 10.3));
                    vectorList.Add(new VCurve(50.0, 14.5, 0.8, 9.5));
                    vectorList.Add(new VCurve(76.8, 19.7, -0.8, 9.5));
                    vectorList.Add(new VCurve(99.5, 34.3, 1.3, 10.3));
                    vectorList.Add(new VCurve(100.0, 35.5, 2.5, 20.7));
                    vectorList.Add(new VCurve(96.2, 40.2, -38.3, 9.5));
                    vectorList.Add(new VCurve(91.4, 44.1, 38.9, 9.0));
                    vectorList.Add(new VClose());
                    break;
            }
            // Empty for any Index outside 0–3.
            return vectorList;
        }
        /// <summary>
        /// Matches the four case labels, indexed from the base shape (0) out to the widest band
        /// (3).
        /// </summary>
        public override int Count => 4;
    }
}
