/*
 * Supplies the vector outline of the HandORight symbol, in the directional icon category, as three
 * element lists requested one at a time by index. Vectors builds the list for one index on each
 * call, and Count tells a caller how many indices exist. Each list starts with a VMove, continues
 * with VCurve and VLine elements, ends with a VClose, and its last coordinate pair repeats its
 * first. Every coordinate lies between 0 and 100 on both axes.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace SolbeRia.Art.VSymbols {
    /// <summary>
    /// Keeps no fields: every member returns a constant or a list built during the call, so
    /// repeated calls give equal results.
    /// </summary>
    public class HandORightSymbol : AVSymbol {
        #region Public Methods

        /// <summary>
        /// HandOUpSymbol reports the same category, so the two hands are grouped together.
        /// </summary>
        public override SymbolCategories Category {
            get {
                return SymbolCategories.DirectionalIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.HandORight;
            }
        }

        /// <summary>
        /// Index picks a switch case; any value other than 0, 1 or 2, negatives included, matches
        /// no case and yields an empty list instead of an exception. A new list is allocated per
        /// call, so a caller changing it does not affect later results.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> a = new List<IVElement>();

            switch(Index) {
            // Part 0 is a small loop of eight curves around (10.7, 75.0): its points sit 3.6 units
            // from that centre, at x 7.1 and 14.3 and at y 71.4 and 78.6, inside the left band of
            // part 2 that spans x 0 to 23.2 and y 35.7 to 85.7.
            case 0:
                a.Add(new VMove(14.3, 75.0));
                a.Add(new VCurve(13.2, 72.5, -1.0, -20.7));
                a.Add(new VCurve(10.7, 71.4, 1.0, -20.7));
                a.Add(new VCurve(8.2, 72.5, -1.0, -20.7));
                a.Add(new VCurve(7.1, 75.0, 1.0, -20.7));
                a.Add(new VCurve(8.2, 77.5, -1.0, -20.7));
                a.Add(new VCurve(10.7, 78.6, 1.0, -20.7));
                a.Add(new VCurve(13.2, 77.5, -1.0, -20.7));
                a.Add(new VCurve(14.3, 75.0, 1.0, -20.7));
                a.Add(default(VClose));
                break;
            // Part 1 is an inner outline spanning x 21.4 to 92.9 and y 14.3 to 85.7, within part
            // 2's extent; its straight edge at x 21.4, from y 42.9 to 78.6, sits 1.8 units inside
            // part 2's band edge at x 23.2.
            case 1:
                a.Add(new VMove(92.9, 42.9));
                a.Add(new VCurve(90.7, 37.9, -2.1, -20.9));
                a.Add(new VCurve(85.7, 35.7, 2.7, -20.5));
                a.Add(new VLine(53.6, 35.7));
                a.Add(new VCurve(54.4, 33.0, -12.4, 11.6));
                a.Add(new VCurve(56.2, 29.9, 0.1, 2.8));
                a.Add(new VCurve(58.1, 26.1, -8.1, -6.1));
                a.Add(new VCurve(58.9, 21.4, 0.7, -8.8));
                a.Add(new VCurve(56.4, 16.0, 6.9, -26.0));
                a.Add(new VCurve(50.0, 14.3, -7.5, -15.2));
                a.Add(new VCurve(45.0, 22.0, -42.1, -12.2));
                a.Add(new VCurve(42.9, 25.7, 17.0, 1.2));
                a.Add(new VCurve(36.7, 33.8, -9.0, 4.1));
                a.Add(new VCurve(31.0, 39.7, 23.5, 3.1));
                a.Add(new VCurve(23.2, 42.9, 6.5, 17.7));
                a.Add(new VLine(21.4, 42.9));
                a.Add(new VLine(21.4, 78.6));
                a.Add(new VLine(23.2, 78.6));
                a.Add(new VCurve(32.5, 80.4, -8.4, 8.0));
                a.Add(new VCurve(43.3, 83.9, -0.8, -0.3));
                a.Add(new VCurve(53.3, 85.7, 6.3, -7.8));
                a.Add(new VCurve(63.9, 76.4, 6.2, -49.6));
                a.Add(new VCurve(63.6, 73.3, -3.9, -4.1));
                a.Add(new VCurve(66.3, 70.3, -4.8, -16.3));
                a.Add(new VCurve(67.2, 66.2, 2.4, -11.3));
                a.Add(new VCurve(66.2, 62.4, 0.2, -13.1));
                a.Add(new VCurve(69.2, 55.7, 1.6, -21.5));
                a.Add(new VCurve(68.6, 52.7, -6.4, -7.9));
                a.Add(new VCurve(67.2, 50.0, 9.0, -10.0));
                a.Add(new VLine(85.7, 50.0));
                a.Add(new VCurve(90.7, 47.9, -1.0, -20.7));
                a.Add(new VCurve(92.9, 42.9, 1.0, -20.7));
                a.Add(default(VClose));
                break;
            // Part 2 is the outermost outline, touching x 0 and x 100 and spanning y 7.1 to 92.9;
            // HandOUpSymbol holds the same points turned a quarter turn, so shape changes here
            // need matching edits there.
            case 2:
                a.Add(new VMove(100.0, 42.8));
                a.Add(new VCurve(95.8, 52.9, -0.6, 20.6));
                a.Add(new VCurve(85.7, 57.1, 0.6, 20.8));
                a.Add(new VLine(76.3, 57.1));
                a.Add(new VCurve(74.2, 63.8, -1.5, 11.7));
                a.Add(new VCurve(74.4, 66.2, -0.9, 3.6));
                a.Add(new VCurve(71.0, 76.1, 1.0, 17.2));
                a.Add(new VCurve(66.3, 88.4, 4.9, 21.7));
                a.Add(new VCurve(53.6, 92.9, -5.2, 19.6));
                a.Add(new VCurve(35.7, 89.0, -10.5, 8.5));
                a.Add(new VCurve(23.2, 85.7, 25.3, -6.5));
                a.Add(new VLine(7.1, 85.7));
                a.Add(new VCurve(2.1, 83.6, 0.0, 20.7));
                a.Add(new VCurve(0.0, 78.6, 0.0, 20.7));
                a.Add(new VLine(0.0, 42.9));
                a.Add(new VCurve(2.1, 37.8, 0.0, 20.7));
                a.Add(new VCurve(7.1, 35.7, 0.0, 20.7));
                a.Add(new VLine(23.2, 35.7));
                a.Add(new VCurve(24.4, 35.5, -5.4, -9.3));
                a.Add(new VCurve(25.7, 34.7, -5.5, -7.4));
                a.Add(new VCurve(27.0, 33.7, 3.1, -0.3));
                a.Add(new VCurve(28.3, 32.4, -9.0, -3.0));
                a.Add(new VCurve(29.5, 31.2, 15.5, -0.4));
                a.Add(new VCurve(30.5, 30.0, -14.3, -1.0));
                a.Add(new VCurve(31.3, 29.1, 33.7, -1.6));
                a.Add(new VCurve(36.9, 21.9, 10.2, -3.7));
                a.Add(new VCurve(38.7, 18.4, -14.9, -2.3));
                a.Add(new VCurve(40.8, 14.4, 6.3, 1.2));
                a.Add(new VCurve(43.1, 10.9, -2.9, 3.3));
                a.Add(new VCurve(46.1, 8.1, 2.5, 10.9));
                a.Add(new VCurve(50.0, 7.1, -1.4, 12.9));
                a.Add(new VCurve(61.5, 10.9, 4.8, 17.8));
                a.Add(new VCurve(66.1, 21.4, -4.4, 23.5));
                a.Add(new VCurve(64.8, 28.6, 1.6, 8.9));
                a.Add(new VLine(85.7, 28.6));
                a.Add(new VCurve(95.8, 32.8, -1.0, 20.7));
                a.Add(new VCurve(100.0, 42.8, 1.2, 20.7));
                a.Add(default(VClose));
                break;
            }

            // Reached with an empty list when Index matched no case.
            return a;
        }

        /// <summary>
        /// Must equal the number of case labels in Vectors, three here, so that indices 0 to Count
        /// - 1 reach every part and no index in that range returns an empty list.
        /// </summary>
        public override int Count {
            get {
                return 3;
            }
        }

		#endregion
	}
}
