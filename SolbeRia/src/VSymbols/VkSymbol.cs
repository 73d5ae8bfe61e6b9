/*
 * Defines a brand-icon symbol as one long closed path, returned for index 0. Vectors allocates a
 * fresh list on each call, and Count reports that only one index exists. The outline mixes curves
 * with short straight segments. It starts at (98.8, 25.8) and its last curve ends at (98.5, 25.3),
 * after which VClose ends the path. Its points stay within 0 to 98.8 on x and 21.7 to 78.1 on y,
 * so the shape covers much less height than width.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class VkSymbol : AVSymbol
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
                return Symbols.Vk;
            }
        }

        /// <summary>
        /// Index 0 builds the path. Any other index gives an empty list, matching Count.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> results = new List<IVElement>();
            if (Index == 0)
            {
                // The starting point (98.8, 25.8) is not repeated by the last element. VClose
                // alone ends the outline at (98.5, 25.3).
                results.Add(new VMove(98.8, 25.8));
                results.Add(new VCurve(91.1, 41, -35.9, 15));
                results.Add(new VCurve(87.7, 45.3, -12.6, 0.3));
                results.Add(new VCurve(83.1, 52.1, 29.6, -4.8));
                results.Add(new VCurve(83.8, 56.3, -4.4, -28.9));
                results.Add(new VCurve(88.0, 60.5, -26.7, -2.3));
                // A run of straight steps follows the curve that ends at (88.0, 60.5). Each step
                // moves at most 0.1 on either axis, ending at (88.3, 60.7).
                results.Add(new VLine(88.0, 60.5));
                results.Add(new VLine(88.1, 60.5));
                results.Add(new VLine(88.2, 60.6));
                results.Add(new VLine(88.3, 60.7));
                results.Add(new VCurve(98.10, 72.1, 15.5, 7.2));
                results.Add(new VCurve(98.40, 72.7, -8.7, 2.5));
                results.Add(new VCurve(98.80, 74.1, -20.3, 5.4));
                results.Add(new VCurve(98.80, 75.8, 5.7, 11.1));
                results.Add(new VCurve(97.50, 77.3, -12.9, 19.2));
                results.Add(new VCurve(94.4, 77.9, -11.6, 13.1));
                // A nearly level straight segment runs from (94.4, 77.9) to (81.2, 78.1), the
                // largest y in the path.
                results.Add(new VLine(81.2, 78.1));
                results.Add(new VCurve(78.4, 77.8, -8.3, 12.7));
                results.Add(new VCurve(75.7, 76.7, 9.1, 5.8));
                results.Add(new VLine(74.7, 76.1));
                results.Add(new VCurve(71, 72.8, -11.7, 5));
                results.Add(new VCurve(67.5, 68.8, 6.8, 1.4));
                results.Add(new VCurve(64.4, 65.8, 2.8, -6.4));
                results.Add(new VCurve(61.5, 65, 14.1, -24));
                results.Add(new VCurve(61.1, 65.2, -13.9, -3.3));
                results.Add(new VCurve(60.2, 65.9, -25.7, -6));
                results.Add(new VCurve(59.1, 67.5, -4.1, -7.2));
                results.Add(new VCurve(58.2, 70.1, -14.2, -6.6));
                results.Add(new VCurve(57.9, 74.1, -5, -5.9));
                results.Add(new VCurve(57.7, 75.6, 3.7, 6.8));
                results.Add(new VCurve(57.3, 76.5, 14.6, 7.3));
                results.Add(new VLine(57.1, 76.8));
                results.Add(new VCurve(54.4, 77.9, -8.3, 18.6));
                // A straight segment at constant y = 77.9 runs from (54.4, 77.9) to (48.4, 77.9).
                results.Add(new VLine(48.4, 77.9));
                results.Add(new VCurve(40.9, 77, -2.3, 8.1));
                results.Add(new VCurve(34.1, 74.3, 4.5, 6.4));
                results.Add(new VCurve(28.8, 70.9, 3.20, 2.5));
                results.Add(new VCurve(25.2, 68, 12.9, 3.8));
                results.Add(new VLine(23.9, 66.7));
                results.Add(new VCurve(22.5, 65.2, -15.3, 1.5));
                results.Add(new VCurve(18.8, 60.5, -27.1, 1.2));
                results.Add(new VCurve(13.3, 52.7, -1.7, 1.8));
                results.Add(new VCurve(7, 41.8, -10.9, 2.00));
                results.Add(new VCurve(0.30, 27.8, -0.7, 2.3));
                // This curve reaches (0, 26.4), the smallest x in the path. The pieces that follow
                // stay within 0.4 units of x = 0 until the path turns at (3.3, 24.3).
                results.Add(new VCurve(0, 26.4, 11.2, 8.6));
                results.Add(new VCurve(0.2, 25.6, 16.4, 12.5));
                results.Add(new VLine(0.4, 25.3));
                results.Add(new VCurve(3.30, 24.3, -16.3, 22.1));
                // A nearly level straight segment runs from (3.3, 24.3) to (17.4, 24.2).
                results.Add(new VLine(17.4, 24.2));
                results.Add(new VCurve(18.6, 24.5, 0.6, 5.6));
                results.Add(new VCurve(19.4, 25, 15.3, 6.5));
                results.Add(new VLine(19.7, 25.1));
                results.Add(new VCurve(20.9, 26.8, -4, 15.5));
                results.Add(new VCurve(23.3, 32.1, -2.5, -1.8));
                results.Add(new VCurve(25.4, 36.3, 15.2, -0.9));
                // Short straight pieces like this one, from (25.4, 36.3) to (26.2, 37.8), join
                // curves wherever the path changes direction only slightly.
                results.Add(new VLine(26.2, 37.8));
                results.Add(new VCurve(29.10, 43.2, 6.4, -2.5));
                results.Add(new VCurve(31.6, 46.7, 11.4, -4));
                results.Add(new VCurve(33.7, 48.7, 7.3, -5.9));
                results.Add(new VCurve(35.5, 49.4, 14.8, -14.5));
                results.Add(new VCurve(36.9, 49.1, 0.1, -9.3));
                results.Add(new VCurve(37.1, 48.9, -20, -10));
                results.Add(new VCurve(37.8, 47.8, -30.3, -2.9));
                results.Add(new VCurve(38.5, 45.3, -9.5, -7.5));
                results.Add(new VCurve(38.9, 41.2, -14, -1.3));
                results.Add(new VCurve(38.9, 34.7, -8.4, -4));
                results.Add(new VCurve(38.5, 31, 4.3, -4));
                results.Add(new VCurve(37.8, 28.6, 19.9, -6.1));
                // A straight step from (37.8, 28.6) to (37.5, 28) leads into the curves that reach
                // y = 21.7 at (47.6, 21.7), the smallest y in the path.
                results.Add(new VLine(37.5, 28));
                results.Add(new VCurve(33.10, 25.8, -10.5, -20));
                results.Add(new VCurve(33.3, 24.5, -52.8, 53.6));
                results.Add(new VCurve(35.3, 23, 1.9, 9));
                results.Add(new VCurve(47.6, 21.7, -27, 8.6));
                results.Add(new VCurve(54.6, 22.4, 10.3, 5.1));
                results.Add(new VCurve(56.3, 23.10, 6.5, 7.9));
                results.Add(new VCurve(57.3, 24.30, -1.7, 15));
                results.Add(new VCurve(57.9, 26, 0.2, 5.4));
                results.Add(new VCurve(58.1, 28.3, -13.4, 4.9));
                results.Add(new VCurve(58, 31.2, 2.7, 1));
                results.Add(new VCurve(57.9, 34.8, -13.1, -0.1));
                results.Add(new VCurve(57.8, 39.1, 4, -0.8));
                // Between (58.1, 28.3) and (57.9, 45.8), x stays between 57.7 and 58.1 while y
                // grows by about 17.5, giving a near-vertical run built entirely from curves.
                results.Add(new VCurve(57.8, 41.2, -23.8, 0.6));
                results.Add(new VCurve(57.7, 43.7, 14.6, -1.4));
                results.Add(new VCurve(57.9, 45.8, -8.2, -2.4));
                results.Add(new VCurve(58.5, 47.8, 7.5, -9.3));
                results.Add(new VCurve(59.7, 49, 1.6, -12.7));
                results.Add(new VCurve(60.5, 49.3, -2.8, -0.7));
                results.Add(new VCurve(61.9, 48.7, -23.4, -18.90));
                results.Add(new VCurve(63.8, 46.9, -8.5, -3.5));
                results.Add(new VCurve(66.5, 43.5, -14.8, -4));
                results.Add(new VCurve(70, 37.9, -6.7, -1.5));
                results.Add(new VCurve(75.5, 26.3, -2, -3.8));
                results.Add(new VCurve(76, 25.4, 2.9, 7.4));
                results.Add(new VCurve(76.6, 24.9, 12.6, 8.4));
                // Two straight steps of about 0.2 to 0.3 units connect the curve ending at (76.6,
                // 24.9) to the run near y = 24.4.
                results.Add(new VLine(76.8, 24.7));
                results.Add(new VLine(77.1, 24.6));
                results.Add(new VCurve(77.7, 24.4, -50, 0));
                results.Add(new VCurve(78.8, 24.4, 15.3, 13.4));
                // A nearly level straight segment runs from (78.8, 24.4) to (93.6, 24.3). Two more
                // curves bring the path to (98.5, 25.3).
                results.Add(new VLine(93.6, 24.3));
                results.Add(new VCurve(96.9, 24.4, 10.5, 10.2));
                results.Add(new VCurve(98.5, 25.3, 22.9, 14.6));
                // The last point differs from the starting (98.8, 25.8) by 0.3 in x and 0.5 in y.
                // VClose is what ends the outline here.
                results.Add(new VClose());
            }
            return results;
        }

        /// <summary>
        /// Count stays at 1 because Vectors fills only index 0.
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
