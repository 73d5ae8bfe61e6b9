/*
 * Supplies the Header outline, in the text editor icon category, as one element list at index 0.
 * The list is a single closed loop that starts and ends at (97.1, 96.0) and traces two upright
 * stems joined by a horizontal bar, with a wider cap at both ends of each stem, inside x 0 to 100
 * and y 4.0 to 96.0. Count is 1 to match the one case in Vectors.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace SolbeRia.Art.VSymbols {
    public class HeaderSymbol : AVSymbol {
        #region Public Methods

        public override SymbolCategories Category {
            get {
                return SymbolCategories.TextEditorIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.Header;
            }
        }

        /// <summary>
        /// Only Index 0 has a case; every other value returns an empty list, and each call builds a
        /// new one.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> a = new List<IVElement>();

            switch(Index) {
            case 0:
                // The loop begins on the cap at the right stem's end near y 96, which spans x 62.4
                // to 100.0, and runs along it toward x 65.3.
                a.Add(new VMove(97.1, 96.0));
                a.Add(new VCurve(89.2, 95.8, -16.8, 0.9));
                a.Add(new VCurve(81.2, 95.6, 16.3, -0.9));
                a.Add(new VCurve(73.3, 95.8, -16.7, -0.9));
                a.Add(new VCurve(65.3, 96.0, 16.7, 0.9));
                a.Add(new VCurve(63.1, 94.8, -0.4, 27.5));
                a.Add(new VCurve(62.4, 92.1, -0.8, 14.5));
                a.Add(new VCurve(63.4, 89.3, 9.3, 21.9));
                a.Add(new VCurve(65.7, 88.3, 0.7, 16.4));
                a.Add(new VCurve(68.8, 87.9, -7.1, -2.0));
                a.Add(new VCurve(71.5, 87.0, 11.3, -9.3));
                a.Add(new VCurve(73.4, 78.6, -30.5, -19.0));
                // Inner side of the right stem at x 73.4, meeting the bar's edge at y 53.1; the
                // bar's other edge is at y 43.5, so the bar is 9.6 units thick between x 26.7 and
                // 73.4.
                a.Add(new VLine(73.4, 55.2));
                a.Add(new VCurve(73.3, 53.3, 17.7, -2.2));
                a.Add(new VCurve(70.3, 53.1, -23.5, -5.9));
                a.Add(new VLine(29.9, 53.1));
                a.Add(new VCurve(26.8, 53.3, 24.1, -5.8));
                a.Add(new VCurve(26.7, 55.2, -17.7, -2.2));
                // Inner side of the left stem at x 26.7, then the cap at its end, spanning x 1.3
                // to 39.1 near y 96.
                a.Add(new VLine(26.7, 77.4));
                a.Add(new VCurve(28.9, 87.2, 32.4, -18.6));
                a.Add(new VCurve(31.8, 88.0, -13.7, -11.0));
                a.Add(new VCurve(35.2, 88.2, 6.3, -1.8));
                a.Add(new VCurve(37.9, 89.1, 0.3, 15.7));
                a.Add(new VCurve(39.1, 91.8, -7.1, 25.1));
                a.Add(new VCurve(38.3, 94.7, 0.7, 13.2));
                a.Add(new VCurve(36.2, 96.0, 1.8, 29.1));
                a.Add(new VCurve(27.8, 95.8, -16.3, 0.8));
                a.Add(new VCurve(19.5, 95.6, 16.8, -0.8));
                a.Add(new VCurve(11.8, 95.8, -16.4, -0.9));
                a.Add(new VCurve(4.2, 96.0, 17.0, 0.9));
                a.Add(new VCurve(2.1, 94.8, -2.0, 28.4));
                a.Add(new VCurve(1.3, 92.1, 0.5, 13.8));
                a.Add(new VCurve(2.2, 89.4, 9.6, 20.5));
                a.Add(new VCurve(4.4, 88.3, 1.2, 16.8));
                a.Add(new VCurve(7.3, 87.9, -7.1, -1.5));
                a.Add(new VCurve(9.8, 87.0, 10.8, -9.8));
                a.Add(new VCurve(11.8, 78.4, -29.7, -18.4));
                // Outer side of the left stem at x 11.7 from y 75.0 to 26.3; with the inner side
                // at 26.7 the stem is 15.0 wide, the same as the right stem between 73.4 and 88.4.
                a.Add(new VLine(11.7, 75.0));
                a.Add(new VLine(11.7, 26.3));
                a.Add(new VCurve(11.7, 24.7, -38.5, 0.2));
                a.Add(new VCurve(11.7, 22.5, 13.0, -1.4));
                a.Add(new VCurve(11.6, 20.2, -14.9, -0.1));
                a.Add(new VCurve(11.4, 17.7, 9.3, -2.6));
                a.Add(new VCurve(11.0, 15.5, -3.7, -1.4));
                a.Add(new VCurve(10.4, 13.6, 9.1, -7.9));
                a.Add(new VCurve(9.4, 12.5, 6.6, -11.4));
                a.Add(new VCurve(6.7, 11.8, -13.3, -12.4));
                a.Add(new VCurve(3.5, 11.7, 6.7, -1.6));
                // Cap at the left stem's other end, spanning x 0.0 to 37.6 and reaching y 4.0.
                a.Add(new VCurve(1.1, 10.9, 0.2, 17.2));
                a.Add(new VCurve(0.0, 8.2, -9.4, 23.8));
                a.Add(new VCurve(0.7, 5.3, 1.0, 12.7));
                a.Add(new VCurve(2.9, 4.0, 1.5, 29.7));
                a.Add(new VCurve(11.2, 4.2, -16.8, 0.8));
                a.Add(new VCurve(19.5, 4.4, 16.8, -0.8));
                a.Add(new VCurve(27.1, 4.2, -16.8, -0.9));
                a.Add(new VCurve(34.7, 4.0, 16.8, 0.9));
                a.Add(new VCurve(36.9, 5.3, -0.4, 29.1));
                a.Add(new VCurve(37.6, 8.2, -0.7, 13.2));
                a.Add(new VCurve(36.6, 10.8, 9.8, 23.4));
                a.Add(new VCurve(34.3, 11.6, 0.2, 16.1));
                a.Add(new VCurve(31.4, 11.9, -6.7, -1.5));
                a.Add(new VCurve(28.8, 12.6, 11.6, -11.6));
                a.Add(new VCurve(26.7, 22.2, -32.9, -18.1));
                // Inner side of the left stem from y 22.2 to 41.4, then the bar's edge at y 43.5
                // from x 29.1 to 71.0, then the right stem's inner side back to y 22.2.
                a.Add(new VLine(26.7, 41.4));
                a.Add(new VCurve(26.8, 43.3, 15.6, -2.0));
                a.Add(new VCurve(29.1, 43.5, -16.3, -5.1));
                a.Add(new VLine(71.0, 43.5));
                a.Add(new VCurve(73.3, 43.3, 15.4, -5.2));
                a.Add(new VCurve(73.4, 41.4, -15.6, -2.0));
                a.Add(new VLine(73.4, 22.2));
                // Cap at the right stem's other end, spanning x 62.4 to 99.6 and reaching y 4.0.
                a.Add(new VCurve(71.3, 12.6, 32.9, -18.1));
                a.Add(new VCurve(67.8, 11.9, -16.7, -11.7));
                a.Add(new VCurve(63.9, 11.1, 9.5, 9.4));
                a.Add(new VCurve(62.4, 8.2, -10.7, 31.3));
                a.Add(new VCurve(63.1, 5.3, 0.7, 13.2));
                a.Add(new VCurve(65.3, 4.0, 0.4, 29.1));
                a.Add(new VCurve(73.3, 4.2, -16.7, 0.9));
                a.Add(new VCurve(81.2, 4.4, 16.7, -0.9));
                a.Add(new VCurve(88.9, 4.2, -16.7, -0.9));
                a.Add(new VCurve(96.6, 4.0, 16.7, 0.9));
                a.Add(new VCurve(98.9, 5.3, -0.4, 29.1));
                a.Add(new VCurve(99.6, 8.2, -0.7, 13.2));
                a.Add(new VCurve(98.6, 10.8, 8.9, 23.4));
                a.Add(new VCurve(96.2, 11.7, -0.1, 16.9));
                a.Add(new VCurve(93.1, 11.8, -6.4, -1.6));
                a.Add(new VCurve(90.5, 12.6, 12.5, -12.1));
                a.Add(new VCurve(88.4, 22.2, -31.8, -17.8));
                // Outer side of the right stem at x 88.4 from y 22.2 to 78.8; the curves after it
                // return to (97.1, 96.0) before the VClose.
                a.Add(new VLine(88.4, 78.8));
                a.Add(new VCurve(90.5, 87.2, 30.3, -19.5));
                a.Add(new VCurve(93.2, 88.0, -12.1, -10.6));
                a.Add(new VCurve(96.4, 88.2, 6.2, -1.8));
                a.Add(new VCurve(98.9, 89.2, 0.5, 16.4));
                a.Add(new VCurve(100.0, 91.8, -7.9, 23.4));
                a.Add(new VCurve(99.3, 94.7, 1.0, 12.7));
                a.Add(new VCurve(97.1, 96.0, 1.5, 29.7));
                a.Add(default(VClose));
                break;
            }

            return a;
        }

        /// <summary>
        /// Matches the single case label in Vectors; raising it without adding cases would make
        /// index 1 return an empty list.
        /// </summary>
        public override int Count {
            get {
                return 1;
            }
        }

		#endregion
	}
}
