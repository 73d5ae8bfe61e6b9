/*
 * Supplies the drawing data for one BrandIcons symbol in seven parts, each a closed path of move,
 * line and curve elements on a 0 to 100 grid. Category and Name identify the symbol. Vectors
 * returns a new list for a single part index, and Count gives the number of indexes Vectors fills,
 * so a caller walking 0 to Count-1 receives every part.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class BehanceSquareSymbol : AVSymbol {

        public override SymbolCategories Category {
            get {
                return SymbolCategories.BrandIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.BehanceSquare;
            }
        }

        /// <summary>
        /// Index picks one part. A value with no matching case, such as 7 or -1, falls through the
        /// switch and yields an empty list rather than an error.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> Elements = new List<IVElement>();
            switch (Index) {
                case 0:
                    // Part 0 is the square frame: straight edges joined by a pair of curves at
                    // each corner. For example, the top-right corner goes from (81.2, 0) through
                    // (94.5, 5.5) to (100, 18.7). The frame covers the full 0 to 100 range on both
                    // axes and ends back at its start, (81.2, 0).
                    Elements.Add(new VMove(81.2, 0));
                    Elements.Add(new VCurve(94.5, 5.5, -0.1, 20.7));
                    Elements.Add(new VCurve(100, 18.7, 0.1, 20.7));
                    Elements.Add(new VLine(100, 81.2));
                    Elements.Add(new VCurve(94.5, 94.5, -0.1, 20.7));
                    Elements.Add(new VCurve(81.2, 100, 0.1, 20.7));
                    Elements.Add(new VLine(18.8, 100));
                    Elements.Add(new VCurve(5.5, 94.5, -0.1, 20.7));
                    Elements.Add(new VCurve(0, 81.2, 0.1, 20.7));
                    Elements.Add(new VLine(0, 18.7));
                    Elements.Add(new VCurve(5.5, 5.5, -0.1, 20.7));
                    Elements.Add(new VCurve(18.8, 0, 0.1, 20.7));
                    Elements.Add(new VLine(81.2, 0));
                    Elements.Add(new VClose());
                    break;
                case 1:
                    // Parts 1 to 3 sit on the left, within x 8.3–51.2. Part 1 is the outer outline
                    // (y 23.9–75.1), and parts 2 and 3 lie inside its bounds at y 32.6–44.6 and y
                    // 52.3–66.4.
                    Elements.Add(new VMove(32.5, 23.9));
                    Elements.Add(new VLine(8.3, 23.9));
                    Elements.Add(new VLine(8.3, 75.1));
                    Elements.Add(new VLine(33.2, 75.1));
                    Elements.Add(new VCurve(46, 71.4, 4.7, -16));
                    Elements.Add(new VCurve(51.2, 60.3, -4.3, -25.5));
                    Elements.Add(new VCurve(41.9, 47.3, 2.3, -37.4));
                    Elements.Add(new VCurve(48.9, 36.6, 2.1, -31.3));
                    Elements.Add(new VCurve(47.6, 30.3, 6.8, -11.5));
                    Elements.Add(new VCurve(43.9, 26.4, 1, -15.4));
                    Elements.Add(new VCurve(38.8, 24.4, -0.2, -8));
                    // The last curve ends at (32.5, 23.9), the start point, so the path returns to
                    // where it began before VClose.
                    Elements.Add(new VCurve(32.5, 23.9, -6.3, -4.9));
                    Elements.Add(new VClose());
                    break;
                case 2:
                    Elements.Add(new VMove(31.1, 44.6));
                    Elements.Add(new VLine(19.6, 44.6));
                    Elements.Add(new VLine(19.6, 32.6));
                    Elements.Add(new VLine(30.2, 32.6));
                    Elements.Add(new VCurve(38, 38.5, 13.6, 48.1));
                    Elements.Add(new VCurve(31.1, 44.6, -6, 49.6));
                    Elements.Add(new VClose());
                    break;
                case 3:
                    Elements.Add(new VMove(31.6, 66.4));
                    Elements.Add(new VLine(19.6, 66.4));
                    Elements.Add(new VLine(19.6, 52.3));
                    Elements.Add(new VLine(31.9, 52.3));
                    Elements.Add(new VCurve(40, 59.6, 4.6, 49.8));
                    Elements.Add(new VCurve(31.6, 66.4, -10.2, 48.9));
                    Elements.Add(new VClose());
                    break;
                case 4:
                    // Parts 4 and 5 sit on the right, within x 54.6–91.7. Part 4 is the outer
                    // outline (y 37–76.1), and part 5, at x 64.8–81.4 and y 44.7–52.6, lies inside
                    // its bounds.
                    Elements.Add(new VMove(74, 68.5));
                    Elements.Add(new VCurve(67.2, 66, 7.7, 21.1));
                    Elements.Add(new VCurve(64.8, 59, -7.9, 19.5));
                    Elements.Add(new VLine(91.6, 59));
                    Elements.Add(new VCurve(91.7, 57.1, -16.6, -2.2));
                    Elements.Add(new VCurve(86.8, 42.7, 3.7, -18.2));
                    Elements.Add(new VCurve(73.6, 37, -3.3, -23.2));
                    Elements.Add(new VCurve(59.9, 42.6, 2.2, -21.4));
                    Elements.Add(new VCurve(54.6, 56.6, -2.6, -20));
                    Elements.Add(new VCurve(59.7, 70.8, 4.9, -20));
                    Elements.Add(new VCurve(73.6, 76.1, -4.8, -21.1));
                    Elements.Add(new VCurve(91, 63.7, 0.8, -36.3));
                    Elements.Add(new VLine(82, 63.7));
                    Elements.Add(new VCurve(78.9, 67.2, -4.4, 19.7));
                    Elements.Add(new VCurve(74, 68.5, 1.7, 12.8));
                    Elements.Add(new VClose());
                    break;
                case 5:
                    Elements.Add(new VMove(73.3, 44.7));
                    Elements.Add(new VCurve(81.4, 52.6, -3.7, 45.6));
                    Elements.Add(new VLine(64.8, 52.6));
                    Elements.Add(new VCurve(67.4, 46.8, 4.4, 19.4));
                    Elements.Add(new VCurve(73.3, 44.7, -4.4, 19.7));
                    Elements.Add(new VClose());
                    break;
                case 6:
                    // Part 6 is an axis-aligned rectangle, 20.7 wide (62.8 to 83.5) and 5.1 tall
                    // (27.3 to 32.4). The line back to (62.8, 27.3) repeats the start point before
                    // VClose.
                    Elements.Add(new VMove(62.8, 27.3));
                    Elements.Add(new VLine(83.5, 27.3));
                    Elements.Add(new VLine(83.5, 32.4));
                    Elements.Add(new VLine(62.8, 32.4));
                    Elements.Add(new VLine(62.8, 27.3));
                    Elements.Add(new VClose());
                    break;
            }
            return Elements;
        }

        /// <summary>
        /// Must match the seven cases in Vectors (0 to 6). Raising it without adding a case would
        /// make the new index return an empty list.
        /// </summary>
        public override int Count {
            get {
                return 7;
            }
        }

    }

}
