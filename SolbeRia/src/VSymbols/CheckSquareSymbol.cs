/*
 * Builds a check mark over a solid rounded square from two closed vector paths, selected by index.
 * Vectors creates a new list on each call, Count reports the two indices, and Category and Name
 * return fixed enum values.
 */
namespace SolbeRia.Art.VSymbols
{
    using System.Collections.Generic;

    public class CheckSquareSymbol : AVSymbol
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
                return Symbols.CheckSquare;
            }
        }

        /// <summary>
        /// Any Index other than 0 or 1 matches no case, so the method returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var result = new List<IVElement>();

            switch (Index)
            {
                // The check mark lies within 14.2 to 85.8 on the first axis and 22.5 to 77.5 on
                // the second, and it starts and ends at (44.6, 76.2). Its inner corner at (41.7,
                // 54.2) is where two straight lines meet with no curve.
                case 0:
                    result.Add(new VMove(44.6, 76.2));
                    result.Add(new VLine(84.6, 36.3));
                    result.Add(new VCurve(85.8, 33.3, 1.00d, -20.7d));
                    result.Add(new VCurve(84.6, 30.4, -1.00d, -20.7d));
                    result.Add(new VLine(77.9, 23.8));
                    result.Add(new VCurve(75.0, 22.5, 1.00d, -20.7d));
                    result.Add(new VCurve(72.1, 23.8, -1.00d, -20.7d));
                    result.Add(new VLine(41.7, 54.2));
                    result.Add(new VLine(27.9, 40.4));
                    result.Add(new VCurve(25.0, 39.2, 1.00d, -20.7d));
                    result.Add(new VCurve(22.1, 40.4, -1.00d, -20.7d));
                    result.Add(new VLine(15.4, 47.1));
                    result.Add(new VCurve(14.2, 50.0, 1.00d, -20.7d));
                    result.Add(new VCurve(15.4, 52.9, -1.00d, -20.7d));
                    result.Add(new VLine(38.7, 76.2));
                    result.Add(new VCurve(41.7, 77.5, 1.00d, -20.7d));
                    result.Add(new VCurve(44.6, 76.2, -1.00d, -20.7d));
                    result.Add(new VClose());
                    break;
                // A square filling 0 to 100 on both axes, with rounded corners. The straight edges
                // run between 18.7 or 18.8 and 81.2. Each corner is made of two curves, for
                // example (100.0, 81.2) to (94.5, 94.5) to (81.2, 100.0).
                case 1:
                    result.Add(new VMove(100.0, 18.7));
                    result.Add(new VLine(100.0, 81.2));
                    result.Add(new VCurve(94.5, 94.5, -0.1d, 20.7d));
                    result.Add(new VCurve(81.2, 100.0, 0.1d, 20.7d));
                    result.Add(new VLine(18.8, 100.0));
                    result.Add(new VCurve(5.5, 94.5, -0.1d, 20.7d));
                    result.Add(new VCurve(0.0, 81.2, 0.1d, 20.7d));
                    result.Add(new VLine(0.0, 18.7));
                    result.Add(new VCurve(5.5, 5.5, -0.1d, 20.7d));
                    result.Add(new VCurve(18.8, 0.0, 0.1d, 20.7d));
                    result.Add(new VLine(81.2, 0.0));
                    result.Add(new VCurve(94.5, 5.5, -0.1d, 20.7d));
                    result.Add(new VCurve(100.0, 18.7, 0.1d, 20.7d));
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
