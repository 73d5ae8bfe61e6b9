/*
 * Builds a check mark over a solid circle from two closed vector paths, selected by index. Vectors
 * creates a new list on each call and fills it only for index 0 or 1, and Count reports those two
 * indices. Category and Name return fixed enum values.
 */
namespace SolbeRia.Art.VSymbols
{
    using System.Collections.Generic;

    public class CheckCircleSymbol : AVSymbol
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
                return Symbols.CheckCircle;
            }
        }

        /// <summary>
        /// Any Index other than 0 or 1 falls through the switch and gets an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var result = new List<IVElement>();

            switch (Index)
            {
                // The check mark spans 16.4 to 83.6 on the first axis and 29.4 to 79.0 on the
                // second. It starts and ends at (83.6, 39.5) before closing. Its inner corner at
                // (44.1, 57.1) is where two straight lines meet with no curve.
                case 0:
                    result.Add(new VMove(83.6, 39.5));
                    result.Add(new VCurve(82.4, 36.5, 2.8d, -20.7d));
                    result.Add(new VLine(76.5, 30.6));
                    result.Add(new VCurve(73.6, 29.4, 1.00d, -20.7d));
                    result.Add(new VCurve(70.6, 30.6, -1.00d, -20.7d));
                    result.Add(new VLine(44.1, 57.1));
                    result.Add(new VLine(29.4, 42.4));
                    result.Add(new VCurve(26.4, 41.1, 1.00d, -20.7d));
                    result.Add(new VCurve(23.5, 42.4, -1.00d, -20.7d));
                    result.Add(new VLine(17.6, 48.2));
                    result.Add(new VCurve(16.4, 51.2, -2.8d, -20.7d));
                    result.Add(new VCurve(17.6, 54.2, 1.7d, -20.7d));
                    result.Add(new VLine(41.1, 77.7));
                    result.Add(new VCurve(44.1, 79.0, 1.00d, -20.7d));
                    result.Add(new VCurve(47.1, 77.7, 0.1d, -20.7d));
                    result.Add(new VLine(82.4, 42.4));
                    result.Add(new VCurve(83.6, 39.5, -1.7d, -20.7d));
                    result.Add(new VClose());
                    break;
                // A full circle of radius 50 about (50, 50), made of twelve points 30 degrees
                // apart, starting from (100, 50). This is the same element list as the outer
                // circle in CheckCircleOSymbol and the circle in each ChevronCircle symbol.
                case 1:
                    result.Add(new VMove(100.0, 50.0));
                    result.Add(new VCurve(93.3, 75.1, 0.6d, 13.5d));
                    result.Add(new VCurve(75.1, 93.3, 0.0d, 13.1d));
                    result.Add(new VCurve(50.0, 100.0, -0.6d, 13.5d));
                    result.Add(new VCurve(24.9, 93.3, 0.6d, 13.5d));
                    result.Add(new VCurve(6.7, 75.1, 0.0d, 13.1d));
                    result.Add(new VCurve(0.0, 50.0, -0.6d, 13.5d));
                    result.Add(new VCurve(6.7, 24.9, 0.6d, 13.5d));
                    result.Add(new VCurve(24.9, 6.7, 0.0d, 13.1d));
                    result.Add(new VCurve(50.0, 0.0, -0.6d, 13.5d));
                    result.Add(new VCurve(75.1, 6.7, 0.6d, 13.5d));
                    result.Add(new VCurve(93.3, 24.9, 0.0d, 13.1d));
                    result.Add(new VCurve(100.0, 50.0, -0.6d, 13.5d));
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
