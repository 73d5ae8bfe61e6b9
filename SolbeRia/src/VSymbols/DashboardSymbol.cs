/*
 * Describes the Dashboard symbol as seven indexed closed outlines, and Vectors returns one of them
 * per call in a new list. Cases 0, 1, 3, 4 and 5 repeat one small loop at the centres (14.3,
 * 60.7), (25, 35.7), (85.7, 60.7), (50, 25) and (75, 35.7). Case 2 is a separate shape between x
 * 39.6 and 61.7. Case 6 is the large outline spanning the full 0 to 100 width. Category and Name
 * are fixed overrides, and Count tells callers how many indices to request.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Stateless: all reported values are constants returned by overrides.
    /// </summary>
    public class DashboardSymbol: AVSymbol
    {
        #region Properties

        /// <summary>
        /// Groups the symbol under tech icons, returning a constant value.
        /// </summary>
        public override SymbolCategories Category { get { return SymbolCategories.TechIcons; } }
        public override Symbols Name { get { return Symbols.Dashboard; } }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a new list on each call. An Index outside 0 to 6 matches no case and yields an
        /// empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Declare Elements
            List<IVElement> Elements = new List<IVElement>();

            // Handle Case
            switch (Index)
            {
                // Loop centred at (14.3, 60.7). Its eight curve end points lie about 7.1 units
                // from the centre horizontally or vertically, e.g. 21.4 - 14.3 = 7.1, and every
                // curve uses the same trailing pair (0, -20.7).
                case 0:
                    Elements.Add(new VMove(21.4, 60.7));
                    Elements.Add(new VCurve(19.3, 55.7, 0, -20.7));
                    Elements.Add(new VCurve(14.3, 53.6, 0, -20.7));
                    Elements.Add(new VCurve(9.2, 55.7, 0, -20.7));
                    Elements.Add(new VCurve(7.1, 60.7, 0, -20.7));
                    Elements.Add(new VCurve(9.2, 65.8, 0, -20.7));
                    Elements.Add(new VCurve(14.3, 67.9, 0, -20.7));
                    Elements.Add(new VCurve(19.3, 65.8, 0, -20.7));
                    Elements.Add(new VCurve(21.4, 60.7, 0, -20.7));
                    Elements.Add(new VClose());
                    break;

                // The loop from case 0, moved to centre (25, 35.7), a shift of about +10.7 in x
                // and -25 in y. For example, the start x of 21.4 becomes 32.1.
                case 1:
                    Elements.Add(new VMove(32.1, 35.7));
                    Elements.Add(new VCurve(30.1, 30.7, 0, -20.7));
                    Elements.Add(new VCurve(25, 28.6, 0, -20.7));
                    Elements.Add(new VCurve(19.9, 30.7, 0, -20.7));
                    Elements.Add(new VCurve(17.9, 35.7, 0, -20.7));
                    Elements.Add(new VCurve(19.9, 40.8, 0, -20.7));
                    Elements.Add(new VCurve(25, 42.9, 0, -20.7));
                    Elements.Add(new VCurve(30.1, 40.8, 0, -20.7));
                    Elements.Add(new VCurve(32.1, 35.7, 0, -20.7));
                    Elements.Add(new VClose());
                    break;

                // Distinct shape: a straight edge runs from (56, 62.6) to (61.7, 41.2), a curved
                // tip passes near (59, 37), and a return edge leads to (49.1, 60.8). Curves then
                // wrap a base spanning y 60.8 to 81.8 and close at the start point.
                case 2:
                    Elements.Add(new VMove(56, 62.6));
                    Elements.Add(new VLine(61.7, 41.2));
                    Elements.Add(new VCurve(61.2, 38.5, 0.5, -20.2));
                    Elements.Add(new VCurve(59.1, 36.9, 0.3, -19.9));
                    Elements.Add(new VCurve(56.4, 37.2, -0.8, -21.2));
                    Elements.Add(new VCurve(54.7, 39.5, -0.3, -20.5));
                    Elements.Add(new VLine(49.1, 60.8));
                    Elements.Add(new VCurve(43.1, 63.2, -0.2, -15.6));
                    Elements.Add(new VCurve(39.6, 68.7, -0.6, -16.1));
                    Elements.Add(new VCurve(40.7, 76.8, -0.1, -20.5));
                    Elements.Add(new VCurve(47.3, 81.8, 0.1, -20.9));
                    Elements.Add(new VCurve(55.4, 80.7, -0.1, -20.5));
                    Elements.Add(new VCurve(60.4, 74.2, 0.1, -20.9));
                    Elements.Add(new VCurve(60, 67.6, 0.4, -16.3));
                    Elements.Add(new VCurve(56, 62.6, 0.3, -15.6));
                    Elements.Add(new VClose());
                    break;

                // Loop at (85.7, 60.7), the mirror of case 0 across x = 50, since 100 - 14.3 =
                // 85.7.
                case 3:
                    Elements.Add(new VMove(92.9, 60.7));
                    Elements.Add(new VCurve(90.8, 55.7, 0, -20.7));
                    Elements.Add(new VCurve(85.7, 53.6, 0, -20.7));
                    Elements.Add(new VCurve(80.7, 55.7, 0, -20.7));
                    Elements.Add(new VCurve(78.6, 60.7, 0, -20.7));
                    Elements.Add(new VCurve(80.7, 65.8, 0, -20.7));
                    Elements.Add(new VCurve(85.7, 67.9, 0, -20.7));
                    Elements.Add(new VCurve(90.8, 65.8, 0, -20.7));
                    Elements.Add(new VCurve(92.9, 60.7, 0, -20.7));
                    Elements.Add(new VClose());
                    break;

                // Loop at (50, 25), on the vertical centre line x = 50.
                case 4:
                    Elements.Add(new VMove(57.1, 25));
                    Elements.Add(new VCurve(55.1, 19.9, 0, -20.7));
                    Elements.Add(new VCurve(50, 17.9, 0, -20.7));
                    Elements.Add(new VCurve(44.9, 19.9, 0, -20.7));
                    Elements.Add(new VCurve(42.9, 25, 0, -20.7));
                    Elements.Add(new VCurve(44.9, 30.1, 0, -20.7));
                    Elements.Add(new VCurve(50, 32.1, 0, -20.7));
                    Elements.Add(new VCurve(55.1, 30.1, 0, -20.7));
                    Elements.Add(new VCurve(57.1, 25, 0, -20.7));
                    Elements.Add(new VClose());
                    break;

                // Loop at (75, 35.7), mirroring case 1 across x = 50, since 100 - 25 = 75.
                case 5:
                    Elements.Add(new VMove(82.1, 35.7));
                    Elements.Add(new VCurve(80.1, 30.7, 0, -20.7));
                    Elements.Add(new VCurve(75, 28.6, 0, -20.7));
                    Elements.Add(new VCurve(69.9, 30.7, 0, -20.7));
                    Elements.Add(new VCurve(67.9, 35.7, 0, -20.7));
                    Elements.Add(new VCurve(69.9, 40.8, 0, -20.7));
                    Elements.Add(new VCurve(75, 42.9, 0, -20.7));
                    Elements.Add(new VCurve(80.1, 40.8, 0, -20.7));
                    Elements.Add(new VCurve(82.1, 35.7, 0, -20.7));
                    Elements.Add(new VClose());
                    break;

                // Outer outline that begins at the right edge (100, 60.7) and curves down to
                // (89.1, 89.3). It runs straight along y = 89.3 to (10.9, 89.3), then curves up
                // the left side through (0, 60.7). It passes over the top through (50, 10.7) and
                // returns to the start.
                case 6:
                    Elements.Add(new VMove(100, 60.7));
                    Elements.Add(new VCurve(92.1, 87.7, -0.2, 14.5));
                    Elements.Add(new VCurve(89.1, 89.3, -0.3, 27));
                    Elements.Add(new VLine(10.9, 89.3));
                    Elements.Add(new VCurve(7.9, 87.7, 0.3, 27));
                    Elements.Add(new VCurve(0, 60.7, 0, 14.6));
                    Elements.Add(new VCurve(4, 41.3, 0.2, 10.2));
                    Elements.Add(new VCurve(14.6, 25.3, 1.6, 9.6));
                    Elements.Add(new VCurve(30.6, 14.7, -1.6, 9.6));
                    Elements.Add(new VCurve(50, 10.7, -0.2, 10.2));
                    Elements.Add(new VCurve(69.4, 14.7, 0.2, 10.2));
                    Elements.Add(new VCurve(85.4, 25.3, 1.6, 9.6));
                    Elements.Add(new VCurve(96, 41.3, -1.6, 9.6));
                    Elements.Add(new VCurve(100, 60.7, -0.2, 10.2));
                    Elements.Add(new VClose());
                    break;
            }

            // Return Elements
            return Elements;
        }

        /// <summary>
        /// Matches the seven cases, 0 through 6, in Vectors.
        /// </summary>
        public override int Count { get { return 7; } }

        #endregion
    }
}
