/*
 * Supplies the two-part vector outline of the ShareSquareO symbol, filed under directional icons.
 * Vectors builds a new list of path elements for one part index, and Count tells callers that
 * indices 0 and 1 are the valid parts. Each part starts with a VMove and ends with a VClose, with
 * VLine and VCurve elements in between whose coordinates stay within 0 to 100. Part 0 is an open
 * frame and part 1 is a shape that fills the frame's open corner. The parts do not depend on each
 * other, so they can be requested in any order.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class ShareSquareOSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.DirectionalIcons; } }
        public override Symbols Name { get { return Symbols.ShareSquareO; } }

        /// <summary>
        /// A new list is built on every call, so a caller can change the returned list without
        /// affecting later calls. An Index other than 0 or 1 matches no case, and the method
        /// returns the empty list instead of throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> _result = new List<IVElement>();

            switch (Index)
            {
                #region
                // Part 0 is a band 7.7 units thick. Its outer edge lies on x=0, y=96.2 and x=84.6,
                // and its inner edge lies on x=7.7, y=88.5 and x=76.9 (0 + 7.7 = 7.7, 96.2 - 7.7 =
                // 88.5). The edge on y=11.5 stops at x=32.6 and the edge on x=84.6 stops at
                // y=63.3, which leaves the corner between them open.
                case 0:
                    {
                        _result.Add(new VMove(84.6, 63.3));
                        _result.Add(new VLine(84.6, 78.8));

                        // Each rounded corner is a pair of VCurve elements. This pair takes the
                        // outline from (84.6, 78.8) to (67.3, 96.2). The fourth argument, 20.7, is
                        // the same in both halves, while the third argument changes sign.
                        _result.Add(new VCurve(79.5, 91.1, -0.1, 20.7));
                        _result.Add(new VCurve(67.3, 96.2, 0.1, 20.7));

                        _result.Add(new VLine(17.3, 96.2));

                        _result.Add(new VCurve(5.1, 91.1, -0.1, 20.7));
                        _result.Add(new VCurve(0, 78.8, 0.1, 20.7));

                        _result.Add(new VLine(0, 28.8));

                        _result.Add(new VCurve(5.1, 16.6, -0.1, 20.7));
                        _result.Add(new VCurve(17.3, 11.5, 0.1, 20.7));

                        _result.Add(new VLine(32.6, 11.5));
                        _result.Add(new VLine(32.6, 11.5));

                        // These curves turn the open end of the outer edge at y=11.5 back toward
                        // the inner edge, which they reach at (24, 19.2).
                        _result.Add(new VCurve(34, 12.1, -1, 20.7));
                        _result.Add(new VCurve(34.6, 13.5, 1, 20.7));

                        _result.Add(new VCurve(33, 15.4, 0.8, 41.3));
                        _result.Add(new VCurve(25, 19, 5.4, -5.5));

                        _result.Add(new VCurve(24, 19.2, 14.7, 8.8));

                        // The inner edge runs along y=19.2, so this wall is also 19.2 - 11.5 = 7.7
                        // thick.
                        _result.Add(new VLine(17.3, 19.2));

                        _result.Add(new VCurve(10.5, 22.1, -0.2, -20.7));
                        _result.Add(new VCurve(7.7, 28.8, 0.2, -20.7));

                        _result.Add(new VLine(7.7, 78.8));

                        _result.Add(new VCurve(10.5, 85.6, -0.2, -20.7));
                        _result.Add(new VCurve(17.3, 88.5, 0.2, -20.7));

                        _result.Add(new VLine(67.3, 88.5));

                        _result.Add(new VCurve(74.1, 85.6, -0.2, -20.7));
                        _result.Add(new VCurve(76.9, 78.8, 0.2, -20.7));

                        // The inner edge stops at y=66. The following curves carry the open end
                        // back out to x=84.6, and the last one ends exactly on the VMove point
                        // (84.6, 63.3) before VClose.
                        _result.Add(new VLine(76.9, 66));

                        _result.Add(new VCurve(78, 64.2, -2.7, 29.4));
                        _result.Add(new VCurve(81.2, 62, -3.5, -7.8));

                        _result.Add(new VCurve(83.4, 61.5, 3.4, 33.5));
                        _result.Add(new VCurve(84.6, 63.3, 4.8, 32.8));

                        _result.Add(new VClose());

                        break;
                    }
                #endregion

                #region
                // Part 1 has a pointed end at (100, 30.8), between (98.9, 28.1) and (98.9, 33.5).
                // Its straight section at x=69.2 runs from y=19.2 to y=42.3, so it is 23.1 wide,
                // and it bends away to a tail near (26.9, 80.8).
                case 1:
                    {
                        _result.Add(new VMove(98.9, 33.5));

                        // This slanted edge and the one at (75.8, 5) to (98.9, 28.1) meet at the
                        // pointed end. They end at x=69.2, where the outline narrows to the
                        // 23.1-wide section.
                        _result.Add(new VLine(75.8, 56.6));

                        _result.Add(new VCurve(73.1, 57.7, -0.9, 21.5));
                        _result.Add(new VCurve(71.6, 57.4, -3.8, 9.2));

                        _result.Add(new VCurve(69.2, 53.8, 0.5, 32.7));

                        _result.Add(new VLine(69.2, 42.3));

                        _result.Add(new VLine(59.6, 42.3));

                        // From (59.6, 42.3) the edge with the larger y curves out to the tail. The
                        // run of curves that follows brings the outline round to the other side at
                        // (59.6, 19.2).
                        _result.Add(new VCurve(33.3, 50.2, 17.7, -20.2));
                        _result.Add(new VCurve(28.8, 78.6, -17.9, -20.1));

                        _result.Add(new VCurve(27.6, 80.6, -3.6, 36.1));
                        _result.Add(new VCurve(26.9, 80.8, 17.6, 5.4));

                        _result.Add(new VCurve(25.4, 80, -0.8, 24.6));
                        _result.Add(new VCurve(24.1, 78.1, -4.1, 1.1));

                        _result.Add(new VCurve(21.7, 74, -24.4, 1.3));
                        _result.Add(new VCurve(18.8, 68, 2.9, 2.3));

                        _result.Add(new VCurve(16.4, 61.2, -6.6, 3.8));
                        _result.Add(new VCurve(15.4, 53.8, 5, 6.5));

                        _result.Add(new VCurve(15.6, 48.4, 3.8, 2.1));
                        _result.Add(new VCurve(16.4, 43, -3.8, 3.3));

                        _result.Add(new VCurve(18.1, 37.7, 3, 4.9));
                        _result.Add(new VCurve(20.9, 32.8, -3.9, 5.1));

                        _result.Add(new VCurve(25.1, 28.3, 0.1, 6.5));
                        _result.Add(new VCurve(30.7, 24.6, -5.3, 5.3));

                        _result.Add(new VCurve(38.2, 21.7, -3.4, 5.1));
                        _result.Add(new VCurve(47.8, 19.9, -6, 3.8));

                        _result.Add(new VCurve(59.6, 19.2, -3.8, 3));

                        _result.Add(new VLine(69.2, 19.2));

                        // After the straight stretch back to x=69.2 on y=19.2, the outline rises
                        // to y=7.7 to begin the second slanted edge.
                        _result.Add(new VLine(69.2, 7.7));

                        _result.Add(new VCurve(71.6, 4.1, -0.5, 32.7));
                        _result.Add(new VCurve(73.1, 3.8, 3.8, 9.2));

                        _result.Add(new VCurve(75.8, 5, -1, 20.7));

                        _result.Add(new VLine(98.9, 28.1));

                        // This final pair rounds the point through (100, 30.8) and ends on the
                        // starting point (98.9, 33.5).
                        _result.Add(new VCurve(100, 30.8, 1, 20.7));
                        _result.Add(new VCurve(98.9, 33.5, -1, 20.7));

                        _result.Add(new VClose());

                        break;
                    }
                    #endregion
            }

            return _result;
        }

        /// <summary>
        /// This value must match the number of case labels in Vectors. If a part is added or
        /// removed, change it too, so that every index from 0 to Count - 1 yields a non-empty
        /// outline.
        /// </summary>
        public override int Count { get { return 2; } }
    }
}
