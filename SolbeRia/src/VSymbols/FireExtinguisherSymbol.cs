/*
 * Supplies outline data for a two-part icon. Vectors builds a new list of path elements for the
 * part index it is given, and Count reports how many indexes give a non-empty list. A caller reads
 * Count and then calls Vectors for each index from 0 to Count - 1. An index outside that range
 * falls through the switch and returns an empty list. Category and Name return fixed enum values.
 * In both parts, the first two arguments of every element lie between 0 and 100, so the parts
 * share one 100-by-100 box.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class FireExtinguisherSymbol : AVSymbol {
        public override SymbolCategories Category {
            get {
                return SymbolCategories.MiscIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.FireExtinguisher;
            }
        }

        /// <summary>
        /// Each call allocates a new list, so a caller can change the result without affecting
        /// later calls. Each path opens with a VMove and ends with a VClose, and the last element
        /// before the VClose comes back to the VMove's point.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> V = new List<IVElement>();

            switch (Index) {
                // A loop of eight curves around (34.5, 9.8). X runs from 30.5 to 38.4 and y from
                // 5.9 to 13.7, a radius of about 3.9. It sits inside the ring that part 1 traces
                // around the same centre at a radius of about 9.8, for example through (34.5, 0.0)
                // and (44.3, 9.8).
                case 0:
                    V.Add(new VMove(38.4, 9.8));
                    V.Add(new VCurve(37.2, 7.0, -1.0, -20.7));
                    V.Add(new VCurve(34.5, 5.9, 1.0, -20.7));
                    V.Add(new VCurve(31.7, 7.0, -1.0, -20.7));
                    V.Add(new VCurve(30.5, 9.8, 1.0, -20.7));
                    V.Add(new VCurve(31.7, 12.6, -1.0, -20.7));
                    V.Add(new VCurve(34.5, 13.7, 1.0, -20.7));
                    V.Add(new VCurve(37.2, 12.6, -1.0, -20.7));
                    V.Add(new VCurve(38.4, 9.8, 1.0, -20.7));
                    V.Add(new VClose());
                    break;
                // The larger outline, which starts and ends at (93.3, 7.8). The section from x
                // 61.9 to 93.3 is mirrored about y = 17.65: (90.9, 29.4) pairs with (90.9, 5.9),
                // and (63.4, 23.5) pairs with (63.4, 11.8). The block from x 22.7 to 61.9 and y
                // 47.1 to 100 takes up the rest of the box.
                case 1:
                    V.Add(new VMove(93.3, 7.8));
                    V.Add(new VLine(93.3, 27.5));
                    V.Add(new VCurve(92.6, 29.0, 2.0, 25.0));
                    V.Add(new VCurve(91.3, 29.4, -3.5, 18.7));
                    V.Add(new VCurve(90.9, 29.4, 6.0, 8.0));
                    V.Add(new VLine(63.4, 23.5));
                    V.Add(new VCurve(62.3, 22.8, -0.6, 19.1));
                    V.Add(new VCurve(61.9, 21.6, 1.0, 17.1));
                    V.Add(new VLine(46.2, 21.6));
                    V.Add(new VLine(46.2, 27.8));
                    V.Add(new VCurve(57.5, 34.6, -0.2, 17.6));
                    V.Add(new VCurve(61.9, 47.1, -0.2, 17.9));
                    V.Add(new VLine(61.9, 96.1));
                    V.Add(new VCurve(60.8, 98.8, -1.0, 20.7));
                    V.Add(new VCurve(58.0, 100.0, 1.0, 20.7));
                    V.Add(new VLine(26.6, 100.0));
                    V.Add(new VCurve(23.9, 98.8, -1.0, 20.7));
                    V.Add(new VCurve(22.7, 96.1, 1.0, 20.7));
                    V.Add(new VLine(22.7, 47.1));
                    V.Add(new VCurve(26.5, 35.4, 0.2, 16.5));
                    V.Add(new VCurve(36.4, 28.4, 0.4, 16.6));
                    V.Add(new VLine(36.4, 21.6));
                    V.Add(new VLine(34.5, 21.6));
                    V.Add(new VCurve(27.4, 23.0, -0.8, -10.1));
                    V.Add(new VCurve(21.8, 26.3, 7.0, -7.3));
                    V.Add(new VCurve(17.8, 30.3, -1.0, -4.7));
                    V.Add(new VCurve(15.3, 33.6, 21.4, -3.0));
                    V.Add(new VCurve(14.4, 35.1, 18.4, -1.8));
                    V.Add(new VCurve(10.9, 37.3, -1.0, 31.3));
                    V.Add(new VCurve(9.2, 36.8, 2.1, 12.6));
                    V.Add(new VCurve(7.2, 34.6, -0.5, 20.0));
                    V.Add(new VCurve(7.4, 31.6, -0.5, 20.9));
                    V.Add(new VCurve(8.3, 30.0, -12.5, 1.7));
                    V.Add(new VCurve(10.6, 26.7, -21.6, 2.1));
                    V.Add(new VCurve(14.3, 22.4, 0.5, 3.6));
                    V.Add(new VCurve(19.5, 18.3, -7.8, 5.0));
                    V.Add(new VCurve(26.2, 15.1, 1.7, 6.8));
                    V.Add(new VCurve(24.7, 9.8, 2.8, 13.7));
                    V.Add(new VCurve(27.5, 2.9, -0.2, 20.7));
                    V.Add(new VCurve(34.5, 0.0, 0.2, 20.7));
                    V.Add(new VCurve(41.4, 2.9, -0.2, 20.7));
                    V.Add(new VCurve(44.3, 9.8, 0.2, 20.7));
                    V.Add(new VCurve(43.4, 13.7, -0.8, 10.8));
                    V.Add(new VLine(61.9, 13.7));
                    V.Add(new VCurve(62.3, 12.5, -1.0, 17.1));
                    V.Add(new VCurve(63.4, 11.8, 0.6, 19.1));
                    V.Add(new VLine(90.9, 5.9));
                    V.Add(new VCurve(91.3, 5.9, -6.0, 8.0));
                    V.Add(new VCurve(92.6, 6.3, 3.5, 18.7));
                    V.Add(new VCurve(93.3, 7.8, -2.0, 25.0));
                    V.Add(new VClose());
                    break;
            }

            return V;
        }
        /// <summary>
        /// This value must equal the number of cases in Vectors' switch. Here it is 2, so only
        /// indexes 0 and 1 return elements. Adding a part means adding a case and raising this
        /// number, or the new part is never asked for.
        /// </summary>
        public override int Count {
            get {
                return 2;
            }
        }
    }
}
