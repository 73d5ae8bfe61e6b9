/*
 * Supplies one icon as six numbered lists of drawing elements. Vectors creates a new list per
 * call, appends the hard-coded elements of the case that matches Index, and returns it, ignoring
 * Options. Count reports how many indexes have elements, and Category and Name are fixed lookup
 * values. Cases 2, 3 and 4 sit side by side along x inside the outline of case 5, and cases 0 and
 * 1 sit inside case 4.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Cc Jcb.
    /// </summary>
    public class CcJcbSymbol : AVSymbol
    {
        public override SymbolCategories Category =>
            SymbolCategories.PaymentIcons;


        public override Symbols Name =>
            Symbols.CcJcb;


        /// <summary>
        /// Any index other than 0 to 5 returns an empty list, since the switch has no default.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Result = new List<IVElement>();


            switch (Index)
            {
                // Case 0 runs from a straight edge at x 74.9 (y 51.4 to 57.5) to a curved end at
                // (84.7, 54.4), so it is about 9.8 wide and 6.1 tall. It lies within case 4's
                // extent of x 65.8 to 94.4.
                case 0:
                    Result.Add(new VMove(84.7, 54.4));
                    Result.Add(new VCurve(84, 56.4, 2.1, 18.1));
                    Result.Add(new VCurve(82.3, 57.4, 0.7, 17.1));
                    Result.Add(new VCurve(81.6, 57.5, -4.9, 6.1));
                    Result.Add(new VLine(74.9, 57.5));
                    Result.Add(new VLine(74.9, 51.4));
                    Result.Add(new VLine(81.6, 51.4));
                    Result.Add(new VCurve(82.3, 51.5, 4.9, 6.1));
                    Result.Add(new VCurve(84, 52.5, -0.7, 17.1));
                    Result.Add(new VCurve(84.7, 54.4, -2.1, 18.1));
                    Result.Add(new VClose());
                    break;

                // Case 1 is the companion piece to case 0 at smaller y, spanning x 74.9 to 83.9
                // and y 42.4 to 48. The two do not overlap, because case 0 starts at y 51.4.
                case 1:
                    Result.Add(new VMove(83.9, 45.2));
                    Result.Add(new VCurve(83.2, 47, 2.8, 18.9));
                    Result.Add(new VCurve(81.6, 47.9, -0.8, 17.6));
                    Result.Add(new VCurve(80.9, 48, -29.6, 5.3));
                    Result.Add(new VLine(74.9, 48));
                    Result.Add(new VLine(74.9, 42.4));
                    Result.Add(new VLine(80.9, 42.4));
                    Result.Add(new VCurve(81.3, 42.4, -14.8, 2.1));
                    Result.Add(new VCurve(81.6, 42.4, 34.7, -1.2));
                    Result.Add(new VCurve(83.2, 43.3, 0.4, 18));
                    Result.Add(new VCurve(83.9, 45.2, -2.3, 18.5));
                    Result.Add(new VClose());
                    break;

                // Case 2 spans x 5.6 to 31.6 and y 38.9 to 61.7. A straight upright part 9.9 wide
                // (x 21.7 to 31.6) curves over to a short straight edge at x 5.6 that runs between
                // y 55.4 and y 60.3.
                case 2:
                    Result.Add(new VMove(31.6, 52.3));
                    Result.Add(new VLine(31.6, 38.9));
                    Result.Add(new VLine(21.7, 38.9));
                    Result.Add(new VLine(21.7, 52.3));
                    Result.Add(new VCurve(20.1, 56.4, 2.8, 21.2));
                    Result.Add(new VCurve(15.5, 58, -6.9, 19.8));
                    Result.Add(new VCurve(5.6, 55.4, -5.8, 11.4));
                    Result.Add(new VLine(5.6, 60.3));
                    Result.Add(new VCurve(10.8, 61.3, -5.5, -3.9));
                    Result.Add(new VCurve(15.5, 61.7, 12.6, -2.2));
                    Result.Add(new VLine(17.4, 61.7));
                    Result.Add(new VCurve(31.6, 52.3, 19.6, -46));
                    Result.Add(new VClose());
                    break;

                // Case 3 is one closed path with an inner and an outer edge, mirrored about y = 50
                // (for example 55.4 and 44.6, 61.6 and 38.4). Lines along x 62.6 join the two
                // edges. At y 50 the inner edge reaches x 43.9 and the outer edge x 33.9, making a
                // band 10 units wide.
                case 3:
                    Result.Add(new VMove(62.6, 60.3));
                    Result.Add(new VLine(62.6, 55.4));
                    Result.Add(new VCurve(53.9, 57.9, 2.6, 10.5));
                    Result.Add(new VCurve(46.6, 56.2, 9.3, 19.1));
                    Result.Add(new VCurve(43.9, 50, -5.3, 23.8));
                    Result.Add(new VCurve(46.6, 43.8, 5.3, 23.8));
                    Result.Add(new VCurve(53.9, 42.1, -9.3, 19.1));
                    Result.Add(new VCurve(62.6, 44.6, -2.5, 10.3));
                    Result.Add(new VLine(62.6, 39.7));
                    Result.Add(new VCurve(58.2, 38.9, -1.5, -2.5));
                    Result.Add(new VCurve(54.8, 38.5, 15.2, -1.6));
                    Result.Add(new VLine(53.6, 38.4));
                    Result.Add(new VCurve(44.1, 39, 7.7, -6.4));
                    Result.Add(new VCurve(38, 41.6, 10.2, -11.5));
                    Result.Add(new VCurve(34.9, 45.4, 4.7, -11.5));
                    Result.Add(new VCurve(33.9, 50, -2.5, -10.9));
                    Result.Add(new VCurve(34.9, 54.6, 2.5, -10.9));
                    Result.Add(new VCurve(38, 58.4, -4.7, -11.5));
                    Result.Add(new VCurve(44.1, 61, -10.2, -11.5));
                    Result.Add(new VCurve(53.6, 61.6, -7.7, -6.4));
                    Result.Add(new VCurve(62.6, 60.3, -2.2, -5.2));
                    Result.Add(new VClose());
                    break;

                // Case 4 spans x 65.8 to 94.4 and y 38.9 to 61.1, with a straight edge at x 65.8
                // and a curved side on the larger-x end. That side indents to x 87.8 near y 49.7,
                // which falls between case 1 (up to y 48) and case 0 (from y 51.4).
                case 4:
                    Result.Add(new VMove(94.4, 55.3));
                    Result.Add(new VCurve(92.6, 51.5, -0.6, -24));
                    Result.Add(new VCurve(87.8, 49.7, -5, -15.3));
                    Result.Add(new VLine(87.8, 49.6));
                    Result.Add(new VCurve(91.7, 47.8, 6, -17.1));
                    Result.Add(new VCurve(93.1, 44.4, 0.2, -20));
                    Result.Add(new VCurve(91.3, 40.5, 1.4, -23.9));
                    Result.Add(new VCurve(86.7, 39, -6.3, -16.1));
                    Result.Add(new VCurve(86.2, 39, -25, 1));
                    Result.Add(new VCurve(85.5, 38.9, 14.3, -1.3));
                    Result.Add(new VLine(65.8, 38.9));
                    Result.Add(new VLine(65.8, 61.1));
                    Result.Add(new VLine(87.1, 61.1));
                    Result.Add(new VCurve(92.4, 59.5, 5.9, -16.8));
                    Result.Add(new VCurve(94.4, 55.3, 0, -24.6));
                    Result.Add(new VClose());
                    break;

                // Case 5 is the outer rounded rectangle, spanning x 0 to 100 and y 16.7 to 83.3.
                // It uses the same elements as case 4 of CcDinersClubSymbol.
                case 5:
                    Result.Add(new VMove(100, 22.2));
                    Result.Add(new VLine(100, 77.8));
                    Result.Add(new VCurve(98.4, 81.7, -1, 20.7));
                    Result.Add(new VCurve(94.4, 83.3, 1, 20.7));
                    Result.Add(new VLine(5.6, 83.3));
                    Result.Add(new VCurve(1.6, 81.7, -1, 20.7));
                    Result.Add(new VCurve(0, 77.8, 1, 20.7));
                    Result.Add(new VLine(0, 22.2));
                    Result.Add(new VCurve(1.6, 18.3, -1, 20.7));
                    Result.Add(new VCurve(5.6, 16.7, 1, 20.7));
                    Result.Add(new VLine(94.4, 16.7));
                    Result.Add(new VCurve(98.4, 18.3, -1, 20.7));
                    Result.Add(new VCurve(100, 22.2, 1, 20.7));
                    Result.Add(new VClose());
                    break;
            }

            return Result;
        }


        /// <summary>
        /// This value is six, matching cases 0 to 5 in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 6; }
        }
    }
}
