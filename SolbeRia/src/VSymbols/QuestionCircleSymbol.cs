/*
 * Describes a three-path icon under text icons: a small rounded square, a hooked stroke above it,
 * and a round outline around both, all inside a 0 to 100 box. Count reports 3 and Vectors returns
 * one closed path for each index from 0 to 2, so both must be edited together.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Stateless; members return constants or a newly built list.
    /// </summary>
    public class QuestionCircleSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.TextIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.QuestionCircle;
            }
        }

        /// <summary>
        /// Creates a new list on each call and fills it from the matching case; an index outside 0
        /// to 2 returns the list empty.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> VectorPaths;
            VectorPaths = new List<IVElement>();

            switch (Index)
            {
                // Rounded square 16.6 units wide (41.7 to 58.3) and tall (66.7 to 83.3), with four
                // straight sides and each corner made of two curves.
                case 0:
                    VectorPaths.Add(new VMove(58.3, 81.2));
                    VectorPaths.Add(new VLine(58.3, 68.7));
                    VectorPaths.Add(new VCurve(57.7, 67.3, 2.8, -20.7));
                    VectorPaths.Add(new VCurve(56.2, 66.7, -2.8, -20.7));
                    VectorPaths.Add(new VLine(43.8, 66.7));
                    VectorPaths.Add(new VCurve(42.3, 67.3, 2.8, -20.7));
                    VectorPaths.Add(new VCurve(41.7, 68.7, -2.8, -20.7));
                    VectorPaths.Add(new VLine(41.7, 81.2));
                    VectorPaths.Add(new VCurve(42.3, 82.7, 2.8, -20.7));
                    VectorPaths.Add(new VCurve(43.8, 83.3, -2.8, -20.7));
                    VectorPaths.Add(new VLine(56.2, 83.3));
                    VectorPaths.Add(new VCurve(57.7, 82.7, 2.8, -20.7));
                    VectorPaths.Add(new VCurve(58.3, 81.2, -2.8, -20.7));
                    VectorPaths.Add(new VClose());
                    break;
                // Hooked stroke from (75, 37.5) round to a flat base at y 62.5 that spans the same
                // x range as case 0, 41.7 to 58.3. That base stops 4.2 units (62.5 to 66.7) above
                // the square.
                case 1:
                    VectorPaths.Add(new VMove(75, 37.5));
                    VectorPaths.Add(new VCurve(71.4, 26.9, -1.6, -16.5));
                    VectorPaths.Add(new VCurve(62.4, 19.3, 0.2, -12.1));
                    VectorPaths.Add(new VCurve(51.3, 16.7, 1.6, -11.7));
                    VectorPaths.Add(new VCurve(27.1, 30.5, -0.7, -28.3));
                    VectorPaths.Add(new VCurve(27.7, 33.3, -1.4, -45));
                    // Straight edge from (27.7, 33.3) to (36.3, 39.8) at the hook's left end,
                    // between two runs of curves.
                    VectorPaths.Add(new VLine(36.3, 39.8));
                    VectorPaths.Add(new VCurve(37.5, 40.2, -7.4, -18.1));
                    VectorPaths.Add(new VCurve(39.1, 39.4, 2, -25));
                    VectorPaths.Add(new VCurve(44.7, 33.4, 18.2, 6.1));
                    VectorPaths.Add(new VCurve(50.3, 31.8, -6.1, 15.7));
                    VectorPaths.Add(new VCurve(55.9, 33.5, 1.4, 15.6));
                    VectorPaths.Add(new VCurve(58.3, 37.4, 10.2, 25.3));
                    VectorPaths.Add(new VCurve(57, 41.3, 6.2, 18.4));
                    VectorPaths.Add(new VCurve(52.6, 44.3, -14, 10));
                    VectorPaths.Add(new VCurve(45.1, 49.9, -3.4, -10.6));
                    VectorPaths.Add(new VCurve(41.7, 58.1, 4.6, -19));
                    VectorPaths.Add(new VLine(41.7, 60.4));
                    VectorPaths.Add(new VCurve(42.3, 61.9, 2.8, -20.7));
                    VectorPaths.Add(new VCurve(43.8, 62.5, -2.8, -20.7));
                    VectorPaths.Add(new VLine(56.2, 62.5));
                    VectorPaths.Add(new VCurve(57.7, 61.9, 2.8, -20.7));
                    VectorPaths.Add(new VCurve(58.3, 60.4, -2.8, -20.7));
                    VectorPaths.Add(new VCurve(59.7, 57.2, -17.7, 14));
                    VectorPaths.Add(new VCurve(63.3, 54, -0.5, 11));
                    VectorPaths.Add(new VCurve(66.5, 52.1, 14.8, -0.9));
                    VectorPaths.Add(new VCurve(69.5, 49.8, -15.6, -3.4));
                    VectorPaths.Add(new VCurve(72.4, 46.7, 7.6, -7));
                    VectorPaths.Add(new VCurve(74.2, 42.8, -8.2, -6.3));
                    VectorPaths.Add(new VCurve(75, 37.5, -3.1, -8.2));
                    VectorPaths.Add(new VClose());
                    break;
                // Round outline of radius about 50 centred at (50, 50), drawn as twelve curves
                // whose end points lie about 30 degrees apart. For example, (93.3, 75.1) is 43.3
                // and 25.1 from the centre, about 50.05 units away.
                case 2:
                    VectorPaths.Add(new VMove(100, 50));
                    VectorPaths.Add(new VCurve(93.3, 75.1, 0.6, 13.5));
                    VectorPaths.Add(new VCurve(75.1, 93.3, 0, 13.1));
                    VectorPaths.Add(new VCurve(50, 100, -0.6, 13.5));
                    VectorPaths.Add(new VCurve(24.9, 93.3, 0.6, 13.5));
                    VectorPaths.Add(new VCurve(6.7, 75.1, 0, 13.1));
                    VectorPaths.Add(new VCurve(0, 50, -0.6, 13.5));
                    VectorPaths.Add(new VCurve(6.7, 24.9, 0.6, 13.5));
                    VectorPaths.Add(new VCurve(24.9, 6.7, 0, 13.1));
                    VectorPaths.Add(new VCurve(50, 0, -0.6, 13.5));
                    VectorPaths.Add(new VCurve(75.1, 6.7, 0.6, 13.5));
                    VectorPaths.Add(new VCurve(93.3, 24.9, 0, 13.1));
                    VectorPaths.Add(new VCurve(100, 50, -0.6, 13.5));
                    VectorPaths.Add(new VClose());
                    break;
            }
            return VectorPaths;
        }

        /// <summary>
        /// Three, matching cases 0 to 2; it must track the number of cases in Vectors.
        /// </summary>
        public override int Count
        {
            get
            {
                return 3;
            }
        }
    }
}
