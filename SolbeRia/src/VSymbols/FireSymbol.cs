/*
 * Supplies outline data for a two-part icon. Vectors returns a new list of path elements for index
 * 0 or 1, and Count reports 2 so callers loop over exactly those indexes. Each path starts with a
 * VMove, returns to that point and ends with a VClose. An unmatched index returns an empty list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class FireSymbol : AVSymbol {
        public override SymbolCategories Category {
            get {
                return SymbolCategories.MiscIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.Fire;
            }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> V = new List<IVElement>();

            switch (Index) {
                // A flat band from x 10.7 to 89.3 and y 92.9 to 100, with each corner rounded by
                // two curves. Part 1's points stop at y 85.7, so the band lies wholly outside part
                // 1.
                case 0:
                    V.Add(new VMove(89.3, 94.6));
                    V.Add(new VLine(89.3, 98.2));
                    V.Add(new VCurve(88.8, 99.5, -1.0, 20.7));
                    V.Add(new VCurve(87.5, 100.0, 1.0, 20.7));
                    V.Add(new VLine(12.5, 100.0));
                    V.Add(new VCurve(11.2, 99.5, -1.0, 20.7));
                    V.Add(new VCurve(10.7, 98.2, 1.0, 20.7));
                    V.Add(new VLine(10.7, 94.6));
                    V.Add(new VCurve(11.2, 93.4, -1.0, 20.7));
                    V.Add(new VCurve(12.5, 92.9, 1.0, 20.7));
                    V.Add(new VLine(87.5, 92.9));
                    V.Add(new VCurve(88.8, 93.4, -1.0, 20.7));
                    V.Add(new VCurve(89.3, 94.6, 1.0, 20.7));
                    V.Add(new VClose());
                    break;
                // The second half of this path is the first half turned 180 degrees about (50,
                // 42.85). Paired points add up to about (100, 85.7): for example (75.0, 35.7)
                // pairs with (25.0, 50.0), and (53.7, 85.7) pairs with (46.3, 0.0). Editing one
                // half without its partner breaks this symmetry.
                case 1:
                    V.Add(new VMove(75.0, 35.7));
                    V.Add(new VCurve(73.6, 43.7, 2.6, 9.0));
                    V.Add(new VCurve(70.1, 50.0, 3.7, 8.8));
                    V.Add(new VCurve(65.2, 54.9, -1.0, 3.8));
                    V.Add(new VCurve(59.8, 59.3, 1.4, 1.7));
                    V.Add(new VCurve(54.9, 63.3, 2.9, -2.4));
                    V.Add(new VCurve(51.4, 67.8, 0.9, -8.5));
                    V.Add(new VCurve(50.0, 73.2, 0.4, -12.6));
                    V.Add(new VCurve(53.7, 85.7, -10.7, -11.8));
                    V.Add(new VLine(53.5, 85.7));
                    V.Add(new VLine(53.6, 85.7));
                    V.Add(new VCurve(44.6, 81.1, 4.8, 2.8));
                    V.Add(new VCurve(36.9, 75.5, -2.4, 4.1));
                    V.Add(new VCurve(30.6, 68.7, 3.4, 6.5));
                    V.Add(new VCurve(26.5, 60.3, -3.5, 7.5));
                    V.Add(new VCurve(25.0, 50.0, -2.1, 7.8));
                    V.Add(new VCurve(26.4, 42.0, 2.6, 9.0));
                    V.Add(new VCurve(29.9, 35.7, 3.7, 8.8));
                    V.Add(new VCurve(34.8, 30.8, -1.0, 3.8));
                    V.Add(new VCurve(40.2, 26.5, 1.4, 1.7));
                    V.Add(new VCurve(45.1, 22.4, 2.9, -2.4));
                    V.Add(new VCurve(48.6, 17.9, 0.9, -8.5));
                    V.Add(new VCurve(50.0, 12.5, 0.4, -12.6));
                    V.Add(new VCurve(46.3, 0.0, -11.4, -11.4));
                    V.Add(new VLine(46.5, 0.1));
                    V.Add(new VLine(46.4, 0.0));
                    V.Add(new VCurve(55.4, 4.6, 4.8, 2.8));
                    V.Add(new VCurve(63.1, 10.2, -2.4, 4.1));
                    V.Add(new VCurve(69.4, 17.0, 3.4, 6.5));
                    V.Add(new VCurve(73.5, 25.4, -3.5, 7.5));
                    V.Add(new VCurve(75.0, 35.7, -2.1, 7.8));
                    V.Add(new VClose());
                    break;
            }

            return V;
        }
        /// <summary>
        /// This value must match the cases in Vectors' switch, so that a caller looping from 0 to
        /// Count - 1 gets both parts and never an empty list.
        /// </summary>
        public override int Count {
            get {
                return 2;
            }
        }
    }
}
