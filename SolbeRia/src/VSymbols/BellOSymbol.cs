/*
 * Supplies the drawing data for one TimeIcons symbol as three closed paths on a 0 to 100 grid.
 * Vectors returns a new list of move, line and curve elements for the part index given, and Count
 * says how many indexes it fills. Category and Name identify the symbol to whatever looks it up.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class BellOSymbol : AVSymbol {

        public override SymbolCategories Category {
            get {
                return SymbolCategories.TimeIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.BellO;
            }
        }

        /// <summary>
        /// Indexes 0, 1 and 2 each fill the list. Any other value skips every case and returns the
        /// list empty.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> Elements = new List<IVElement>();
            switch (Index) {
                case 0:
                    // Part 0 is a small closed path near the bottom centre, within x 40.2–50.9 and
                    // y 84.8–95.5, and it ends where it began at (50.9, 94.6).
                    Elements.Add(new VMove(50.9, 94.6));
                    Elements.Add(new VCurve(50, 93.7, 0, -50));
                    Elements.Add(new VCurve(44.3, 91.4, -0.5, 20.7));
                    Elements.Add(new VCurve(42, 85.7, 0.5, 20.7));
                    Elements.Add(new VCurve(41.1, 84.8, 0, -50));
                    Elements.Add(new VCurve(40.2, 85.7, 0, -50));
                    Elements.Add(new VCurve(43.1, 92.7, 0.1, -20.7));
                    Elements.Add(new VCurve(50, 95.5, -0.1, -20.7));
                    Elements.Add(new VCurve(50.9, 94.6, 0, -50));
                    Elements.Add(new VClose());
                    break;
                case 1:
                    // Part 1 (x 13.7–86.3, y 14.3–78.6) lies inside the bounds of part 2. Its
                    // curve points come in mirrored pairs about x = 50, such as (40.5, 16) and
                    // (59.5, 16), and the third values of each pair have opposite signs.
                    Elements.Add(new VMove(13.7, 78.6));
                    Elements.Add(new VLine(86.3, 78.6));
                    Elements.Add(new VCurve(71.4, 32.1, -8, 18.5));
                    Elements.Add(new VCurve(70.1, 26.3, -3.8, -10.6));
                    Elements.Add(new VCurve(66.2, 20.5, -3, -8.2));
                    Elements.Add(new VCurve(59.5, 16, -5.7, -11));
                    Elements.Add(new VCurve(50, 14.3, -3, -9.9));
                    Elements.Add(new VCurve(40.5, 16, 3, -9.9));
                    Elements.Add(new VCurve(33.8, 20.5, 5.7, -11));
                    Elements.Add(new VCurve(29.9, 26.3, 3, -8.2));
                    Elements.Add(new VCurve(28.6, 32.1, 3.8, -10.6));
                    Elements.Add(new VCurve(13.7, 78.6, 8, 18.5));
                    Elements.Add(new VClose());
                    break;
                case 2:
                    // Part 2 is the outer outline, spanning x 3.6–96.4 and y 0–100. It starts on
                    // the right edge, runs along the bottom through (50, 100), climbs the left
                    // side to the top at (50, 0) and returns down the right side. Its points pair
                    // about x = 50, for example (8.6, 73.7) and (91.4, 73.7).
                    Elements.Add(new VMove(96.4, 78.6));
                    Elements.Add(new VCurve(94.3, 83.6, -1, 20.7));
                    Elements.Add(new VCurve(89.3, 85.7, 1, 20.7));
                    Elements.Add(new VLine(64.3, 85.7));
                    Elements.Add(new VCurve(60.1, 95.8, 0, 20.7));
                    Elements.Add(new VCurve(50, 100, 0, 20.7));
                    Elements.Add(new VCurve(39.9, 95.8, 0, 20.7));
                    Elements.Add(new VCurve(35.7, 85.7, 0, 20.7));
                    Elements.Add(new VLine(10.7, 85.7));
                    Elements.Add(new VCurve(5.7, 83.6, -1, 20.7));
                    Elements.Add(new VCurve(3.6, 78.6, 1, 20.7));
                    Elements.Add(new VCurve(8.6, 73.7, 1.5, -3.6));
                    Elements.Add(new VCurve(13.4, 67, -8.2, -4.6));
                    Elements.Add(new VCurve(17.6, 58.1, -1.3, -4.9));
                    Elements.Add(new VCurve(20.3, 46.7, -7.6, -4.5));
                    Elements.Add(new VCurve(21.4, 32.1, -3.2, -4));
                    Elements.Add(new VCurve(28, 16.4, -4.1, 19));
                    Elements.Add(new VCurve(45.1, 7.5, -2.6, 18));
                    Elements.Add(new VCurve(44.6, 5.4, 0.8, 10.1));
                    Elements.Add(new VCurve(46.2, 1.6, 0.3, 20.7));
                    Elements.Add(new VCurve(50, 0, -0.3, 20.7));
                    Elements.Add(new VCurve(53.8, 1.6, 0.3, 20.7));
                    Elements.Add(new VCurve(55.4, 5.4, -0.3, 20.7));
                    Elements.Add(new VCurve(54.9, 7.5, -0.8, 10.1));
                    Elements.Add(new VCurve(72, 16.4, 2.6, 18));
                    Elements.Add(new VCurve(78.6, 32.1, 4.1, 19));
                    Elements.Add(new VCurve(79.7, 46.7, 3.2, -4));
                    Elements.Add(new VCurve(82.4, 58.1, 7.6, -4.5));
                    Elements.Add(new VCurve(86.6, 67, 1.3, -4.9));
                    Elements.Add(new VCurve(91.4, 73.7, 8.2, -4.6));
                    Elements.Add(new VCurve(96.4, 78.6, -1.5, -3.6));
                    Elements.Add(new VClose());
                    break;
            }
            return Elements;
        }

        /// <summary>
        /// Kept equal to the three cases in Vectors.
        /// </summary>
        public override int Count {
            get {
                return 3;
            }
        }

    }

}
