/*
 * Defines a brand-icon symbol made of one closed path. Vectors returns a newly built list for
 * index 0 and an empty list for any other index, while Count reports 1 so the two stay in step.
 * The outline starts and ends at (93.2, 49.1). Its points, taken from the first two arguments of
 * each element, stay within 6.8 to 93.2 on x and 0 to 97.3 on y.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class VineSymbol : AVSymbol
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
                return Symbols.Vine;
            }
        }

        /// <summary>
        /// Index selects the path. Any value other than 0 yields an empty list rather than an
        /// error.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> results = new List<IVElement>();
            if (Index == 0)
            {
                // The path begins with a straight segment at constant x = 93.2, running from y =
                // 49.1 to y = 60.8.
                results.Add(new VMove(93.2, 49.1));
                results.Add(new VLine(93.2, 60.8));
                results.Add(new VCurve(81.5, 62.2, 1.7, 5.6));
                results.Add(new VCurve(71.7, 78.2, -2.8, 4.9));
                results.Add(new VCurve(60.9, 91, 9.6, 3.6));
                results.Add(new VCurve(53.3, 97.3, 18.3, 6.1));
                results.Add(new VCurve(43.7, 97.2, -1.10, 28.70));
                results.Add(new VCurve(40.1, 94.6, -6.2, 3.4));
                results.Add(new VCurve(35.1, 89.6, -15, 3.2));
                results.Add(new VCurve(29, 82, -3, 3.3));
                results.Add(new VCurve(22.6, 71.1, -9.2, 3.3));
                results.Add(new VCurve(16.4, 56.6, -2.6, 3.10));
                results.Add(new VCurve(10.9, 38, -7.4, 2.9));
                // Curves reach (6.8, 14.8). A straight segment at constant y = 14.8 then moves to
                // (23.5, 14.8); it is the only straight piece besides the opening one.
                results.Add(new VCurve(6.8, 14.8, -2.6, 2.6));
                results.Add(new VLine(23.5, 14.8));
                results.Add(new VCurve(27.7, 38.5, 4.2, -3));
                results.Add(new VCurve(33.9, 57.3, 5.5, -4.4));
                results.Add(new VCurve(41.1, 71.2, 6.2, -3.3));
                results.Add(new VCurve(49.4, 82.8, -1.7, -3.4));
                results.Add(new VCurve(66.4, 58.7, -2.6, -8.1));
                results.Add(new VCurve(53.2, 45.7, -1.6, 15.5));
                results.Add(new VCurve(48.4, 25.9, -2.5, 12.8));
                results.Add(new VCurve(54.6, 7.3, 5, 18.2));
                // The curve ending at (71.4, 0) is the only point where y reaches 0.
                results.Add(new VCurve(71.4, 0, -3.4, 23));
                results.Add(new VCurve(87.6, 6.3, 6.7, 21.9));
                // This curve brings x back to 93.2, the starting x value, at y = 23.9. The
                // following curves then move to smaller x through (75.5, 36.2) before heading back
                // toward the start.
                results.Add(new VCurve(93.2, 23.9, -8.6, 18.7));
                results.Add(new VCurve(89.8, 40.9, 3.4, 10.8));
                results.Add(new VCurve(88.6, 41, -14.2, -0.4));
                results.Add(new VCurve(85.9, 41.2, -22.7, 3.2));
                results.Add(new VCurve(82.2, 40.8, 2.7, 5));
                results.Add(new VCurve(78.5, 39.3, -5.9, 8.5));
                results.Add(new VCurve(75.5, 36.2, 0.9, 13.2));
                results.Add(new VCurve(77.3, 25.3, 7.2, -7.2));
                results.Add(new VCurve(75.6, 17.5, 12.9, -13.8));
                results.Add(new VCurve(70.9, 14.8, 2.2, -27.2));
                results.Add(new VCurve(65.9, 17.8, -3.4, -27.1));
                results.Add(new VCurve(64, 26.1, -11.6, -14));
                results.Add(new VCurve(70.2, 43.5, 6.2, -20.1));
                results.Add(new VCurve(86.1, 49.9, -2.2, -21));
                results.Add(new VCurve(93.2, 49.1, 0.6, -5.9));
                // VClose follows the last curve, whose first two arguments equal the starting
                // (93.2, 49.1).
                results.Add(new VClose());
            }
            return results;
        }

        /// <summary>
        /// Count stays at 1 to match the single branch in Vectors.
        /// </summary>
        public override int Count
        {
            get
            {
                return 1;
            }
        }
    }
}
