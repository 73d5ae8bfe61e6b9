/*
 * Builds a chevron over a solid circle from two closed vector paths, selected by index. Vectors
 * creates a new list on each call and fills it only for index 0 or 1. Count reports those two
 * indices, and Category and Name return fixed enum values.
 */
namespace SolbeRia.Art.VSymbols
{
    using System.Collections.Generic;

    public class ChevronCircleUpSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.DirectionalIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.ChevronCircleUp;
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
                // The chevron has its rounded point at (50.0, 22.5) and its sharp notch at (50.0,
                // 45.8). It is ChevronCircleLeftSymbol's case 0 with each pair's two values
                // swapped, so (65.8, 75.8) becomes the start (75.8, 65.8).
                case 0:
                    result.Add(new VMove(75.8, 65.8));
                    result.Add(new VLine(82.5, 59.2));
                    result.Add(new VCurve(83.7, 56.2, 1.00d, -20.7d));
                    result.Add(new VCurve(82.5, 53.3, -1.00d, -20.7d));
                    result.Add(new VLine(52.9, 23.8));
                    result.Add(new VCurve(50.0, 22.5, 1.00d, -20.7d));
                    result.Add(new VCurve(47.1, 23.8, -1.00d, -20.7d));
                    result.Add(new VLine(17.5, 53.3));
                    result.Add(new VCurve(16.3, 56.2, 1.00d, -20.7d));
                    result.Add(new VCurve(17.5, 59.2, -1.00d, -20.7d));
                    result.Add(new VLine(24.2, 65.8));
                    result.Add(new VCurve(27.1, 67.1, 1.00d, -20.7d));
                    result.Add(new VCurve(30.0, 65.8, -1.00d, -20.7d));
                    result.Add(new VLine(50.0, 45.8));
                    result.Add(new VLine(70.0, 65.8));
                    result.Add(new VCurve(72.9, 67.1, 1.00d, -20.7d));
                    result.Add(new VCurve(75.8, 65.8, -1.00d, -20.7d));
                    result.Add(new VClose());
                    break;
                // A full circle of radius 50 about (50, 50), made of twelve points 30 degrees
                // apart. It is the same element list used in the other ChevronCircle symbols.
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
