/*
 * Builds a check mark that breaks out of an open square frame, using two closed vector paths
 * selected by index. Vectors creates a new list on each call and fills it only for index 0 or 1.
 * Count reports those two indices, and Category and Name return fixed enum values.
 */
namespace SolbeRia.Art.VSymbols
{
    using System.Collections.Generic;

    public class CheckSquareOSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.FormControlIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.CheckSquareO;
            }
        }

        /// <summary>
        /// An Index other than 0 or 1 matches no case, so the method returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var result = new List<IVElement>();

            switch (Index)
            {
                // The whole frame is a single path. It follows the outer rounded edge from (84.7,
                // 55.9) round to (67.3, 7.7), crosses to the inner edge, and then follows the
                // inner edge back the other way before rejoining its start. The band is 7.7 wide
                // on each side: outer left 0.0 against inner left 7.7, and outer bottom 92.3
                // against inner bottom 84.6.
                case 0:
                    result.Add(new VMove(84.7, 55.9));
                    result.Add(new VLine(84.7, 75.0));
                    result.Add(new VCurve(79.6, 87.3, -0.1d, 20.7d));
                    result.Add(new VCurve(67.3, 92.3, 0.1d, 20.7d));
                    result.Add(new VLine(17.3, 92.3));
                    result.Add(new VCurve(5.1, 87.3, -0.1d, 20.7d));
                    result.Add(new VCurve(0.0, 75.0, 0.1d, 20.7d));
                    result.Add(new VLine(0.0, 25.0));
                    result.Add(new VCurve(5.1, 12.7, -0.1d, 20.7d));
                    result.Add(new VCurve(17.3, 7.7, 0.1d, 20.7d));
                    result.Add(new VLine(67.3, 7.7));
                    // These curves turn the top edge back inward to (72.0, 15.2) instead of
                    // running on to a corner. This leaves the frame open between (67.3, 7.7) and
                    // (84.7, 55.9).
                    result.Add(new VCurve(74.4, 9.2, 1.5d, 11.0d));
                    result.Add(new VCurve(75.5, 10.6, 0.5d, 25.7d));
                    result.Add(new VCurve(74.9, 12.3, 0.5d, 26.0d));
                    result.Add(new VLine(72.0, 15.2));
                    result.Add(new VCurve(70.6, 15.8, 2.5d, 20.7d));
                    result.Add(new VCurve(70.1, 15.7, -18.2d, 7.1d));
                    result.Add(new VCurve(67.3, 15.4, 2.0d, -6.4d));
                    result.Add(new VLine(17.3, 15.4));
                    result.Add(new VCurve(10.5, 18.2, -0.2d, -20.7d));
                    result.Add(new VCurve(7.7, 25.0, 0.2d, -20.7d));
                    result.Add(new VLine(7.7, 75.0));
                    result.Add(new VCurve(10.5, 81.8, -0.2d, -20.7d));
                    result.Add(new VCurve(17.3, 84.6, 0.2d, -20.7d));
                    result.Add(new VLine(67.3, 84.6));
                    result.Add(new VCurve(74.1, 81.8, -0.2d, -20.7d));
                    result.Add(new VCurve(77.0, 75.0, 0.2d, -20.7d));
                    // The inner right edge stops at 59.7, and the path steps out through (81.4,
                    // 54.6) to meet the outer right edge again at its starting point.
                    result.Add(new VLine(77.0, 59.7));
                    result.Add(new VCurve(77.5, 58.4, 0.6d, 20.7d));
                    result.Add(new VLine(81.4, 54.6));
                    result.Add(new VCurve(82.7, 54.0, 2.5d, 20.7d));
                    result.Add(new VCurve(83.5, 54.1, -2.9d, 11.8d));
                    result.Add(new VCurve(84.7, 55.9, 0.9d, 33.8d));
                    result.Add(new VClose());
                    break;
                // The check mark spans 15.5 to 100.0 on the first axis and 11.6 to 76.9 on the
                // second. Its upper arm reaches past the frame's outer edge at 84.7, into the
                // corner the frame leaves open.
                case 1:
                    result.Add(new VMove(98.6, 26.5));
                    result.Add(new VLine(49.6, 75.4));
                    result.Add(new VCurve(46.2, 76.9, 0.8d, 20.7d));
                    result.Add(new VCurve(42.8, 75.4, -0.8d, 20.7d));
                    result.Add(new VLine(16.9, 49.6));
                    result.Add(new VCurve(15.5, 46.2, 0.8d, 20.7d));
                    result.Add(new VCurve(16.9, 42.7, -0.8d, 20.7d));
                    result.Add(new VLine(23.5, 36.1));
                    result.Add(new VCurve(26.9, 34.7, 0.8d, 20.7d));
                    result.Add(new VCurve(30.4, 36.1, -0.8d, 20.7d));
                    result.Add(new VLine(46.2, 51.9));
                    result.Add(new VLine(85.1, 13.0));
                    result.Add(new VCurve(88.5, 11.6, 0.8d, 20.7d));
                    result.Add(new VCurve(91.9, 13.0, -0.8d, 20.7d));
                    result.Add(new VLine(98.6, 19.6));
                    result.Add(new VCurve(100.0, 23.1, 0.8d, 20.7d));
                    result.Add(new VCurve(98.6, 26.5, -0.8d, 20.7d));
                    result.Add(new VClose());
                    break;
            }

            return result;
        }

        /// <summary>
        /// This equals the two cases in Vectors.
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
