/*
 * Supplies the won currency glyph as six closed parts. A caller reads Count and then asks Vectors
 * for indices 0 through Count - 1. Each call builds a new list that opens with a VMove, continues
 * with VLine and VCurve steps and ends with a VClose. The first two arguments of every step stay
 * within 0 to 100. The parts reuse the row values 39.3, 46.4 and 53.6, so they line up only while
 * those numbers agree.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class WonSymbol : AVSymbol {
        public override SymbolCategories Category { get { return SymbolCategories.CurrencyIcons; } }

        public override Symbols Name { get { return Symbols.Won; } }

        /// <summary>
        /// Picks one part by switching on Index. An Index outside 0 to 5, including a negative one,
        /// matches no case and returns an empty list rather than throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> Elements = new List<IVElement>();

            switch (Index) {
                // Part 0 is a tapered shape. Its base runs along y 53.6 from x 24.3 to 33.2, which
                // is 8.9 wide, and it narrows to a tip near (28.6, 70.3). The four VCurve steps at
                // the end stay within 0.3 of that tip before the path closes.
                case 0: {
                        Elements.Add(new VMove(28.7, 70.3));
                        Elements.Add(new VLine(33.2, 53.6));
                        Elements.Add(new VLine(24.3, 53.6));
                        Elements.Add(new VLine(28.5, 70.3));
                        Elements.Add(new VCurve(28.6, 70.5, -10, 20));
                        Elements.Add(new VCurve(28.6, 70.6, 10, -20));
                        Elements.Add(new VCurve(28.7, 70.5, -22, 4));
                        Elements.Add(new VCurve(28.7, 70.3, 22, -4));
                        Elements.Add(new VClose());
                        break;
                    }
                // Part 1 is a four-sided band between rows 39.3 and 46.4. It is 16.3 wide at y
                // 39.3 (20.8 to 37.1) and 12.6 wide at y 46.4 (22.6 to 35.2).
                case 1: {
                        Elements.Add(new VMove(35.2, 46.4));
                        Elements.Add(new VLine(37.1, 39.3));
                        Elements.Add(new VLine(20.8, 39.3));
                        Elements.Add(new VLine(22.6, 46.4));
                        Elements.Add(new VLine(35.2, 46.4));
                        Elements.Add(new VClose());
                        break;
                    }
                // Part 2 is a quadrilateral on the same two rows. It is 7.7 wide at y 46.4 (45.9
                // to 53.6) and 3.9 wide at y 39.3, with its middle near x 49.75.
                case 2: {
                        Elements.Add(new VMove(45.9, 46.4));
                        Elements.Add(new VLine(53.6, 46.4));
                        Elements.Add(new VLine(51.7, 39.3));
                        Elements.Add(new VLine(47.8, 39.3));
                        Elements.Add(new VClose());
                        break;
                    }
                // Parts 3 and 4 roughly mirror parts 0 and 1 about x 49.8. For example, 28.7 +
                // 70.9 = 99.6 and 37.1 + 62.4 = 99.5. Moving a point on one side needs the
                // matching change on the other side to keep the glyph balanced.
                case 3: {
                        Elements.Add(new VMove(70.9, 70.3));
                        Elements.Add(new VLine(75.3, 53.6));
                        Elements.Add(new VLine(66.2, 53.6));
                        Elements.Add(new VLine(70.8, 70.3));
                        Elements.Add(new VCurve(70.8, 70.5, -22, -4));
                        Elements.Add(new VCurve(70.9, 70.6, 15.5, -13.8));
                        Elements.Add(new VCurve(70.9, 70.5, -17.6, 5.4));
                        Elements.Add(new VCurve(70.9, 70.3, 17.6, -5.4));
                        Elements.Add(new VClose());
                        break;
                    }
                case 4: {
                        Elements.Add(new VMove(77.1, 46.4));
                        Elements.Add(new VLine(79, 39.3));
                        Elements.Add(new VLine(62.4, 39.3));
                        Elements.Add(new VLine(64.3, 46.4));
                        Elements.Add(new VLine(77.1, 46.4));
                        Elements.Add(new VClose());
                        break;
                    }
                // Part 5 is the outer outline. It starts at (100, 48.2) and reaches both x 0 and x
                // 100, so it sets the bounds that parts 0 to 4 sit within. Its horizontal runs at
                // y 32.1, 39.3, 46.4 and 53.6 share the rows used by the smaller parts.
                case 5: {
                        Elements.Add(new VMove(100, 48.2));
                        Elements.Add(new VLine(100, 51.8));
                        Elements.Add(new VCurve(99.5, 53.1, 2.8, 20.7));
                        Elements.Add(new VCurve(98.2, 53.6, -2.8, 20.7));
                        Elements.Add(new VLine(86.3, 53.6));
                        Elements.Add(new VLine(77.2, 87.9));
                        Elements.Add(new VCurve(75.4, 89.3, 1.6, 37.5));
                        Elements.Add(new VLine(66.6, 89.3));
                        Elements.Add(new VCurve(64.8, 87.9, -1.6, 37.5));
                        Elements.Add(new VLine(55.6, 53.6));
                        Elements.Add(new VLine(43.9, 53.6));
                        Elements.Add(new VLine(34.6, 87.9));
                        Elements.Add(new VCurve(32.9, 89.3, 1.6, 37.5));
                        Elements.Add(new VLine(24, 89.3));
                        Elements.Add(new VCurve(22.9, 88.9, 0, 17.9));
                        Elements.Add(new VCurve(22.3, 87.9, 2.2, 17.8));
                        Elements.Add(new VLine(13.4, 53.6));
                        Elements.Add(new VLine(1.8, 53.6));
                        Elements.Add(new VCurve(0.5, 53.1, 2.8, 20.7));
                        Elements.Add(new VCurve(0, 51.8, -2.8, 20.7));
                        Elements.Add(new VLine(0, 48.2));
                        Elements.Add(new VCurve(0.5, 46.9, 2.8, 20.7));
                        Elements.Add(new VCurve(1.8, 46.4, -2.8, 20.7));
                        // This run and the one from (90.1, 39.3) to (88.2, 46.4) are left and
                        // right counterparts: 11.6 + 88.2 = 99.8 and 9.7 + 90.1 = 99.8.
                        Elements.Add(new VLine(11.6, 46.4));
                        Elements.Add(new VLine(9.7, 39.3));
                        Elements.Add(new VLine(1.8, 39.3));
                        Elements.Add(new VCurve(0.5, 38.8, 2.8, 20.7));
                        Elements.Add(new VCurve(0, 37.5, -2.8, 20.7));
                        Elements.Add(new VLine(0, 33.9));
                        Elements.Add(new VCurve(0.5, 32.6, 2.8, 20.7));
                        Elements.Add(new VCurve(1.8, 32.1, -2.8, 20.7));
                        Elements.Add(new VLine(7.9, 32.1));
                        // From (7.9, 32.1) the outline reaches y 10.7 three times before it turns
                        // down the right side: on the left (x 2.9 to 14), in the middle (x 44.5 to
                        // 55) and on the right (x 86 to 97.1).
                        Elements.Add(new VLine(2.9, 12.9));
                        Elements.Add(new VCurve(3.2, 11.4, -1.2, 26.6));
                        Elements.Add(new VCurve(4.6, 10.7, -0.7, 23.4));
                        Elements.Add(new VLine(12.3, 10.7));
                        Elements.Add(new VCurve(14, 12.1, 2.4, 40.6));
                        Elements.Add(new VLine(19, 32.1));
                        Elements.Add(new VLine(39.1, 32.1));
                        Elements.Add(new VLine(44.5, 12.1));
                        Elements.Add(new VCurve(46.2, 10.7, 1.6, 37.5));
                        Elements.Add(new VLine(53.2, 10.7));
                        Elements.Add(new VCurve(55, 12.1, -1.6, 37.5));
                        Elements.Add(new VLine(60.4, 32.1));
                        Elements.Add(new VLine(80.8, 32.1));
                        Elements.Add(new VLine(86, 12.1));
                        Elements.Add(new VCurve(87.7, 10.7, -2.4, 40.6));
                        Elements.Add(new VLine(95.4, 10.7));
                        Elements.Add(new VCurve(96.8, 11.4, 0.7, 23.4));
                        Elements.Add(new VCurve(97.1, 12.9, 1.2, 26.6));
                        Elements.Add(new VLine(92, 32.1));
                        Elements.Add(new VLine(98.2, 32.1));
                        Elements.Add(new VCurve(99.5, 32.6, 2.8, 20.7));
                        Elements.Add(new VCurve(100, 33.9, -2.8, 20.7));
                        Elements.Add(new VLine(100, 37.5));
                        Elements.Add(new VCurve(99.5, 38.8, 2.8, 20.7));
                        Elements.Add(new VCurve(98.2, 39.3, -2.8, 20.7));
                        Elements.Add(new VLine(90.1, 39.3));
                        Elements.Add(new VLine(88.2, 46.4));
                        Elements.Add(new VLine(98.2, 46.4));
                        Elements.Add(new VCurve(99.5, 46.9, 2.8, 20.7));
                        Elements.Add(new VCurve(100, 48.2, -2.8, 20.7));
                        Elements.Add(new VClose());
                        break;
                    }
            }

            // The list is created anew on each call, so a caller can change it without affecting
            // later calls.
            return Elements;
        }

        /// <summary>
        /// Equals the number of switch cases, 0 to 5. Adding or removing a part means changing
        /// both.
        /// </summary>
        public override int Count { get { return 6; } }
    }
}
