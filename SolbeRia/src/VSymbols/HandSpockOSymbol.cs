/*
 * Provides the HandSpockO symbol, in the HandIcons category, as two vector paths. Vectors builds a
 * new list on each call. Index 0 and 1 each produce one path that opens with VMove, passes through
 * VLine and VCurve steps, comes back to its start and ends with VClose. Any other index returns
 * the list empty. Count reports 2 to match. Every point of path 0 falls inside the x and y range
 * of path 1.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class HandSpockOSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.HandIcons; } }
        public override Symbols Name { get { return Symbols.HandSpockO; } }

        /// <summary>
        /// Index picks the path. With no default branch, an unexpected index is not an error but
        /// yields zero elements.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> el = new List<IVElement>();

            switch (Index)
            {
                // Case 0 spans x 6.7 to 93.3 and y 10.0 to 90.0, and it closes back at (42.5,
                // 10.0).
                case 0:
                    el.Add(new VMove(42.5, 10.0));
                    el.Add(new VCurve(38.4, 11.8, 1.0, -21.8));
                    el.Add(new VCurve(36.7, 16.0, -1.0, -19.6));
                    el.Add(new VCurve(36.9, 17.5, -0.6, -5.3));
                    // Three pairs of straight runs meet y 50.0: 44.7 to 43.3 here, 76.6 to 75.3,
                    // and 63.3 to 56.7. The path therefore touches that line at three separate
                    // places, with gaps of 1.4, 1.3 and 6.6.
                    el.Add(new VLine(44.7, 50.0));
                    el.Add(new VLine(43.3, 50.0));
                    el.Add(new VLine(37.3, 24.9));
                    el.Add(new VCurve(35.2, 21.7, 0.2, -17.4));
                    el.Add(new VCurve(31.6, 20.4, -0.1, -17.3));
                    el.Add(new VCurve(27.5, 22.2, 0.2, -21.6));
                    el.Add(new VCurve(25.8, 26.4, -0.2, -19.8));
                    el.Add(new VCurve(26.0, 27.9, -12.8, -5.1));
                    el.Add(new VCurve(28.1, 36.3, -41.9, -0.1));
                    el.Add(new VCurve(31.6, 51.0, 2.5, 0.1));
                    el.Add(new VCurve(33.3, 58.2, 47.2, 0.6));
                    // From (33.3, 58.2) the path runs straight to (33.3, 70.0) and then diagonally
                    // to (17.3, 58.0), the smallest x reached before the curves down to x 6.7.
                    el.Add(new VLine(33.3, 70.0));
                    el.Add(new VLine(17.3, 58.0));
                    el.Add(new VCurve(13.3, 56.7, -0.1, -16.9));
                    el.Add(new VCurve(8.6, 58.6, -0.2, -20.3));
                    el.Add(new VCurve(6.7, 63.2, 0.2, -21.1));
                    el.Add(new VCurve(9.6, 68.9, -1.6, -24.6));
                    // The stretch from (36.0, 88.6) to (76.1, 90.0) holds the largest y values of
                    // case 0, up to 90.0.
                    el.Add(new VLine(36.0, 88.6));
                    el.Add(new VCurve(39.9, 90.0, 0.5, -16.9));
                    el.Add(new VLine(76.1, 90.0));
                    el.Add(new VCurve(79.2, 88.9, -0.1, -17.3));
                    el.Add(new VCurve(80.9, 86.2, 0.1, -17.1));
                    el.Add(new VLine(86.1, 65.3));
                    el.Add(new VCurve(86.7, 60.7, -15.3, -5.2));
                    el.Add(new VCurve(87.1, 56.2, 17.0, 4.7));
                    el.Add(new VLine(93.2, 31.4));
                    el.Add(new VCurve(93.3, 30.0, -3.1, -6.1));
                    el.Add(new VCurve(91.6, 25.9, -0.4, -20.7));
                    el.Add(new VCurve(87.4, 24.2, -0.2, -20.7));
                    el.Add(new VCurve(83.9, 25.5, -1.5, -17.9));
                    el.Add(new VCurve(81.8, 28.7, 1.5, -16.7));
                    el.Add(new VLine(76.6, 50.0));
                    el.Add(new VLine(75.3, 50.0));
                    el.Add(new VLine(82.1, 21.5));
                    el.Add(new VCurve(82.3, 20.1, 0.6, -5.3));
                    el.Add(new VCurve(80.6, 15.9, 0.6, -20.3));
                    el.Add(new VCurve(76.5, 14.2, -1.3, -21.2));
                    el.Add(new VCurve(72.9, 15.4, -0.6, -17.3));
                    el.Add(new VCurve(70.8, 18.6, -0.2, -17.4));
                    el.Add(new VLine(63.3, 50.0));
                    el.Add(new VLine(56.7, 50.0));
                    el.Add(new VLine(48.1, 14.5));
                    el.Add(new VCurve(46.1, 11.2, 0.2, -17.4));
                    el.Add(new VCurve(42.5, 10.0, 0.6, -17.3));
                    el.Add(new VClose());
                    break;
                // Case 1 is the outer path, spanning x 0.0 to 100.0 and y 3.3 to 96.7, and it
                // starts and ends at (76.1, 96.7).
                case 1:
                    el.Add(new VMove(76.1, 96.7));
                    el.Add(new VLine(39.9, 96.7));
                    el.Add(new VCurve(32.0, 94.0, 0.0, 16.7));
                    el.Add(new VLine(5.6, 74.2));
                    el.Add(new VCurve(1.5, 69.3, 0.0, 11.4));
                    el.Add(new VCurve(0.0, 63.2, 0.4, 12.0));
                    el.Add(new VCurve(3.9, 53.9, -0.1, 20.9));
                    el.Add(new VCurve(13.3, 50.0, 0.1, 20.5));
                    // These short curves step from (13.3, 50.0) to (25.9, 56.1) in small
                    // increments before the straight line to (19.5, 29.5).
                    el.Add(new VCurve(15.9, 50.3, -0.1, 5.5));
                    el.Add(new VCurve(18.0, 50.9, 8.4, 2.2));
                    el.Add(new VCurve(20.2, 51.9, -11.5, 5.9));
                    el.Add(new VCurve(22.0, 53.1, 17.6, 1.5));
                    el.Add(new VCurve(24.0, 54.7, -22.0, 0.7));
                    el.Add(new VCurve(25.9, 56.1, 24.1, -1.0));
                    el.Add(new VLine(19.5, 29.5));
                    el.Add(new VCurve(19.2, 26.4, 9.9, 4.8));
                    el.Add(new VCurve(22.3, 18.0, 0.5, 18.7));
                    el.Add(new VCurve(30.2, 13.9, -0.3, 19.6));
                    el.Add(new VCurve(34.4, 6.3, 0.1, 18.2));
                    el.Add(new VCurve(42.5, 3.3, -0.4, 18.6));
                    el.Add(new VCurve(50.2, 6.0, 0.0, 17.4));
                    el.Add(new VCurve(54.6, 12.9, -0.2, 17.1));
                    // The path goes straight from (54.6, 12.9) to (60.0, 35.2) and on to (64.3,
                    // 17.1), a V between the curved parts either side.
                    el.Add(new VLine(60.0, 35.2));
                    el.Add(new VLine(64.3, 17.1));
                    el.Add(new VCurve(68.7, 10.2, 0.2, 17.1));
                    el.Add(new VCurve(76.5, 7.5, 0.0, 17.4));
                    el.Add(new VCurve(84.4, 10.3, 0.7, 18.0));
                    el.Add(new VCurve(88.7, 17.6, -0.6, 17.8));
                    el.Add(new VCurve(96.8, 21.6, 0.5, 18.9));
                    el.Add(new VCurve(100.0, 30.0, -0.3, 19.4));
                    el.Add(new VCurve(99.6, 33.0, 1.8, 6.4));
                    el.Add(new VLine(93.6, 57.8));
                    el.Add(new VCurve(93.3, 61.3, -16.8, -5.0));
                    el.Add(new VCurve(92.7, 66.9, -3.5, 5.6));
                    el.Add(new VLine(87.4, 87.8));
                    el.Add(new VCurve(83.3, 94.2, 0.2, 17.0));
                    el.Add(new VCurve(76.1, 96.7, 0.0, 17.3));
                    el.Add(new VClose());
                    break;
            }

            // An index other than 0 or 1 leaves the switch without adding anything, so the empty
            // list comes back.
            return el;
        }

        /// <summary>
        /// This matches the two case labels in Vectors and must change with them.
        /// </summary>
        public override int Count { get { return 2; } }
    }
}
