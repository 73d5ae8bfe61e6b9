/*
 * Supplies the two-part vector outline of the ShareSquare symbol, filed under directional icons.
 * Part 0 is a curved shape with a pointed head, and part 1 is a rounded square that fills the
 * whole 0–100 box. Vectors builds a new list for each call, running from a VMove to a VClose.
 * Count reports that indices 0 and 1 are the valid parts.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class ShareSquareSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.DirectionalIcons; } }
        public override Symbols Name { get { return Symbols.ShareSquare; } }

        /// <summary>
        /// Each call returns a new list. Any Index other than 0 or 1 falls through the switch and
        /// returns the empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> _result = new List<IVElement>();

            switch (Index)
            {
                #region
                // In part 0 the head's point is at (89.6, 37.5), and its slanted edges run back to
                // x=65.4. The body leaves the head at x=58.3 between y=25 and y=50, so it is 25
                // units wide there, and it curves away to a tail near (29.2, 89.6).
                case 0:
                    {
                        _result.Add(new VMove(65.4, 63.3));

                        _result.Add(new VLine(88.3, 40.4));

                        _result.Add(new VCurve(89.6, 37.5, 1, -20.7));
                        _result.Add(new VCurve(88.3, 34.6, -1, -20.7));

                        _result.Add(new VLine(65.4, 11.7));
                        _result.Add(new VCurve(60.9, 10.7, 0.5, -34.7));
                        _result.Add(new VCurve(58.3, 14.6, 1.2, -33.1));

                        _result.Add(new VLine(58.3, 25));
                        // These curves carry the y=25 edge out to (16.7, 62.5) and round the tail.
                        _result.Add(new VCurve(44.3, 26.3, 4.6, -4.9));
                        _result.Add(new VCurve(33.7, 29.6, 7.8, -6.1));
                        _result.Add(new VCurve(26.3, 34.7, 1.8, -8.2));
                        _result.Add(new VCurve(21.3, 41, 5.1, -6.7));
                        _result.Add(new VCurve(18.4, 48, -3.3, -6.6));
                        _result.Add(new VCurve(17, 55.3, 5.5, -4.1));
                        _result.Add(new VCurve(16.7, 62.5, -4.2, -2.5));

                        _result.Add(new VCurve(27.5, 88.8, -11.7, -15.8));
                        _result.Add(new VCurve(29.2, 89.6, 1.2, -23.4));
                        _result.Add(new VCurve(30, 89.4, 1.1, -11.8));
                        _result.Add(new VCurve(31.3, 87.2, -0.7, -38.3));
                        // The outline returns along the other edge to (58.3, 50). It then rises to
                        // y=60.4 and rounds back to the VMove point (65.4, 63.3).
                        _result.Add(new VCurve(35.3, 56.4, 22.4, 18.8));

                        _result.Add(new VCurve(43.8, 51.5, -6.2, 14.5));
                        _result.Add(new VCurve(58.3, 50, -11.8, 6.5));

                        _result.Add(new VLine(58.3, 60.4));

                        _result.Add(new VCurve(60.9, 64.3, -1.2, -33.1));
                        _result.Add(new VCurve(62.5, 64.6, 2.1, -10));
                        _result.Add(new VCurve(65.4, 63.3, -1, -20.7));
                        _result.Add(new VClose());

                        break;
                    }
                #endregion

                #region
                case 1:
                    {
                        // Part 1's straight edges lie on x=0, x=100, y=0 and y=100. Each corner
                        // pair replaces the last 18.7 or 18.8 units of both edges, for example
                        // from (100, 81.2) round to (81.2, 100).
                        _result.Add(new VMove(100, 18.7));
                        _result.Add(new VLine(100, 81.2));
                        _result.Add(new VCurve(94.5, 94.5, -0.1, 20.7));
                        _result.Add(new VCurve(81.2, 100, 0.1, 20.7));
                        _result.Add(new VLine(18.8, 100));
                        _result.Add(new VCurve(5.5, 94.5, -0.1, 20.7));
                        _result.Add(new VCurve(0, 81.2, 0.1, 20.7));
                        _result.Add(new VLine(0, 18.7));
                        _result.Add(new VCurve(5.5, 5.5, -0.1, 20.7));
                        _result.Add(new VCurve(18.8, 0, 0.1, 20.7));
                        _result.Add(new VLine(81.2, 0));
                        _result.Add(new VCurve(94.5, 5.5, -0.1, 20.7));
                        _result.Add(new VCurve(100, 18.7, 0.1, 20.7));
                        _result.Add(new VClose());

                        break;
                    }
                    #endregion
            }

            return _result;
        }

        /// <summary>
        /// Count equals the number of case labels in Vectors. Keep the two in step so that indices
        /// 0 to Count - 1 all return an outline.
        /// </summary>
        public override int Count { get { return 2; } }
    }
}
