/*
 * Supplies the drawing data for one TimeIcons symbol as four closed paths on a 0 to 100 grid.
 * Vectors builds a new element list for a single part index, and Count reports how many indexes it
 * fills. Category and Name identify the symbol. Part 0 and part 3 trace the same points as parts 1
 * and 2 of BellSlashSymbol, so a shape edit in one may need repeating in the other.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class BellSlashOSymbol : AVSymbol {

        public override SymbolCategories Category {
            get {
                return SymbolCategories.TimeIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.BellSlashO;
            }
        }

        /// <summary>
        /// Index values 0 to 3 select a part. Any other value leaves the switch without a match and
        /// returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> Elements = new List<IVElement>();
            switch (Index) {
                case 0:
                    // Part 0 is a small closed path within x 41.3–50.8 and y 80.9–90.4 that ends
                    // back at (50.8, 89.6).
                    Elements.Add(new VMove(50.8, 89.6));
                    Elements.Add(new VCurve(50, 88.8, 0, -50));
                    Elements.Add(new VCurve(45, 86.7, -0.5, 20.7));
                    Elements.Add(new VCurve(42.9, 81.7, 0.5, 20.7));
                    Elements.Add(new VCurve(42.1, 80.9, 0, -50));
                    Elements.Add(new VCurve(41.3, 81.7, 0, -50));
                    Elements.Add(new VCurve(43.8, 87.8, 0.1, -20.7));
                    Elements.Add(new VCurve(50, 90.4, -0.1, -20.7));
                    Elements.Add(new VCurve(50.8, 89.6, 0, -50));
                    Elements.Add(new VClose());
                    break;
                case 1:
                    // Part 1 runs straight from (24.2, 66.1) to (67.6, 28.5), then curves over the
                    // top through (50, 18.3) back to its start. The straight edge has the same
                    // slope, about -0.87, as the long line in part 3.
                    Elements.Add(new VMove(24.2, 66.1));
                    Elements.Add(new VLine(67.6, 28.5));
                    Elements.Add(new VCurve(61.1, 21.2, -2.7, -14.1));
                    Elements.Add(new VCurve(50, 18.3, -5.7, -14.6));
                    Elements.Add(new VCurve(41.6, 19.9, 3, -9.9));
                    Elements.Add(new VCurve(35.6, 23.9, 5.7, -11));
                    Elements.Add(new VCurve(32.2, 29, 3, -8.2));
                    Elements.Add(new VCurve(31, 34.2, 3.8, -10.6));
                    Elements.Add(new VCurve(24.2, 66.1, 7, 12.1));
                    Elements.Add(new VClose());
                    break;
                case 2:
                    // Part 2 starts at (91.2, 75.3) and runs along the bottom through (50, 94.4)
                    // to (37.3, 81.7). It then goes back through (44.7, 75.3) and (82.2, 75.3) and
                    // up to (76.4, 47.8) before curving back to the start.
                    Elements.Add(new VMove(91.2, 75.3));
                    Elements.Add(new VCurve(89.3, 79.8, -1, 20.7));
                    Elements.Add(new VCurve(84.9, 81.7, 1, 20.7));
                    Elements.Add(new VLine(62.7, 81.7));
                    Elements.Add(new VCurve(59, 90.6, 0, 20.7));
                    Elements.Add(new VCurve(50, 94.4, 0, 20.7));
                    Elements.Add(new VCurve(41.1, 90.7, 0.2, 20.7));
                    Elements.Add(new VCurve(37.3, 81.7, -0.2, 20.4));
                    Elements.Add(new VLine(44.7, 75.3));
                    Elements.Add(new VLine(82.2, 75.3));
                    Elements.Add(new VCurve(70.9, 52.6, -2.9, 12.9));
                    Elements.Add(new VLine(76.4, 47.8));
                    Elements.Add(new VCurve(91.2, 75.3, 4.3, -18.1));
                    Elements.Add(new VClose());
                    break;
                case 3:
                    // Part 3 is the largest path, covering x 0–100 and y 5.6–94.1. Its line from
                    // (99.5, 13.5) to (6.8, 93.8) runs nearly corner to corner. The rest traces
                    // the left and top outline through (50, 5.6) and rejoins the right end at
                    // (93.2, 6.2).
                    Elements.Add(new VMove(95.4, 6.4));
                    Elements.Add(new VLine(99.6, 11.2));
                    Elements.Add(new VCurve(100, 12.4, -1.5, 18.6));
                    Elements.Add(new VCurve(99.5, 13.5, 0.1, 21.2));
                    Elements.Add(new VLine(6.8, 93.8));
                    Elements.Add(new VCurve(5.6, 94.1, -1.6, 19.6));
                    Elements.Add(new VCurve(4.6, 93.6, 1.7, 21.8));
                    Elements.Add(new VLine(0.4, 88.8));
                    Elements.Add(new VCurve(0, 87.6, -1.5, 18.6));
                    Elements.Add(new VCurve(0.5, 86.6, 1.6, 22.9));
                    Elements.Add(new VLine(9.8, 78.6));
                    Elements.Add(new VCurve(8.8, 75.3, 2.4, 13.7));
                    Elements.Add(new VCurve(13.3, 71, 1.5, -3.6));
                    Elements.Add(new VCurve(17.5, 65.1, -8.2, -4.6));
                    Elements.Add(new VCurve(21.2, 57.2, -1.3, -4.9));
                    Elements.Add(new VCurve(23.7, 47, -7.6, -4.5));
                    Elements.Add(new VCurve(24.7, 34.2, -3.2, -4));
                    Elements.Add(new VCurve(30.4, 20.2, -4.1, 19));
                    Elements.Add(new VCurve(45.6, 12.3, -2.6, 18));
                    Elements.Add(new VCurve(45.2, 10.4, 0.8, 10.1));
                    Elements.Add(new VCurve(46.6, 7, 0.3, 20.7));
                    Elements.Add(new VCurve(50, 5.6, -0.3, 20.7));
                    Elements.Add(new VCurve(53.4, 7, 0.3, 20.7));
                    Elements.Add(new VCurve(54.8, 10.4, -0.3, 20.7));
                    Elements.Add(new VCurve(54.4, 12.3, -0.8, 10.1));
                    Elements.Add(new VCurve(65.2, 16.4, 2.3, 11.5));
                    Elements.Add(new VCurve(72.5, 24.2, 1.8, 11.6));
                    Elements.Add(new VLine(93.2, 6.2));
                    Elements.Add(new VCurve(94.4, 5.9, -1.6, 19.6));
                    Elements.Add(new VCurve(95.4, 6.4, 1.6, 21.8));
                    Elements.Add(new VClose());
                    break;
            }
            return Elements;
        }

        /// <summary>
        /// Must equal the four cases in Vectors, so indexes 0 to 3 are the complete set of parts.
        /// </summary>
        public override int Count {
            get {
                return 4;
            }
        }

    }

}
