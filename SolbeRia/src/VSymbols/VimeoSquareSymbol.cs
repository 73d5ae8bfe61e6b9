/*
 * Supplies the outline data for one symbol in the brand-icon group as two separately requested
 * closed paths. Vectors builds a fresh list of path elements for index 0 or index 1, and Count
 * reports that two indices exist. A new list is allocated on every call, so a caller can change
 * the list it receives without affecting later calls. Index 0 is a freeform path that starts at
 * (81.6, 33.1), and index 1 is a rounded square whose straight edges lie on 0 and 100 on both
 * axes.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class VimeoSquareSymbol : AVSymbol
    {
        /// <summary>
        /// The category is a constant, BrandIcons, and does not depend on any instance state.
        /// </summary>
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.BrandIcons;
            }
        }


        /// <summary>
        /// Name ties this class to its entry in the Symbols enumeration and always returns the same
        /// value.
        /// </summary>
        public override Symbols Name
        {
            get
            {
                return Symbols.VimeoSquare;
            }
        }

        /// <summary>
        /// Index selects which path to build. Any index other than 0 or 1, including a negative
        /// one, falls through both branches and returns an empty list rather than throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> results = new List<IVElement>();
            if (Index == 0)
            {
                // The path opens with a move to (81.6, 33.1). The final curve's first two
                // arguments repeat that point just before VClose.
                results.Add(new VMove(81.6, 33.1));
                results.Add(new VCurve(80.3, 24.5, 10.9, -21.8));
                results.Add(new VCurve(68.1, 21.6, -15.8, -26.5));
                results.Add(new VCurve(65.4, 22.4, -10, -4.9));
                results.Add(new VCurve(61.7, 24.4, -10.6, -4.4));
                results.Add(new VCurve(57.5, 27.6, -1.2, -4.1));
                results.Add(new VCurve(53.6, 32.1, -5.3, -6.3));
                results.Add(new VCurve(50.7, 38.1, -0.2, -6.9));
                results.Add(new VCurve(58.1, 39.1, 18.3, 15.8));
                results.Add(new VCurve(59.8, 45.6, -19.9, 25.8));
                results.Add(new VCurve(56.4, 54.9, -16.8, 8.6));
                results.Add(new VCurve(51.8, 61.3, 22.6, 8.6));
                results.Add(new VCurve(46.2, 60.4, -6.5, 43.8));
                results.Add(new VCurve(43.7, 56.2, -6.7, 10.5));
                results.Add(new VCurve(42.5, 51.5, 6.8, 5.1));
                results.Add(new VCurve(41.8, 46, -11.2, 0.7));
                results.Add(new VCurve(41.3, 41.3, 21.9, -0.9));
                results.Add(new VCurve(39.1, 30.7, 28.2, -2.2));
                results.Add(new VCurve(36.8, 26.2, -0.5, -8.1));
                results.Add(new VCurve(33.5, 23.6, 9.4, -16.3));
                results.Add(new VCurve(25.2, 25.2, -9.2, -20.6));
                results.Add(new VCurve(16.3, 32.1, -14, -4.5));
                results.Add(new VCurve(8.3, 38.7, 19.5, 2.6));
                // This is the only straight segment in this path: a 0.5-unit step from (8.3, 38.7)
                // to (8.3, 39.2), at the smallest x the path reaches.
                results.Add(new VLine(8.3, 39.2));
                results.Add(new VCurve(10, 40.9, -3.6, 16));
                results.Add(new VCurve(11.4, 42.2, 15.4, -22.8));
                results.Add(new VCurve(14.9, 41.6, -13.2, -11.2));
                results.Add(new VCurve(18.7, 41, 9.4, 9.1));
                results.Add(new VCurve(21.4, 42.9, -10.1, 26.4));
                results.Add(new VCurve(22.6, 45.4, -0.9, 5));
                results.Add(new VCurve(23.6, 48.5, -6.6, 2.1));
                results.Add(new VCurve(24.4, 51.2, 17.2, -2.2));
                results.Add(new VCurve(27.9, 63.3, -24.8, 2));
                results.Add(new VCurve(31.6, 76.2, 23.3, -2.9));
                results.Add(new VCurve(38.3, 84.3, 13.7, -18.9));
                results.Add(new VCurve(43.8, 84.4, 0.8, -13.2));
                results.Add(new VCurve(48.8, 82.4, 2, -7.8));
                results.Add(new VCurve(65, 66.9, -7, -9.9));
                results.Add(new VCurve(76.3, 47.9, 0.8, -5.6));
                results.Add(new VCurve(81.6, 33.1, 19.6, -4.9));
                results.Add(new VClose());
            }
            else if (Index == 1)
            {
                // Straight edges run along x = 100, y = 100, x = 0 and y = 0, in that order, each
                // between 18.7 or 18.8 and 81.2. Two curves fill each corner, for example from
                // (100, 81.2) through (94.5, 94.5) to (81.2, 100).
                results.Add(new VMove(100, 18.7));
                results.Add(new VLine(100, 81.2));
                results.Add(new VCurve(94.5, 94.5, -0.1, 20.7));
                results.Add(new VCurve(81.2, 100, 0.1, 20.7));
                results.Add(new VLine(18.8, 100));
                results.Add(new VCurve(5.5, 94.5, -0.1, 20.7));
                results.Add(new VCurve(0, 81.2, 0.1, 20.7));
                results.Add(new VLine(0, 18.7));
                results.Add(new VCurve(5.5, 5.5, -0.1, 20.7));
                results.Add(new VCurve(18.8, 0, 0.1, 20.7));
                results.Add(new VLine(81.2, 0));
                results.Add(new VCurve(94.5, 5.5, -0.1, 20.7));
                results.Add(new VCurve(100, 18.7, 0.1, 20.7));
                // The last curve ends at the starting (100, 18.7) before VClose, so all four edges
                // and corners are covered.
                results.Add(new VClose());
            }
            return results;
        }

        /// <summary>
        /// This value must equal the number of indices Vectors fills. Here 2 matches the branches
        /// for 0 and 1.
        /// </summary>
        public override int Count
        {
            get
            {
                return 2;
            }
        }
    }
}
