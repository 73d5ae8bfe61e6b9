/*
 * Supplies the wrench glyph as three closed parts. Vectors builds a new list for indices 0 to 2
 * and returns an empty list for any other index. Part 2 is the head in the upper right, and part 1
 * is the diagonal handle running to the lower left. Part 0 is a small round piece placed on that
 * handle, so the parts overlap rather than sit apart.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class WrenchSymbol : AVSymbol {
        public override SymbolCategories Category { get { return SymbolCategories.MiscIcons; } }

        public override Symbols Name { get { return Symbols.Wrench; } }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> Elements = new List<IVElement>();

            switch (Index) {
                // Part 0 uses eight curves around (18.3, 81.8), reaching 3.9 either way on both
                // axes. The centre gives x + y = 100.1, which lies between the 82.6 and 117.6 of
                // the handle's two edges in part 1, so the piece falls inside the handle.
                case 0: {
                        Elements.Add(new VMove(22.2, 81.8));
                        Elements.Add(new VCurve(21, 79.1, -1, -20.7));
                        Elements.Add(new VCurve(18.3, 77.9, 1, -20.7));
                        Elements.Add(new VCurve(15.5, 79.1, -1, -20.7));
                        Elements.Add(new VCurve(14.4, 81.8, 1, -20.7));
                        Elements.Add(new VCurve(15.5, 84.5, -1, -20.7));
                        Elements.Add(new VCurve(18.3, 85.7, 1, -20.7));
                        Elements.Add(new VCurve(21, 84.5, -1, -20.7));
                        Elements.Add(new VCurve(22.2, 81.8, 1, -20.7));
                        Elements.Add(new VClose());
                        break;
                    }
                // Part 1 is the handle. Along its two long edges x + y stays near 117.6, from
                // (61.4, 56.2) to (19.8, 97.7), and near 82.6, from (2.4, 80.2) to (43.8, 38.7). A
                // rounded end reaches (14.4, 100) and (0.1, 85.7).
                case 1: {
                        Elements.Add(new VMove(61.4, 56.2));
                        Elements.Add(new VLine(19.8, 97.7));
                        Elements.Add(new VCurve(14.4, 100, -0.4, 20.7));
                        Elements.Add(new VCurve(8.8, 97.7, -1, 19.9));
                        Elements.Add(new VLine(2.4, 91.2));
                        Elements.Add(new VCurve(0.1, 85.7, -0.9, 21.5));
                        Elements.Add(new VCurve(2.4, 80.2, -0.4, 20.7));
                        Elements.Add(new VLine(43.8, 38.7));
                        Elements.Add(new VCurve(50.8, 49.3, -0.3, -10.3));
                        Elements.Add(new VCurve(61.4, 56.2, 0.3, -10.3));
                        Elements.Add(new VClose());
                        break;
                    }
                // Part 2 is the head. It spans x 45.5 to 99.9 and y 0 to 54.5. Its opening is cut
                // in along (86.7, 7.2), (68.9, 17.5), (68.9, 31.2) and (80.6, 37.7).
                case 2: {
                        Elements.Add(new VMove(99.9, 29.8));
                        Elements.Add(new VCurve(98.5, 36.2, -14.9, 7.6));
                        Elements.Add(new VCurve(88.5, 49.5, -0.4, 15.9));
                        Elements.Add(new VCurve(72.8, 54.5, 0.6, 16));
                        Elements.Add(new VCurve(53.5, 46.5, -0.2, 20.7));
                        Elements.Add(new VCurve(45.5, 27.3, 0.2, 20.7));
                        Elements.Add(new VCurve(53.5, 8, -0.2, 20.7));
                        Elements.Add(new VCurve(72.8, 0, 0.2, 20.7));
                        Elements.Add(new VCurve(80.2, 1, -3.1, 6.4));
                        Elements.Add(new VCurve(86.7, 3.8, 5.4, 8.6));
                        Elements.Add(new VCurve(87.7, 5.5, 4.2, 26.2));
                        Elements.Add(new VCurve(86.7, 7.2, -4.2, 26.2));
                        Elements.Add(new VLine(68.9, 17.5));
                        Elements.Add(new VLine(68.9, 31.2));
                        Elements.Add(new VLine(80.6, 37.7));
                        Elements.Add(new VCurve(85.5, 34.7, -43.7, -0.1));
                        Elements.Add(new VCurve(93.7, 29.8, 5, 0.7));
                        Elements.Add(new VCurve(98, 27.6, 39.8, 5.1));
                        Elements.Add(new VCurve(99.4, 28.2, 4, 23));
                        Elements.Add(new VCurve(99.9, 29.8, -3.8, 18.3));
                        Elements.Add(new VClose());
                        break;
                    }
            }

            return Elements;
        }

        /// <summary>
        /// Matches the three switch cases, 0 to 2.
        /// </summary>
        public override int Count { get { return 3; } }
    }
}
