/*
 * Builds a chevron over a solid circle from two closed vector paths, selected by index. Vectors
 * creates a new list on each call and fills it only for index 0 or 1. Count reports those two
 * indices, and Category and Name return fixed enum values.
 */
namespace SolbeRia.Art.VSymbols
{
    using System.Collections.Generic;

    public class ChevronCircleLeftSymbol : AVSymbol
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
                return Symbols.ChevronCircleLeft;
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
                // The chevron has its rounded point at (22.5, 50.0) and its sharp notch at (45.8,
                // 50.0). It is ChevronCircleRightSymbol's case 0 mirrored across the first value
                // 50, with 22.5 mapping to 77.5 and 45.8 mapping to 54.2.
                case 0:
                    result.Add(new VMove(59.2, 82.5));
                    result.Add(new VLine(65.8, 75.8));
                    result.Add(new VCurve(67.1, 72.9, 1.00d, -20.7d));
                    result.Add(new VCurve(65.8, 70.0, -1.00d, -20.7d));
                    result.Add(new VLine(45.8, 50.0));
                    result.Add(new VLine(65.8, 30.0));
                    result.Add(new VCurve(67.1, 27.1, 1.00d, -20.7d));
                    result.Add(new VCurve(65.8, 24.2, -1.00d, -20.7d));
                    result.Add(new VLine(59.2, 17.5));
                    result.Add(new VCurve(56.2, 16.3, 1.00d, -20.7d));
                    result.Add(new VCurve(53.3, 17.5, -1.00d, -20.7d));
                    result.Add(new VLine(23.8, 47.1));
                    result.Add(new VCurve(22.5, 50.0, 1.00d, -20.7d));
                    result.Add(new VCurve(23.8, 52.9, -1.00d, -20.7d));
                    result.Add(new VLine(53.3, 82.5));
                    result.Add(new VCurve(56.2, 83.7, 1.00d, -20.7d));
                    result.Add(new VCurve(59.2, 82.5, -1.00d, -20.7d));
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
