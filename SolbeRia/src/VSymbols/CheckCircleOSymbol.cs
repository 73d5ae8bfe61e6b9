/*
 * Builds a check mark inside an outlined circle from three closed vector paths, which are handed
 * out one at a time by index. Each call to Vectors creates a new list. Every path opens with a
 * VMove, returns to that same starting point, and ends with a VClose. Count tells callers that
 * indices 0 through 2 produce a path. Category and Name return fixed enum values, so nothing is
 * kept between calls.
 */
namespace SolbeRia.Art.VSymbols
{
    using System.Collections.Generic;

    public class CheckCircleOSymbol : AVSymbol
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
                return Symbols.CheckCircleO;
            }
        }

        /// <summary>
        /// An Index other than 0, 1 or 2 matches no case, so the method returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var result = new List<IVElement>();

            switch (Index)
            {
                // The check mark has its rounded bottom at (45.8, 73.3) and its inner corner at
                // (45.8, 50.0). Its farthest point from (50, 50) is (22.5, 50.0), which is 27.5
                // away, so it stays inside the inner circle of radius 35.4.
                case 0:
                    result.Add(new VMove(76.2, 44.6));
                    result.Add(new VLine(48.8, 72.1));
                    result.Add(new VCurve(45.8, 73.3, 1.00d, 20.7d));
                    result.Add(new VCurve(42.9, 72.1, -1.00d, 20.7d));
                    result.Add(new VLine(23.8, 52.9));
                    result.Add(new VCurve(22.5, 50.0, 1.00d, 20.7d));
                    result.Add(new VCurve(23.8, 47.1, -1.00d, 20.7d));
                    result.Add(new VLine(30.4, 40.4));
                    result.Add(new VCurve(33.3, 39.2, 1.00d, 20.7d));
                    result.Add(new VCurve(36.3, 40.4, -1.00d, 20.7d));
                    result.Add(new VLine(45.8, 50.0));
                    result.Add(new VLine(63.7, 32.1));
                    result.Add(new VCurve(66.7, 30.9, 1.00d, 20.7d));
                    result.Add(new VCurve(69.6, 32.1, -1.00d, 20.7d));
                    result.Add(new VLine(76.2, 38.7));
                    result.Add(new VCurve(77.5, 41.7, 1.00d, 20.7d));
                    result.Add(new VCurve(76.2, 44.6, -1.00d, 20.7d));
                    result.Add(new VClose());
                    break;
                // The inner circle has radius 35.4 about (50, 50) and is built from twelve points
                // 30 degrees apart, for example 50 + 35.4 × cos 30° ≈ 80.7. It starts at (85.4,
                // 50.0) and first moves toward smaller second values, which is the opposite
                // direction from case 2.
                case 1:
                    result.Add(new VMove(85.4, 50.0));
                    result.Add(new VCurve(80.7, 32.2, 0.6d, -13.5d));
                    result.Add(new VCurve(67.8, 19.3, 0.0d, -13.1d));
                    result.Add(new VCurve(50.0, 14.6, -0.6d, -13.5d));
                    result.Add(new VCurve(32.2, 19.3, 0.6d, -13.5d));
                    result.Add(new VCurve(19.3, 32.2, 0.0d, -13.1d));
                    result.Add(new VCurve(14.6, 50.0, -0.6d, -13.5d));
                    result.Add(new VCurve(19.3, 67.8, 0.6d, -13.5d));
                    result.Add(new VCurve(32.2, 80.7, 0.0d, -13.1d));
                    result.Add(new VCurve(50.0, 85.4, -0.6d, -13.5d));
                    result.Add(new VCurve(67.8, 80.7, 0.6d, -13.5d));
                    result.Add(new VCurve(80.7, 67.8, 0.0d, -13.1d));
                    result.Add(new VCurve(85.4, 50.0, -0.6d, -13.5d));
                    result.Add(new VClose());
                    break;
                // The outer circle has radius 50 about (50, 50), so it touches 0 and 100 on both
                // axes. It passes through (93.3, 75.1), since 50 + 50 × cos 30° ≈ 93.3.
                case 2:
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
        /// This equals the three cases in Vectors; any index at or past it gets an empty list.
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
