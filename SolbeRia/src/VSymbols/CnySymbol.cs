/*
 * Supplies a single closed vector outline in the currency category, built from move, line, curve
 * and close elements. Count reports one part, so callers request only index 0 from Vectors, which
 * builds a new list on each call. The outline is close to mirror-symmetric about x = 50. For
 * example, the stem edges at 41.9 and 58.6 and the bar ends at 19.1 and 81.5 both centre on about
 * 50.3.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class CnySymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.CurrencyIcons;
            }
        }
        public override Symbols Name
        {
            get
            {
                return Symbols.Cny;
            }
        }
        /// <summary>
        /// Only index 0 produces elements; every other index returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> R = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // Traversal starts at (56.4, 100) on the stem's far end. It goes through the
                    // left half first, then comes back along the right half to this point.
                    R.Add(new VMove(56.4, 100));
                    R.Add(new VLine(44.1, 100));
                    R.Add(new VCurve(42.5, 99.4, -0.2, 19.9));
                    R.Add(new VCurve(41.9, 97.7, -2, 21.5));
                    // The stem edge at x 41.9 carries two crossbars, one from y 62.4 to 74.3 and
                    // one from y 44.5 to 56.4. Each is 11.9 units thick and reaches out to x 19.1
                    // with rounded ends.
                    R.Add(new VLine(41.9, 74.3));
                    R.Add(new VLine(21.4, 74.3));
                    R.Add(new VCurve(19.8, 73.7, -0.2, 19.9));
                    R.Add(new VCurve(19.1, 72, -2, 21.5));
                    R.Add(new VLine(19.1, 64.7));
                    R.Add(new VCurve(19.8, 63.1, -1, 20.7));
                    R.Add(new VCurve(21.4, 62.4, 1, 20.7));
                    R.Add(new VLine(41.9, 62.4));
                    R.Add(new VLine(41.9, 56.4));
                    R.Add(new VLine(21.4, 56.4));
                    R.Add(new VCurve(19.8, 55.8, -0.2, 19.9));
                    R.Add(new VCurve(19.1, 54.1, -2, 21.5));
                    R.Add(new VLine(19.1, 46.7));
                    R.Add(new VCurve(19.8, 45.1, -1, 20.7));
                    R.Add(new VCurve(21.4, 44.5, 1, 20.7));
                    R.Add(new VLine(36.6, 44.5));
                    // From (36.6, 44.5) the left arm runs to y 0, where it is 13.8 wide (15.8 to
                    // 29.6). The line at (46.9, 31.5) then heads back toward the centre, and the
                    // notch between the arms reaches y 40.3 near x 50.9.
                    R.Add(new VLine(13.8, 3.4));
                    R.Add(new VCurve(13.8, 1.1, 0, 25));
                    R.Add(new VCurve(15.8, 0, 1.5, 27.7));
                    R.Add(new VLine(29.6, 0));
                    R.Add(new VCurve(31.6, 1.3, -2.7, 29.4));
                    R.Add(new VLine(46.9, 31.5));
                    R.Add(new VCurve(50.9, 40.3, -19, 1.3));
                    R.Add(new VCurve(53.1, 35.5, -15.1, 0.9));
                    R.Add(new VCurve(55, 31.2, 22.5, -0.9));
                    // The right arm mirrors the left one: at y 0 it spans 70.6 to 84.2, against
                    // 15.8 to 29.6 on the left.
                    R.Add(new VLine(68.6, 1.3));
                    R.Add(new VCurve(70.6, 0, -0.7, 33.2));
                    R.Add(new VLine(84.2, 0));
                    R.Add(new VCurve(86.1, 1.1, -3.4, 27.6));
                    R.Add(new VCurve(86.2, 3.3, -4, 27.5));
                    R.Add(new VLine(64, 44.5));
                    R.Add(new VLine(79.2, 44.5));
                    R.Add(new VCurve(80.8, 45.1, -1, 20.7));
                    R.Add(new VCurve(81.5, 46.7, 1, 20.7));
                    R.Add(new VLine(81.5, 54.1));
                    R.Add(new VCurve(80.8, 55.8, 2, 21.5));
                    R.Add(new VCurve(79.2, 56.4, 0.2, 19.9));
                    // The right-hand crossbars repeat the left ones at the same y values, 44.5 to
                    // 56.4 and 62.4 to 74.3, and extend to x 81.5.
                    R.Add(new VLine(58.6, 56.4));
                    R.Add(new VLine(58.6, 62.4));
                    R.Add(new VLine(79.2, 62.4));
                    R.Add(new VCurve(80.8, 63.1, -1, 20.7));
                    R.Add(new VCurve(81.5, 64.7, 1, 20.7));
                    R.Add(new VLine(81.5, 72));
                    R.Add(new VCurve(80.8, 73.7, 2, 21.5));
                    R.Add(new VCurve(79.2, 74.3, 0.2, 19.9));
                    R.Add(new VLine(58.6, 74.3));
                    R.Add(new VLine(58.6, 97.7));
                    R.Add(new VCurve(58, 99.3, -1, 20.7));
                    R.Add(new VCurve(56.4, 100, 1, 20.7));
                    R.Add(new VClose());
                    break;
            }

            return R;
        }

        /// <summary>
        /// Kept at 1 to match the single case in Vectors.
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
