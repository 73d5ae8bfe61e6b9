/*
 * Builds a single chevron as one closed vector path. Vectors fills the list only for index 0, and
 * Count reports that one index.
 */
namespace SolbeRia.Art.VSymbols
{
    using System.Collections.Generic;

    public class ChevronDownSymbol : AVSymbol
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
                return Symbols.ChevronDown;
            }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var result = new List<IVElement>();

            // Any other Index returns the new list unchanged and empty.
            if (Index == 0)
            {
                // The chevron spans 0 to 100 on the first axis and 17.9 to 82.1 on the second. Its
                // rounded point is at (50.0, 82.1) and its sharp notch at (50.0, 52.0). The two
                // arm ends, at 0.0 and 100.0, are each rounded by a pair of curves.
                result.Add(new VMove(98.8, 35.0));
                result.Add(new VLine(52.8, 80.9));
                result.Add(new VCurve(50.0, 82.1, 1.00d, 20.7d));
                result.Add(new VCurve(47.2, 80.9, -1.00d, 20.7d));
                result.Add(new VLine(1.2, 35.0));
                result.Add(new VCurve(0.0, 32.1, 0.4d, 20.7d));
                result.Add(new VCurve(1.2, 29.3, -0.4d, 20.7d));
                result.Add(new VLine(11.5, 19.1));
                result.Add(new VCurve(14.3, 17.9, 1.00d, 20.7d));
                result.Add(new VCurve(17.1, 19.1, -1.00d, 20.7d));
                result.Add(new VLine(50.0, 52.0));
                result.Add(new VLine(82.9, 19.1));
                result.Add(new VCurve(85.7, 17.9, 1.00d, 20.7d));
                result.Add(new VCurve(88.5, 19.1, -1.00d, 20.7d));
                result.Add(new VLine(98.8, 29.3));
                result.Add(new VCurve(100.0, 32.1, 0.4d, 20.7d));
                result.Add(new VCurve(98.8, 35.0, -0.4d, 20.7d));
                result.Add(new VClose());
            }
            return result;
        }

        /// <summary>
        /// This is the one index, 0, that Vectors fills.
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
