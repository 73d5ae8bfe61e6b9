/*
 * Supplies a two-part icon: a narrow upright shape and an outline beside it, with no inner fill
 * region. Vectors returns a new list of path elements for index 0 or 1, Count reports 2, and any
 * other index gives an empty list. Each path ends with a VClose at its starting point.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class FlagSymbol : AVSymbol {
        public override SymbolCategories Category {
            get {
                return SymbolCategories.MapIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.Flag;
            }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> V = new List<IVElement>();

            switch (Index) {
                // Same extent as FlagOSymbol's part 1, x 0 to 14.8 and y 5.6 to 94.4. However,
                // each join between the head and the shaft is a single curve, for example from
                // (14.8, 13.0) directly to (11.1, 19.3).
                case 0:
                    V.Add(new VMove(14.8, 13.0));
                    V.Add(new VCurve(11.1, 19.3, -1.1, 28.5));
                    V.Add(new VLine(11.1, 92.6));
                    V.Add(new VCurve(10.6, 93.9, -1.0, 20.7));
                    V.Add(new VCurve(9.3, 94.4, 1.0, 20.7));
                    V.Add(new VLine(5.6, 94.4));
                    V.Add(new VCurve(4.3, 93.9, -1.0, 20.7));
                    V.Add(new VCurve(3.7, 92.6, 1.0, 20.7));
                    V.Add(new VLine(3.7, 19.3));
                    V.Add(new VCurve(0.0, 13.0, 1.1, 28.5));
                    V.Add(new VCurve(2.2, 7.7, 0.0, 20.7));
                    V.Add(new VCurve(7.4, 5.6, 0.0, 20.7));
                    V.Add(new VCurve(12.6, 7.7, 0.0, 20.7));
                    V.Add(new VCurve(14.8, 13.0, 0.0, 20.7));
                    V.Add(new VClose());
                    break;
                // An outline from x 14.8 to 100 and y 13.0 to 72.2. It shares end points such as
                // (100, 16.7), (75.6, 71.4) and (45.5, 13.0) with FlagOSymbol's part 2, but fewer
                // elements run between them.
                case 1:
                    V.Add(new VMove(100.0, 16.7));
                    V.Add(new VLine(100.0, 60.8));
                    V.Add(new VCurve(99.3, 63.0, 8.7, 19.1));
                    V.Add(new VCurve(97.0, 64.6, -12.7, 8.2));
                    V.Add(new VCurve(75.6, 71.4, 12.0, 11.9));
                    V.Add(new VCurve(68.5, 70.1, -2.1, 8.5));
                    V.Add(new VCurve(62.2, 67.3, 5.7, 4.4));
                    V.Add(new VCurve(55.5, 64.5, -8.1, -5.1));
                    V.Add(new VCurve(47.3, 63.3, 0.0, -7.7));
                    V.Add(new VCurve(20.4, 71.7, -12.3, -11.8));
                    V.Add(new VCurve(18.5, 72.2, 4.9, 12.3));
                    V.Add(new VCurve(15.9, 71.1, -1.0, 20.7));
                    V.Add(new VCurve(14.8, 68.5, 1.0, 20.7));
                    V.Add(new VLine(14.8, 25.6));
                    V.Add(new VCurve(16.6, 22.4, -5.8, 24.9));
                    V.Add(new VCurve(21.2, 19.9, -22.1, 2.5));
                    V.Add(new VCurve(45.5, 13.0, 9.4, 11.6));
                    V.Add(new VCurve(57.1, 14.6, 2.4, 7.6));
                    V.Add(new VCurve(69.8, 19.7, -8.9, 3.3));
                    V.Add(new VCurve(74.9, 20.8, -4.3, -11.7));
                    V.Add(new VCurve(81.7, 19.6, -5.5, -8.0));
                    V.Add(new VCurve(88.0, 16.9, 5.7, -4.7));
                    V.Add(new VCurve(93.1, 14.2, 3.4, 1.0));
                    V.Add(new VCurve(96.3, 13.0, 29.2, 8.0));
                    V.Add(new VCurve(98.9, 14.1, -1.0, 20.7));
                    V.Add(new VCurve(100.0, 16.7, 1.0, 20.7));
                    V.Add(new VClose());
                    break;
            }

            return V;
        }
        /// <summary>
        /// Count must match the cases Vectors handles. Here those are 0 and 1.
        /// </summary>
        public override int Count {
            get {
                return 2;
            }
        }
    }
}
