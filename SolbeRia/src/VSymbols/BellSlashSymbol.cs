/*
 * Supplies the drawing data for one TimeIcons symbol as three paths on a 0 to 100 grid, reusing
 * points from BellSlashOSymbol. Vectors returns a new element list for one part index, Count gives
 * how many indexes it fills, and Category and Name identify the symbol.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class BellSlashSymbol : AVSymbol {

        public override SymbolCategories Category {
            get {
                return SymbolCategories.TimeIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.BellSlash;
            }
        }

        /// <summary>
        /// There is no default case, so an Index outside 0 to 2 produces an empty list, not an
        /// exception.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> Elements = new List<IVElement>();
            switch (Index) {
                case 0:
                    // Part 0 follows BellSlashOSymbol part 2 from (76.4, 47.8) around the bottom
                    // to (37.3, 81.7) but leaves out its points (44.7, 75.3), (82.2, 75.3) and
                    // (70.9, 52.6). Its last point is not its start, so nothing before VClose
                    // links back to (76.4, 47.8).
                    Elements.Add(new VMove(76.4, 47.8));
                    Elements.Add(new VCurve(91.2, 75.3, 4.3, -18.1));
                    Elements.Add(new VCurve(89.3, 79.8, -1, 20.7));
                    Elements.Add(new VCurve(84.9, 81.7, 1, 20.7));
                    Elements.Add(new VLine(62.7, 81.7));
                    Elements.Add(new VCurve(59, 90.6, 0, 20.7));
                    Elements.Add(new VCurve(50, 94.4, 0, 20.7));
                    Elements.Add(new VCurve(41.1, 90.7, 0.2, 20.7));
                    Elements.Add(new VCurve(37.3, 81.7, -0.2, 20.4));
                    Elements.Add(new VClose());
                    break;
                case 1:
                    // Part 1 has the same nine points as BellSlashOSymbol part 0 but starts one
                    // point later, at (50, 90.4), where it also ends.
                    Elements.Add(new VMove(50, 90.4));
                    Elements.Add(new VCurve(50.8, 89.6, 0, -50));
                    Elements.Add(new VCurve(50, 88.8, 0, -50));
                    Elements.Add(new VCurve(45, 86.7, -0.5, 20.7));
                    Elements.Add(new VCurve(42.9, 81.7, 0.5, 20.7));
                    Elements.Add(new VCurve(42.1, 80.9, 0, -50));
                    Elements.Add(new VCurve(41.3, 81.7, 0, -50));
                    Elements.Add(new VCurve(43.8, 87.8, 0.1, -20.7));
                    Elements.Add(new VCurve(50, 90.4, -0.1, -20.7));
                    Elements.Add(new VClose());
                    break;
                case 2:
                    // Part 2 matches BellSlashOSymbol part 3, except that it starts at (99.6,
                    // 11.2) instead of (95.4, 6.4) and has no opening line between those two
                    // points. Its last point is (95.4, 6.4).
                    Elements.Add(new VMove(99.6, 11.2));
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
        /// Three, matching cases 0 to 2 in Vectors.
        /// </summary>
        public override int Count {
            get {
                return 3;
            }
        }

    }

}
