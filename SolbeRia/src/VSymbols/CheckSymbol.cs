/*
 * Builds a single check mark as one closed vector path. Vectors fills the list only for index 0,
 * and Count reports that one index.
 */
namespace SolbeRia.Art.VSymbols
{
    using System.Collections.Generic;

    public class CheckSymbol : AVSymbol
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
                return Symbols.Check;
            }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var result = new List<IVElement>();

            // Any other Index returns the new list unchanged and empty.
            if (Index == 0)
            {
                // The mark spans 0 to 100 on the first axis and 11.7 to 88.3 on the second. Some
                // straight edges are split into pieces that continue in the same direction. For
                // example, (98.2, 31.0) to (51.5, 77.7) to (42.7, 86.5) moves by equal amounts on
                // both axes each time, so it forms one 45-degree edge.
                result.Add(new VMove(100d, 26.6d));
                result.Add(new VCurve(98.2, 31.0, 0.3, 20.7));
                result.Add(new VLine(51.5, 77.7d));
                result.Add(new VLine(42.7, 86.5d));
                result.Add(new VCurve(38.3, 88.3, -0.3, 20.7));
                result.Add(new VCurve(33.9, 86.5, 0.3, 20.7));
                result.Add(new VLine(25.2, 77.7d));
                result.Add(new VLine(1.8, 54.4d));
                result.Add(new VCurve(0.00, 50.0, -0.3, 20.7));
                result.Add(new VCurve(1.8, 45.6, 0.3, 20.7));
                result.Add(new VLine(10.6, 36.8d));
                result.Add(new VCurve(15.00, 35.0, -0.3, 20.7));
                result.Add(new VCurve(19.4, 36.8, 0.3, 20.7));
                result.Add(new VLine(38.3, 55.9d));
                result.Add(new VLine(80.6, 13.5d));
                result.Add(new VCurve(85.00, 11.7, -0.3, 20.7));
                result.Add(new VCurve(89.4, 13.5, 0.3, 20.7));
                result.Add(new VLine(98.2, 22.3d));
                result.Add(new VCurve(100.00, 26.6, -0.3, 20.7));
                result.Add(new VClose());
            }
            return result;
        }

        public override int Count
        {
            get
            {
                return 1;
            }
        }
    }
}
