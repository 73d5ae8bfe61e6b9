/*
 * Supplies the HandOUp outline, in the directional icon category, as three element lists chosen by
 * index, with Count giving the number of lists. Its points are those of HandORightSymbol turned a
 * quarter turn: a pair (x, y) there becomes (y, 100 - x) here, so (53.6, 35.7) becomes (35.7,
 * 46.4). The last two arguments of each VCurve are carried over unchanged, and some lists begin at
 * a different point of the same loop.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace SolbeRia.Art.VSymbols {
    public class HandOUpSymbol : AVSymbol {
        #region Public Methods

        public override SymbolCategories Category {
            get {
                return SymbolCategories.DirectionalIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.HandOUp;
            }
        }

        /// <summary>
        /// Any index other than 0, 1 or 2 matches no case and returns an empty list; each call
        /// allocates a fresh list, so callers may change the result freely.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> a = new List<IVElement>();

            switch(Index) {
            // Part 0 is the eight-curve loop around (75.0, 89.3), 3.6 units out in each direction,
            // the image of HandORight's centre (10.7, 75.0); it lies within part 2's band spanning
            // x 35.7 to 85.7 and y 76.8 to 100.
            case 0:
                a.Add(new VMove(78.6, 89.3));
                a.Add(new VCurve(77.5, 86.8, -1.0, -20.7));
                a.Add(new VCurve(75.0, 85.7, 1.0, -20.7));
                a.Add(new VCurve(72.5, 86.8, -1.0, -20.7));
                a.Add(new VCurve(71.4, 89.3, 1.0, -20.7));
                a.Add(new VCurve(72.5, 91.8, -1.0, -20.7));
                a.Add(new VCurve(75.0, 92.9, 1.0, -20.7));
                a.Add(new VCurve(77.5, 91.8, -1.0, -20.7));
                a.Add(new VCurve(78.6, 89.3, 1.0, -20.7));
                a.Add(default(VClose));
                break;
            // Part 1 is the inner outline, x 14.3 to 85.7 and y 7.1 to 78.6; its straight edge
            // from (42.9, 78.6) to (78.6, 78.6) is the turned copy of HandORight's edge at x 21.4
            // from y 42.9 to 78.6.
            case 1:
                a.Add(new VMove(85.7, 46.7));
                a.Add(new VCurve(76.4, 36.1, 6.2, -49.6));
                a.Add(new VCurve(73.3, 36.4, -3.9, -4.1));
                a.Add(new VCurve(70.3, 33.7, -4.8, -16.3));
                a.Add(new VCurve(66.2, 32.8, 2.4, -11.3));
                a.Add(new VCurve(62.4, 33.8, 0.2, -13.1));
                a.Add(new VCurve(55.7, 30.8, 1.6, -21.5));
                a.Add(new VCurve(52.7, 31.4, -6.4, -7.9));
                a.Add(new VCurve(50.0, 32.8, 9.0, -10.0));
                a.Add(new VLine(50.0, 14.3));
                a.Add(new VCurve(47.9, 9.3, -1.0, -20.7));
                a.Add(new VCurve(42.9, 7.1, 1.0, -20.7));
                a.Add(new VCurve(37.9, 9.3, -2.1, -20.9));
                a.Add(new VCurve(35.7, 14.3, 2.7, -20.5));
                a.Add(new VLine(35.7, 46.4));
                a.Add(new VCurve(33.0, 45.6, -12.4, 11.6));
                a.Add(new VCurve(29.9, 43.7, 0.1, 2.8));
                a.Add(new VCurve(26.1, 41.9, -8.1, -6.1));
                a.Add(new VCurve(21.4, 41.1, 0.7, -8.8));
                a.Add(new VCurve(16.0, 43.6, 6.9, -26.0));
                a.Add(new VCurve(14.3, 50.0, -7.5, -15.2));
                a.Add(new VCurve(22.0, 55.0, -42.1, -12.2));
                a.Add(new VCurve(25.7, 57.1, 17.0, 1.2));
                a.Add(new VCurve(33.8, 63.3, -9.0, 4.1));
                a.Add(new VCurve(39.7, 69.0, 23.5, 3.1));
                a.Add(new VCurve(42.9, 76.8, 6.5, 17.7));
                a.Add(new VLine(42.9, 78.6));
                a.Add(new VLine(78.6, 78.6));
                a.Add(new VLine(78.6, 76.8));
                a.Add(new VCurve(80.4, 67.5, -8.4, 8.0));
                a.Add(new VCurve(83.9, 56.7, -0.8, -0.3));
                a.Add(new VCurve(85.7, 46.7, 6.3, -7.8));
                a.Add(default(VClose));
                break;
            // Part 2 is the outermost outline, spanning x 7.1 to 92.9 and touching y 0 and y 100;
            // its first and last pairs are both (92.9, 46.4), the image of HandORight's (53.6,
            // 92.9).
            case 2:
                a.Add(new VMove(92.9, 46.4));
                a.Add(new VCurve(89.0, 64.3, -10.5, 8.5));
                a.Add(new VCurve(85.7, 76.8, 25.3, -6.5));
                a.Add(new VLine(85.7, 92.9));
                a.Add(new VCurve(83.6, 97.9, 0.0, 20.7));
                a.Add(new VCurve(78.6, 100.0, 0.0, 20.7));
                a.Add(new VLine(42.9, 100.0));
                a.Add(new VCurve(37.8, 97.9, 0.0, 20.7));
                a.Add(new VCurve(35.7, 92.9, 0.0, 20.7));
                a.Add(new VLine(35.7, 76.8));
                a.Add(new VCurve(35.5, 75.6, -5.4, -9.3));
                a.Add(new VCurve(34.7, 74.3, -5.5, -7.4));
                a.Add(new VCurve(33.7, 73.0, 3.1, -0.3));
                a.Add(new VCurve(32.4, 71.7, -9.0, -3.0));
                a.Add(new VCurve(31.2, 70.5, 15.5, -0.4));
                a.Add(new VCurve(30.0, 69.5, -14.3, -1.0));
                a.Add(new VCurve(29.1, 68.7, 33.7, -1.6));
                a.Add(new VCurve(21.9, 63.1, 10.2, -3.7));
                a.Add(new VCurve(18.4, 61.3, -14.9, -2.3));
                a.Add(new VCurve(14.4, 59.2, 6.3, 1.2));
                a.Add(new VCurve(10.9, 56.9, -2.9, 3.3));
                a.Add(new VCurve(8.1, 53.9, 2.5, 10.9));
                a.Add(new VCurve(7.1, 50.0, -1.4, 12.9));
                a.Add(new VCurve(10.9, 38.5, 4.8, 17.8));
                a.Add(new VCurve(21.4, 33.9, -4.4, 23.5));
                a.Add(new VCurve(28.6, 35.2, 1.6, 8.9));
                a.Add(new VLine(28.6, 14.3));
                a.Add(new VCurve(32.8, 4.2, -1.0, 20.7));
                a.Add(new VCurve(42.8, 0.0, 1.2, 20.7));
                a.Add(new VCurve(52.9, 4.2, -0.6, 20.6));
                a.Add(new VCurve(57.1, 14.3, 0.6, 20.8));
                a.Add(new VLine(57.1, 23.7));
                a.Add(new VCurve(63.8, 25.8, -1.5, 11.7));
                a.Add(new VCurve(66.2, 25.6, -0.9, 3.6));
                a.Add(new VCurve(76.1, 29.0, 1.0, 17.2));
                a.Add(new VCurve(88.4, 33.7, 4.9, 21.7));
                a.Add(new VCurve(92.9, 46.4, -5.2, 19.6));
                a.Add(default(VClose));
                break;
            }

            // Reached with no elements when Index matched no case.
            return a;
        }

        /// <summary>
        /// Must match the three case labels in Vectors, the same count as HandORightSymbol, since
        /// both symbols hold the same parts.
        /// </summary>
        public override int Count {
            get {
                return 3;
            }
        }

		#endregion
	}
}
