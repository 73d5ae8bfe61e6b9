/*
 * Supplies a three-part icon. Vectors returns a new list of path elements for index 0, 1 or 2, and
 * Count reports that range. Any other index returns an empty list. Parts 1 and 2 list the same
 * elements as parts 4 and 5 of FlagCheckeredSymbol. Part 0 covers in one region the span that
 * FlagCheckeredSymbol splits into four cells. Each path starts with a VMove and ends with a VClose
 * back at its start.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class FlagOSymbol : AVSymbol {
        public override SymbolCategories Category {
            get {
                return SymbolCategories.MapIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.FlagO;
            }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> V = new List<IVElement>();

            switch (Index) {
                // One region from x 22.2 to 92.6, with its top edge through (45.5, 20.4) and its
                // bottom edge through (47.3, 55.8). It sits inside part 2's outline (x 14.8 to
                // 100). That leaves a margin of 7.4 on each side: 22.2 - 14.8 on the left and 100
                // - 92.6 on the right.
                case 0:
                    V.Add(new VMove(92.6, 58.6));
                    V.Add(new VLine(92.6, 23.0));
                    V.Add(new VCurve(74.9, 28.2, 8.9, 12.2));
                    V.Add(new VCurve(66.5, 26.4, 3.9, 11.9));
                    V.Add(new VCurve(55.8, 22.0, 5.8, -3.4));
                    V.Add(new VCurve(45.5, 20.4, -1.6, -8.0));
                    V.Add(new VCurve(22.2, 27.7, -11.0, -12.3));
                    V.Add(new VLine(22.2, 62.4));
                    V.Add(new VCurve(47.3, 55.8, 9.4, 10.6));
                    V.Add(new VCurve(53.3, 56.3, 2.9, 3.8));
                    V.Add(new VCurve(58.9, 57.8, -1.9, 5.1));
                    V.Add(new VCurve(63.4, 59.6, 13.6, 1.6));
                    V.Add(new VCurve(68.2, 61.9, -17.0, 0.7));
                    V.Add(new VLine(69.8, 62.7));
                    V.Add(new VCurve(75.6, 63.9, -3.9, -11.7));
                    V.Add(new VCurve(92.6, 58.6, -12.7, -11.7));
                    V.Add(new VClose());
                    break;
                // A narrow upright shape. The shaft runs from x 3.7 to 11.1 between y 19.3 and
                // 94.4, so it is 7.4 wide. The rounded head above it passes through (0.0, 13.0),
                // (7.4, 5.6) and (14.8, 13.0), which makes the head 14.8 wide.
                case 1:
                    V.Add(new VMove(14.8, 13.0));
                    V.Add(new VCurve(13.8, 16.7, 0.9, 13.9));
                    V.Add(new VCurve(11.1, 19.3, 0.2, 12.7));
                    V.Add(new VLine(11.1, 92.6));
                    V.Add(new VCurve(10.6, 93.9, 2.8, 20.7));
                    V.Add(new VCurve(9.3, 94.4, -2.8, 20.7));
                    V.Add(new VLine(5.6, 94.4));
                    V.Add(new VCurve(4.2, 93.9, 2.8, 20.7));
                    V.Add(new VCurve(3.7, 92.6, -2.8, 20.7));
                    V.Add(new VLine(3.7, 19.3));
                    V.Add(new VCurve(1.0, 16.7, -0.2, 12.7));
                    V.Add(new VCurve(0.0, 13.0, -0.9, 13.9));
                    V.Add(new VCurve(2.2, 7.7, 0.0, 20.7));
                    V.Add(new VCurve(7.4, 5.6, 0.0, 20.7));
                    V.Add(new VCurve(12.6, 7.7, 0.0, 20.7));
                    V.Add(new VCurve(14.8, 13.0, 0.0, 20.7));
                    V.Add(new VClose());
                    break;
                // The outer outline, from x 14.8 to 100 and y 13.0 to 72.2. Its left side is a
                // straight line at x 14.8 from y 25.6 to 68.5, the same x as the right edge of
                // part 1's head.
                case 2:
                    V.Add(new VMove(100.0, 16.7));
                    V.Add(new VLine(100.0, 60.8));
                    V.Add(new VCurve(98.0, 64.1, -0.3, 30.5));
                    V.Add(new VCurve(97.0, 64.6, 8.1, -1.4));
                    V.Add(new VCurve(75.6, 71.4, 12.8, 11.7));
                    V.Add(new VCurve(66.5, 69.3, 3.1, 11.8));
                    V.Add(new VLine(64.9, 68.5));
                    V.Add(new VCurve(59.1, 65.7, 15.4, -1.6));
                    V.Add(new VCurve(53.9, 64.1, -10.3, -3.8));
                    V.Add(new VCurve(47.3, 63.3, -0.1, -6.2));
                    V.Add(new VCurve(33.7, 65.8, -8.1, -7.8));
                    V.Add(new VCurve(20.4, 71.7, 5.9, -5.7));
                    V.Add(new VCurve(18.5, 72.2, -0.8, 13.8));
                    V.Add(new VCurve(16.7, 71.8, -2.9, 11.8));
                    V.Add(new VCurve(14.8, 68.5, 0.2, 28.5));
                    V.Add(new VLine(14.8, 25.6));
                    V.Add(new VCurve(16.6, 22.4, -1.7, 27.2));
                    V.Add(new VCurve(21.2, 19.9, -4.3, 2.0));
                    V.Add(new VCurve(27.7, 16.9, -11.3, 1.2));
                    V.Add(new VCurve(36.6, 14.1, -2.3, 4.5));
                    V.Add(new VCurve(45.5, 13.0, 3.6, 5.7));
                    V.Add(new VCurve(57.6, 14.8, 2.4, 7.8));
                    V.Add(new VCurve(69.7, 19.7, -5.1, 3.6));
                    V.Add(new VCurve(74.9, 20.8, -4.8, -11.7));
                    V.Add(new VCurve(92.8, 14.4, -15.2, -12.6));
                    V.Add(new VCurve(94.6, 13.4, 20.9, -0.2));
                    V.Add(new VCurve(98.2, 13.5, -0.9, 27.4));
                    V.Add(new VCurve(100.0, 16.7, 1.7, 27.2));
                    V.Add(new VClose());
                    break;
            }

            return V;
        }
        /// <summary>
        /// This value must match the switch in Vectors. Here it is 3, so a caller gets parts 0 to 2
        /// and nothing beyond them.
        /// </summary>
        public override int Count {
            get {
                return 3;
            }
        }
    }
}
