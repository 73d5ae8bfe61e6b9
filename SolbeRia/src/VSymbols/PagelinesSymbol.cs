/*
 * Builds one closed outline as a list of path elements for the index it is asked for. Vectors
 * makes a new list on each call: it starts with a VMove, follows with VCurve and VLine elements
 * whose first two arguments stay between 0 and 100, and ends with a VClose. Count reports how many
 * indices Vectors answers. Category and Name return fixed enum values and keep no state. The
 * Options argument is accepted but never read, so the shape is the same for every option set.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class PagelinesSymbol : AVSymbol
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
            get { return Symbols.Pagelines; }
        }

        /// <summary>
        /// A new list is allocated on every call, so changes a caller makes to the returned list do
        /// not carry into later calls. Any Index other than 0 skips the block and returns the list
        /// empty rather than throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> L1 = new List<IVElement>();
            if (Index == 0)
            {
                // The path opens at (89.1, 61.6), and the final VCurve before VClose ends on that
                // same point, so the outline meets itself with no gap. Keep the two in step if
                // either changes.
                L1.Add(new VMove(89.1, 61.6));
                L1.Add(new VCurve(84.9, 69.3, 4.3, 6.7));
                L1.Add(new VCurve(79.8, 74.2, 6.7, 8.6));
                L1.Add(new VCurve(74.3, 76.8, 0.7, 7));
                L1.Add(new VCurve(68.6, 77.6, 2.4, 8.3));
                L1.Add(new VCurve(63.2, 77.1, 1, 2.9));
                L1.Add(new VCurve(58.4, 75.9, 3, 5.4));
                L1.Add(new VCurve(54.5, 74.4, 6.5, 0.8));
                L1.Add(new VCurve(52, 73.1, 13.4, 3.8));
                // Only four VLine elements appear in this path: (51, 72.5), (53.9, 44.5), (59.3,
                // 33.1) and (58.1, 49.8). Every other step is a VCurve, so these four are the only
                // straight joins in the outline.
                L1.Add(new VLine(51, 72.5));
                L1.Add(new VCurve(34.8, 92.6, 3.8, 11.9));
                // (13.4, 100) is the largest y value in the path, and (46.8, 0) further down is
                // the smallest. Together they span the full 0 to 100 range on that axis.
                L1.Add(new VCurve(13.4, 100, 1.6, 16.4));
                L1.Add(new VCurve(11.6, 99.3, 1, 20.7));
                L1.Add(new VCurve(10.9, 97.5, -1, 20.7));
                L1.Add(new VCurve(11.6, 95.7, 1.5, 21.3));
                L1.Add(new VCurve(13.4, 95, -1.5, 20.1));
                L1.Add(new VCurve(31.4, 89, -1.6, -15.8));
                L1.Add(new VCurve(45.4, 72.6, -4, -11.5));
                L1.Add(new VCurve(41.4, 73.9, 1, 3.2));
                L1.Add(new VCurve(36.8, 74.6, -6, 4));
                L1.Add(new VCurve(31.7, 74.5, 1.5, 5.8));
                L1.Add(new VCurve(26.5, 72.9, -4.8, 6.9));
                L1.Add(new VCurve(21.4, 69.6, -1.4, 7.3));
                L1.Add(new VCurve(16.7, 64, -7.2, 6.8));
                L1.Add(new VCurve(12.5, 55.9, -4.3, 5.1));
                L1.Add(new VCurve(24.4, 52.7, 5.2, 7.3));
                L1.Add(new VCurve(33.8, 53.1, 9.3, 8.6));
                L1.Add(new VCurve(40.7, 56.2, 0.2, 8.7));
                L1.Add(new VCurve(45.7, 60.5, 8.5, 6.8));
                L1.Add(new VCurve(48.8, 65.1, -0.6, 4.4));
                L1.Add(new VCurve(53.2, 48.9, -3.5, -5.6));
                L1.Add(new VCurve(52.2, 49, -11.1, 0.2));
                L1.Add(new VCurve(49.6, 49.2, -26.2, 1.9));
                L1.Add(new VCurve(45.8, 49.1, 1.1, 1.8));
                L1.Add(new VCurve(41.2, 48.6, -8.7, 3.2));
                L1.Add(new VCurve(36.3, 47.3, 2.6, 4.1));
                L1.Add(new VCurve(31.6, 44.9, -4.2, 5.9));
                L1.Add(new VCurve(27.4, 41.3, 1.2, 7.1));
                L1.Add(new VCurve(24.4, 36, -6, 8.5));
                L1.Add(new VCurve(22.8, 28.9, -3.3, 7.2));
                L1.Add(new VCurve(30.2, 26.9, 4.1, 6.2));
                L1.Add(new VCurve(36.5, 26.9, 6.4, 8.1));
                L1.Add(new VCurve(41.6, 28.6, 1.2, 6.4));
                L1.Add(new VCurve(45.7, 31.4, 3, 8.1));
                L1.Add(new VCurve(48.9, 34.8, 1.2, 3));
                L1.Add(new VCurve(51.2, 38.3, 3.3, 4.9));
                L1.Add(new VCurve(52.7, 41.4, 7, 1.5));
                L1.Add(new VCurve(53.6, 43.6, 13, 2.3));
                L1.Add(new VLine(53.9, 44.5));
                L1.Add(new VCurve(54.5, 33.6, 12.7, -2.3));
                L1.Add(new VCurve(53.3, 32.8, -12.7, -0.1));
                L1.Add(new VCurve(50.6, 30.3, -24.7, 2.5));
                L1.Add(new VCurve(47, 26.3, 1.6, 3.8));
                L1.Add(new VCurve(44, 21.1, -7.2, 5.2));
                L1.Add(new VCurve(42.2, 14.8, 2.1, 7.8));
                L1.Add(new VCurve(42.9, 7.7, -6.4, 9.6));
                L1.Add(new VCurve(46.8, 0, -3.9, 9.6));
                L1.Add(new VCurve(53.9, 3.4, 4.1, 6.5));
                L1.Add(new VCurve(58.6, 7.7, 6.9, 8.4));
                L1.Add(new VCurve(61.3, 12.4, 0.8, 6.6));
                L1.Add(new VCurve(62.4, 17.4, 2.4, 8.1));
                L1.Add(new VCurve(62.4, 22.2, 1.4, 3.2));
                L1.Add(new VCurve(61.7, 26.5, 3.4, 5.1));
                L1.Add(new VCurve(60.6, 29.9, 6.1, 1.1));
                L1.Add(new VCurve(59.7, 32.3, 12.7, 3.9));
                L1.Add(new VLine(59.3, 33.1));
                // The last two arguments of VCurve are given as literal numbers, and some are
                // negative (here -40.1). Pass them through unchanged; nothing in this method
                // scales or checks them.
                L1.Add(new VCurve(59.3, 35.9, -40.1, 1.8));
                L1.Add(new VCurve(59.3, 39.9, 13.6, 0.9));
                L1.Add(new VCurve(59.8, 38.9, -13.9, 3.3));
                L1.Add(new VCurve(61.5, 36.5, -24.5, 1.8));
                L1.Add(new VCurve(64.3, 33.2, 1, 3.9));
                L1.Add(new VCurve(68.3, 30.1, -8.3, 4.7));
                L1.Add(new VCurve(73.4, 27.7, 1.4, 6.7));
                L1.Add(new VCurve(79.7, 26.8, -6.5, 8.2));
                L1.Add(new VCurve(87.1, 28.2, -2.7, 7.8));
                L1.Add(new VCurve(85.9, 36.1, 4.1, 6.8));
                L1.Add(new VCurve(83.1, 41.9, 6.7, 8.5));
                L1.Add(new VCurve(79.2, 45.9, 0.8, 6.7));
                L1.Add(new VCurve(74.6, 48.4, 2.4, 8.2));
                L1.Add(new VCurve(69.9, 49.8, 1.2, 3.2));
                L1.Add(new VCurve(65.5, 50.3, 3.1, 4.9));
                L1.Add(new VCurve(61.7, 50.3, 6.3, 1.6));
                L1.Add(new VCurve(59.1, 50, 13.2, 2.9));
                L1.Add(new VLine(58.1, 49.8));
                L1.Add(new VCurve(54.1, 65.6, 0.7, 4.9));
                L1.Add(new VCurve(55.1, 64.6, -14.4, 2.3));
                L1.Add(new VCurve(57.8, 62.3, -24.2, 1.9));
                L1.Add(new VCurve(62.2, 59.4, 0.8, 3.6));
                L1.Add(new VCurve(67.7, 57, -7.6, 5.2));
                L1.Add(new VCurve(74.3, 55.9, 1.9, 7.3));
                L1.Add(new VCurve(81.5, 57.2, -6.6, 8.7));
                L1.Add(new VCurve(89.1, 61.6, -3.1, 8.7));
                // Only one VMove and one VClose appear, so index 0 holds a single closed subpath.
                L1.Add(new VClose());
            }
            return L1;
        }

        /// <summary>
        /// Count is 1, which matches the one index handled in Vectors. If Count is raised without
        /// adding a matching branch, the new index returns an empty list.
        /// </summary>
        public override int Count
        {
            get { return 1; }
        }

    }
}
