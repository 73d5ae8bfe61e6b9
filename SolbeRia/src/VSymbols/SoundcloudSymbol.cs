/*
 * Supplies the drawing data for one brand icon as seventeen separately indexed closed figures.
 * Vectors builds a new element list for the requested index: it starts with a VMove, adds VLine
 * and VCurve elements, and ends with VClose. Count tells how many indexes carry a figure. Most
 * figures are narrow vertical bars standing side by side, and the last index holds one wide
 * outline to their right at x 52.3 to 100. Category and Name return fixed enum values, and every
 * position lies within 0 to 100 on both axes.
 */
using SolbeRia.Art.VSymbols;
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Figures are not numbered in the order they appear across the icon. Index 2 is the bar
    /// nearest x 0, index 0 sits near x 33, index 1 near x 45 and index 15 just left of the wide
    /// outline. Placing or moving a bar therefore means checking coordinates rather than relying on
    /// index order.
    /// </summary>
    public class SoundcloudSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.BrandIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.Soundcloud;
            }
        }

        /// <summary>
        /// A new list is built on every call, so a caller can change the returned list without
        /// affecting later calls. Any Index outside 0 to 16, negatives included, matches no case
        /// and yields an empty list rather than an exception.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Result = new List<IVElement>();
            // Every case begins its figure with a VMove and ends with a VClose, so each index can
            // be drawn independently of the others.
            switch (Index)
            {
                // Bar between x 31.4 and 34.7, spanning y 36.5 to 71.7. The outline leaves (34,
                // 70.7), passes the outward side point at (34.7, 60.2), rounds the low-y end and
                // comes back down the far side. Its last curve returns to (34, 70.7).
                case 0:
                    Result.Add(new VMove(34, 70.7));
                    Result.Add(new VLine(34.7, 60.2));
                    Result.Add(new VLine(34, 37.5));
                    Result.Add(new VCurve(33.7, 36.8, 1.4, -16.8));
                    Result.Add(new VCurve(33, 36.5, -1.4, -21.8));
                    Result.Add(new VCurve(32.3, 36.8, -2.8, -20.7));
                    Result.Add(new VCurve(32, 37.5, -0.3, -20.7));
                    Result.Add(new VLine(31.4, 60.2));
                    Result.Add(new VLine(32, 70.7));
                    Result.Add(new VCurve(32.3, 71.4, 2.5, -17.8));
                    Result.Add(new VCurve(33, 71.7, 0.6, -20.7));
                    Result.Add(new VCurve(34, 70.7, -2.2, -45.8));
                    Result.Add(new VClose());
                    break;
                // Bar between x 43.8 and 47.4, spanning y 33.6 to 71.7. At 38.1 units it is the
                // second tallest of the bars after index 15.
                case 1:
                    Result.Add(new VMove(46.9, 69.4));
                    Result.Add(new VLine(47.4, 60.2));
                    Result.Add(new VLine(46.8, 34.8));
                    Result.Add(new VCurve(46.3, 33.8, 1.5, -27.9));
                    Result.Add(new VCurve(45.6, 33.6, 4.4, -14.2));
                    Result.Add(new VCurve(44.9, 33.8, -4.4, -14.2));
                    Result.Add(new VCurve(44.3, 34.8, -1.5, -27.9));
                    Result.Add(new VLine(44.3, 35.1));
                    Result.Add(new VLine(43.8, 60.2));
                    Result.Add(new VCurve(44.3, 70.4, -49.6, 0));
                    Result.Add(new VLine(44.3, 70.5));
                    Result.Add(new VCurve(44.6, 71.2, 2.3, -18.5));
                    Result.Add(new VCurve(45.6, 71.7, 0.5, -23.7));
                    Result.Add(new VCurve(46.4, 71.3, -4.3, -20.6));
                    Result.Add(new VCurve(46.8, 70.4, -4.1, -24.3));
                    Result.Add(new VClose());
                    break;
                // Shortest bar, at the x 0 edge, spanning only y 54.3 to 66.1 (11.8 units). Like
                // the other bars it has a side point on each side at y 60.2 that sits slightly
                // outward, here x 2.4 against 1.5 at the corners on the right.
                case 2:
                    Result.Add(new VMove(1.5, 54.6));
                    Result.Add(new VLine(2.4, 60.2));
                    Result.Add(new VLine(1.5, 65.7));
                    Result.Add(new VCurve(1.1, 66.1, 11.1, 38.9));
                    Result.Add(new VCurve(0.7, 65.7, -11.1, 38.9));
                    Result.Add(new VLine(0, 60.2));
                    Result.Add(new VLine(0.7, 54.6));
                    Result.Add(new VCurve(1.1, 54.3, 11.1, 38.9));
                    Result.Add(new VCurve(1.5, 54.6, -11.1, 38.9));
                    Result.Add(new VClose());
                    break;
                // Bar at x 3.4 to 6.4 and y 50.8 to 69.4. Bar heights broadly grow with x: 18.6
                // units here against 11.8 for index 2.
                case 3:
                    Result.Add(new VMove(5.3, 51.2));
                    Result.Add(new VLine(6.4, 60.2));
                    Result.Add(new VLine(5.3, 69));
                    Result.Add(new VCurve(4.8, 69.4, 5.8, 39.8));
                    Result.Add(new VCurve(4.4, 69, -5.2, 49.7));
                    Result.Add(new VLine(3.4, 60.2));
                    Result.Add(new VLine(4.4, 51.2));
                    Result.Add(new VCurve(4.8, 50.8, 0, 50));
                    Result.Add(new VCurve(5.3, 51.2, -5.8, 39.8));
                    Result.Add(new VClose());
                    break;
                case 4:
                    Result.Add(new VMove(17.4, 70.9));
                    Result.Add(new VClose());
                    break;
                // Bar at x 7.3 to 10.3 and y 49 to 71, 22 units tall.
                case 5:
                    Result.Add(new VMove(9.2, 49.6));
                    Result.Add(new VLine(10.3, 60.2));
                    Result.Add(new VLine(9.2, 70.5));
                    Result.Add(new VCurve(8.8, 71, 0, 50));
                    Result.Add(new VCurve(8.2, 70.5, -4.7, 41.5));
                    Result.Add(new VLine(7.3, 60.2));
                    Result.Add(new VLine(8.2, 49.6));
                    Result.Add(new VCurve(8.8, 49, 8.3, 41.7));
                    Result.Add(new VCurve(9.2, 49.6, -4.3, 49.8));
                    Result.Add(new VClose());
                    break;
                // Bar at x 11.2 to 14.3 and y 48.7 to 71.4. Its curves meet the ends at x 12.7.
                case 6:
                    Result.Add(new VMove(13.3, 49.3));
                    Result.Add(new VLine(14.3, 60.2));
                    Result.Add(new VLine(13.3, 70.8));
                    Result.Add(new VCurve(12.7, 71.4, 4, 42.7));
                    Result.Add(new VCurve(12.2, 70.8, 0, 50));
                    Result.Add(new VLine(11.2, 60.2));
                    Result.Add(new VLine(12.2, 49.3));
                    Result.Add(new VCurve(12.7, 48.7, 0, 50));
                    Result.Add(new VCurve(13.3, 49.3, -4, 42.7));
                    Result.Add(new VClose());
                    break;
                // Bar at x 15.2 to 18.3 and y 49.4 to 71.6. At 22.2 units it is slightly shorter
                // than index 6, one of the places where height does not grow with x.
                case 7:
                    Result.Add(new VMove(17.4, 50));
                    Result.Add(new VLine(18.3, 60.2));
                    Result.Add(new VLine(17.4, 70.9));
                    Result.Add(new VCurve(16.7, 71.6, 6.2, 43.8));
                    Result.Add(new VCurve(16.3, 71.4, -1.7, 20.7));
                    Result.Add(new VCurve(16.1, 70.9, -2.8, 20.7));
                    Result.Add(new VLine(15.2, 60.2));
                    Result.Add(new VLine(16.1, 50));
                    Result.Add(new VCurve(16.3, 49.6, -1.7, 20.7));
                    Result.Add(new VCurve(16.7, 49.4, 1.7, 20.7));
                    Result.Add(new VCurve(17.4, 50, -3.4, 43.7));
                    Result.Add(new VClose());
                    break;
                case 8:
                    Result.Add(new VMove(34, 70.7));
                    Result.Add(new VClose());
                    break;
                // Bar at x 19.2 to 22.4 and y 42.9 to 71.7. At 28.8 units it is a clear step up
                // from the 22.2 of index 7.
                case 9:
                    Result.Add(new VMove(21.5, 43.7));
                    Result.Add(new VLine(22.4, 60.2));
                    Result.Add(new VLine(21.5, 70.9));
                    Result.Add(new VCurve(21.3, 71.4, -1.7, 19.3));
                    Result.Add(new VCurve(20.7, 71.7, 1.8, 22.1));
                    Result.Add(new VCurve(20, 70.9, -5.6, 44.4));
                    Result.Add(new VLine(19.2, 60.2));
                    Result.Add(new VLine(20, 43.7));
                    Result.Add(new VCurve(20.7, 42.9, 5.6, 44.4));
                    Result.Add(new VCurve(21.3, 43.2, -1.8, 22.1));
                    Result.Add(new VCurve(21.5, 43.7, 1.7, 19.3));
                    Result.Add(new VClose());
                    break;
                // Bar at x 23.2 to 26.4 and y 39.1 to 71.7. Its side points sit at y 60.3, not the
                // 60.2 the other bars use.
                case 10:
                    Result.Add(new VMove(25.6, 40));
                    Result.Add(new VLine(26.4, 60.3));
                    Result.Add(new VLine(25.6, 70.9));
                    Result.Add(new VCurve(25.3, 71.5, 0.8, 20.7));
                    Result.Add(new VCurve(24.7, 71.7, -0.8, 20.7));
                    Result.Add(new VCurve(23.9, 70.9, -2.7, 44.9));
                    Result.Add(new VLine(23.2, 60.3));
                    Result.Add(new VLine(23.9, 40));
                    Result.Add(new VCurve(24.7, 39.1, 2.7, 44.9));
                    Result.Add(new VCurve(25.3, 39.4, 0.8, 20.7));
                    Result.Add(new VCurve(25.6, 40, -0.8, 20.7));
                    Result.Add(new VClose());
                    break;
                // Bar at x 27.3 to 30.6 and y 37.3 to 71.6, next to the bar at index 0.
                case 11:
                    Result.Add(new VMove(29.8, 38.2));
                    Result.Add(new VLine(30.6, 60.2));
                    Result.Add(new VLine(29.8, 70.7));
                    Result.Add(new VCurve(28.9, 71.6, 2.4, 45.4));
                    Result.Add(new VCurve(28, 70.7, -4.8, 45.2));
                    Result.Add(new VLine(27.3, 60.2));
                    Result.Add(new VLine(28, 38.2));
                    Result.Add(new VCurve(28.2, 37.6, -0.6, 20.7));
                    Result.Add(new VCurve(28.9, 37.3, 4.1, 20.6));
                    Result.Add(new VCurve(29.5, 37.6, 0.5, 21.9));
                    Result.Add(new VCurve(29.8, 38.2, -0.6, 16.4));
                    Result.Add(new VClose());
                    break;
                case 12:
                    Result.Add(new VMove(46.8, 70.4));
                    Result.Add(new VLine(46.8, 70.4));
                    Result.Add(new VLine(46.8, 70.4));
                    Result.Add(new VClose());
                    break;
                // Bar at x 35.5 to 38.9 and y 37 to 71.7, between index 0 and index 14.
                case 13:
                    Result.Add(new VMove(38.2, 38.1));
                    Result.Add(new VLine(38.9, 60.2));
                    Result.Add(new VLine(38.2, 70.6));
                    Result.Add(new VCurve(37.9, 71.3, -1.7, 20.7));
                    Result.Add(new VCurve(37.2, 71.7, 1.7, 20.7));
                    Result.Add(new VCurve(36.4, 71.4, 0.3, 20.7));
                    Result.Add(new VCurve(36.1, 70.6, -3.1, 18));
                    Result.Add(new VLine(35.5, 60.2));
                    Result.Add(new VLine(36.1, 38.1));
                    Result.Add(new VCurve(36.4, 37.3, 2.1, 21.7));
                    Result.Add(new VCurve(37.2, 37, 0.7, 19.7));
                    Result.Add(new VCurve(37.9, 37.3, -0.7, 19.7));
                    Result.Add(new VCurve(38.2, 38.1, -2.1, 21.7));
                    Result.Add(new VClose());
                    break;
                // Bar at x 39.6 to 43.1 and y 37.7 to 71.7, between index 13 and index 1.
                case 14:
                    Result.Add(new VMove(42.5, 38.9));
                    Result.Add(new VLine(43.1, 60.2));
                    Result.Add(new VLine(42.5, 70.5));
                    Result.Add(new VCurve(42.2, 71.3, -0.8, 20.7));
                    Result.Add(new VCurve(41.4, 71.7, 0.8, 20.7));
                    Result.Add(new VCurve(40.5, 71.3, -0.8, 20.7));
                    Result.Add(new VCurve(40.1, 70.5, 0.7, 18.1));
                    Result.Add(new VLine(39.6, 60.2));
                    Result.Add(new VLine(40.1, 38.9));
                    Result.Add(new VCurve(40.5, 38, 1.8, 18.3));
                    Result.Add(new VCurve(41.4, 37.7, 0.8, 20.7));
                    Result.Add(new VCurve(42.2, 38, 0.1, 21.7));
                    Result.Add(new VCurve(42.5, 38.9, -2.6, 17.4));
                    Result.Add(new VClose());
                    break;
                // Tallest bar, at x 47.9 to 51.7 and y 31.2 to 71.6 (40.4 units). Unlike the other
                // bars it starts at its side point (51.7, 60.2) rather than at a corner. It also
                // has an extra point at (48.1, 65.3) on its low-x side.
                case 15:
                    Result.Add(new VMove(51.7, 60.2));
                    Result.Add(new VLine(51.1, 70.3));
                    Result.Add(new VLine(51.1, 70.3));
                    Result.Add(new VCurve(50.7, 71.2, 0.6, 20.7));
                    Result.Add(new VCurve(49.8, 71.6, -0.6, 20.7));
                    Result.Add(new VCurve(48.8, 71.2, 0.6, 20.7));
                    Result.Add(new VCurve(48.4, 70.3, -0.7, 18.5));
                    Result.Add(new VLine(48.1, 65.3));
                    Result.Add(new VLine(47.9, 60.2));
                    Result.Add(new VLine(48.4, 32.6));
                    Result.Add(new VLine(48.4, 32.5));
                    Result.Add(new VCurve(48.9, 31.5, 3.3, 18.3));
                    Result.Add(new VCurve(49.8, 31.2, 1, 17.1));
                    Result.Add(new VCurve(50.4, 31.4, -2, 16));
                    Result.Add(new VCurve(51.1, 32.5, -3.6, 25.3));
                    Result.Add(new VClose());
                    break;
                // Widest figure, at x 52.3 to 100 and y 28.3 to 71.7, leaving a 0.6 gap after the
                // bar at index 15. From (100, 59.4) it curves to the y 71.7 edge and runs straight
                // along it to x 53.6. It then rises along x 52.3 to y 31.2 and curves over a hump
                // reaching y 28.3, back to (100, 59.4).
                case 16:
                    Result.Add(new VMove(100, 59.4));
                    Result.Add(new VCurve(96.4, 68.1, 0, 20.8));
                    Result.Add(new VCurve(87.7, 71.7, 0, 20.6));
                    Result.Add(new VLine(53.6, 71.7));
                    Result.Add(new VCurve(52.6, 71.2, 0.9, 16.4));
                    Result.Add(new VCurve(52.3, 70.2, -0.6, 20.7));
                    Result.Add(new VLine(52.3, 31.2));
                    Result.Add(new VCurve(53.5, 29.8, -9.5, 34.4));
                    Result.Add(new VCurve(61.3, 28.3, -1.2, 9.6));
                    Result.Add(new VCurve(76, 34, 0.1, 19.5));
                    Result.Add(new VCurve(82.9, 48, 0.2, 19.4));
                    Result.Add(new VCurve(87.7, 47.1, 0.2, 10));
                    Result.Add(new VCurve(96.4, 50.7, -0.1, 20.7));
                    Result.Add(new VCurve(100, 59.4, -0.2, 20.7));
                    Result.Add(new VClose());
                    break;
            }
            return Result;
        }

        /// <summary>
        /// 17 matches the case labels 0 through 16 in Vectors. Adding or removing a figure means
        /// changing both the switch and this number.
        /// </summary>
        public override int Count
        {
            get
            {
                return 17;
            }
        }
    }
}
