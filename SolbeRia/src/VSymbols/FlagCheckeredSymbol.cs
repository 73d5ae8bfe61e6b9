/*
 * Supplies a six-part icon. Vectors returns a new list of path elements for an index from 0 to 5,
 * and Count tells callers that range. An unmatched index returns an empty list. Parts 4 and 5 list
 * the same elements as parts 1 and 2 of FlagOSymbol. Parts 0 to 3 fill cells inside part 5's
 * outline, with cell edges at x 22.2, 44.4, 70.4 and 92.6, so neighbouring parts must keep those
 * shared edge values.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class FlagCheckeredSymbol : AVSymbol {
        public override SymbolCategories Category {
            get {
                return SymbolCategories.MapIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.FlagCheckered;
            }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> V = new List<IVElement>();

            switch (Index) {
                // The cell from x 22.2 to 44.4 between y 44.9 and 62.4. Its two long edges are
                // curves rather than straight lines.
                case 0:
                    V.Add(new VMove(44.4, 56.0));
                    V.Add(new VLine(44.4, 44.9));
                    V.Add(new VCurve(22.2, 51.7, -5.7, -9.3));
                    V.Add(new VLine(22.2, 62.4));
                    V.Add(new VCurve(44.4, 56.0, 6.0, 9.0));
                    V.Add(new VClose());
                    break;
                // The cell in the same column between y 20.4 and 38.7. Its start, (44.4, 31.8), is
                // also the start of the column that part 2 fills beside it.
                case 1:
                    V.Add(new VMove(44.4, 31.8));
                    V.Add(new VLine(44.4, 20.4));
                    V.Add(new VCurve(22.2, 27.7, -8.9, -11.4));
                    V.Add(new VLine(22.2, 38.7));
                    V.Add(new VCurve(44.4, 31.8, 9.3, 10.7));
                    V.Add(new VClose());
                    break;
                // One path covers two cells that touch at a corner. The first runs from x 44.4 to
                // 70.4 and y 31.8 to 52.1, and the second from x 70.4 to 92.6 and y 48.0 to 63.0.
                // The path passes through (70.4, 52.1) twice, and that point is the only place
                // where the two cells meet.
                case 2:
                    V.Add(new VMove(92.6, 58.6));
                    V.Add(new VLine(92.6, 48.0));
                    V.Add(new VCurve(70.4, 52.1, 14.6, 18.3));
                    V.Add(new VLine(70.4, 39.1));
                    V.Add(new VCurve(68.1, 38.3, -0.2, 3.8));
                    V.Add(new VCurve(66.2, 37.3, -34.3, -1.0));
                    V.Add(new VCurve(64.2, 36.3, 31.4, -0.5));
                    V.Add(new VCurve(62.4, 35.4, -29.5, 0.2));
                    V.Add(new VCurve(60.4, 34.5, 23.3, -1.9));
                    V.Add(new VCurve(58.5, 33.8, -21.1, 0.8));
                    V.Add(new VCurve(56.4, 33.0, 15.2, -3.8));
                    V.Add(new VCurve(54.4, 32.6, -13.0, 0.4));
                    V.Add(new VCurve(52.1, 32.1, 6.3, -3.2));
                    V.Add(new VCurve(49.8, 31.9, -5.6, -0.6));
                    V.Add(new VCurve(47.3, 31.8, 0.1, -2.3));
                    V.Add(new VCurve(44.4, 31.9, -3.2, -2.9));
                    V.Add(new VLine(44.4, 44.8));
                    V.Add(new VLine(45.5, 44.8));
                    V.Add(new VCurve(56.7, 46.5, 1.8, 7.8));
                    V.Add(new VCurve(68.1, 51.2, -5.7, 3.7));
                    V.Add(new VCurve(70.4, 52.1, 0.2, -3.8));
                    V.Add(new VLine(70.4, 63.0));
                    V.Add(new VCurve(75.6, 63.9, -2.0, -9.7));
                    V.Add(new VCurve(92.6, 58.6, -12.7, -11.7));
                    V.Add(new VClose());
                    break;
                // The cell from x 70.4 to 92.6 and y 23.0 to 39.1. Its corner at (70.4, 39.1) is
                // the point where part 2's left column reaches the same x, so the two parts meet
                // there.
                case 3:
                    V.Add(new VMove(92.6, 33.9));
                    V.Add(new VLine(92.6, 23.0));
                    V.Add(new VCurve(74.9, 28.2, 8.9, 12.2));
                    V.Add(new VCurve(70.4, 27.8, 7.1, 5.9));
                    V.Add(new VLine(70.4, 39.1));
                    V.Add(new VCurve(92.6, 33.9, -15.9, -18.9));
                    V.Add(new VClose());
                    break;
                // A narrow upright shape. The shaft runs from x 3.7 to 11.1 between y 19.3 and
                // 94.4, and a rounded head through (0.0, 13.0), (7.4, 5.6) and (14.8, 13.0) is
                // 14.8 wide.
                case 4:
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
                // The outer outline, spanning x 14.8 to 100 and y 13.0 to 72.2. All four cells
                // from parts 0 to 3 lie within it.
                case 5:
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
        /// This value must equal the cases in Vectors' switch. With 6, indexes 0 to 5 are the ones
        /// a caller loops over.
        /// </summary>
        public override int Count {
            get {
                return 6;
            }
        }
    }
}
