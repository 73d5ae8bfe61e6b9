/*
 * Describes a two-path icon under text icons: a rounded square below and a hooked stroke above it,
 * both within a 0 to 100 box. Vectors returns the closed path for index 0 or 1 and Count reports
 * 2, so they must stay in step.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Stateless; members return constants or a newly built list.
    /// </summary>
    public class QuestionSymbol : AVSymbol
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
                return Symbols.Question;
            }
        }

        /// <summary>
        /// Returns a newly created list on each call; any index other than 0 or 1 falls through the
        /// switch and yields an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> VectorPaths;
            VectorPaths = new List<IVElement>();

            switch (Index)
            {
                // Rounded square 25 units on a side, x 36.5 to 61.5 and y 75 to 100, with each
                // corner made of two curves between straight sides.
                case 0:
                    VectorPaths.Add(new VMove(61.5, 78.1));
                    VectorPaths.Add(new VLine(61.5, 96.9));
                    VectorPaths.Add(new VCurve(60.5, 99.1, -1.7, 20.7));
                    VectorPaths.Add(new VCurve(58.4, 100, 1.7, 20.7));
                    VectorPaths.Add(new VLine(39.6, 100));
                    VectorPaths.Add(new VCurve(37.4, 99.1, -1.7, 20.7));
                    VectorPaths.Add(new VCurve(36.5, 96.9, 1.7, 20.7));
                    VectorPaths.Add(new VLine(36.5, 78.1));
                    VectorPaths.Add(new VCurve(37.4, 75.9, -1.7, 20.7));
                    VectorPaths.Add(new VCurve(39.6, 75, 1.7, 20.7));
                    VectorPaths.Add(new VLine(58.4, 75));
                    VectorPaths.Add(new VCurve(60.5, 75.9, -1.7, 20.7));
                    VectorPaths.Add(new VCurve(61.5, 78.1, 1.7, 20.7));
                    VectorPaths.Add(new VClose());
                    break;
                // Hooked stroke starting at (86.2, 31.3) and rising to its top at (50.7, 0). It
                // ends in a stem whose base at y 70 sits 5 units above case 0's square (70 to 75).
                case 1:
                    VectorPaths.Add(new VMove(86.2, 31.3));
                    VectorPaths.Add(new VCurve(85, 39.1, 2.2, 8));
                    VectorPaths.Add(new VCurve(82.2, 45.1, 8.5, 6.5));
                    VectorPaths.Add(new VCurve(77.9, 49.8, -6.9, 7));
                    VectorPaths.Add(new VCurve(73.4, 53.2, 14.4, 3.5));
                    VectorPaths.Add(new VCurve(68.7, 55.9, -13.4, 0.9));
                    VectorPaths.Add(new VCurve(63.3, 61, -1.7, -12.2));
                    VectorPaths.Add(new VCurve(61.2, 66.3, 18.1, -13.1));
                    VectorPaths.Add(new VCurve(60.2, 68.8, -4, 17));
                    VectorPaths.Add(new VCurve(58, 70, 6.3, 24.2));
                    // Straight base of the stem, running from x 58 back to x 39.3 at y 70.
                    VectorPaths.Add(new VLine(39.3, 70));
                    VectorPaths.Add(new VCurve(37.3, 68.6, -11.5, 28));
                    VectorPaths.Add(new VCurve(36.5, 65.6, 3, 13.2));
                    VectorPaths.Add(new VLine(36.5, 62.1));
                    VectorPaths.Add(new VCurve(41.6, 49.9, -4.8, 18.8));
                    VectorPaths.Add(new VCurve(52.7, 41.4, 3.6, 10.7));
                    VectorPaths.Add(new VCurve(59.3, 37, 13.5, -10.2));
                    VectorPaths.Add(new VCurve(61.3, 31.1, -5.8, -18.4));
                    VectorPaths.Add(new VCurve(57.6, 25.3, -9.3, -25.6));
                    VectorPaths.Add(new VCurve(49.2, 22.8, -2.1, -15.5));
                    VectorPaths.Add(new VCurve(40.8, 25.1, 6.1, -15.1));
                    VectorPaths.Add(new VCurve(32.4, 34.1, -23.2, -5.5));
                    VectorPaths.Add(new VCurve(30, 35.3, 4.1, 23.7));
                    VectorPaths.Add(new VCurve(28, 34.7, -6.5, 13.9));
                    // Straight edge from (28, 34.7) to (15.2, 24.9) at the hook's left tip.
                    VectorPaths.Add(new VLine(15.2, 24.9));
                    VectorPaths.Add(new VCurve(14, 23, 2.2, 19.6));
                    VectorPaths.Add(new VCurve(14.5, 20.8, -0.1, 18.7));
                    VectorPaths.Add(new VCurve(50.7, 0, 0.7, 28.3));
                    VectorPaths.Add(new VCurve(63.3, 2.4, -2.1, 9.2));
                    VectorPaths.Add(new VCurve(74.7, 8.9, 1.1, 7.8));
                    VectorPaths.Add(new VCurve(83, 18.9, -0.8, 10.1));
                    VectorPaths.Add(new VCurve(86.2, 31.3, 0.9, 12.7));
                    VectorPaths.Add(new VClose());
                    break;
            }
            return VectorPaths;
        }

        /// <summary>
        /// Two, one per case in Vectors; change it along with any added or removed case.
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
