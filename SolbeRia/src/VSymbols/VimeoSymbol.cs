/*
 * Supplies a single closed outline for a brand-icon symbol. Vectors builds a new list of path
 * elements for index 0, and Count reports that only that one index exists. The path starts at
 * (99.1, 27.3), and its final curve's first two arguments return to those coordinates before
 * VClose.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class VimeoSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.BrandIcons;
            }
        }


        public override Symbols Name
        {
            get
            {
                return Symbols.Vimeo;
            }
        }

        /// <summary>
        /// Only index 0 produces elements. Every other index returns an empty list, which keeps
        /// Vectors consistent with Count being 1.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> results = new List<IVElement>();
            if (Index == 0)
            {
                results.Add(new VMove(99.1, 27.3));
                results.Add(new VCurve(78.9, 67, -20.6, 13.5));
                results.Add(new VCurve(44.6, 93.2, 24.3, 19.7));
                results.Add(new VCurve(30, 77.2, -23.1, 29.5));
                results.Add(new VCurve(22, 47.8, -16.8, 0));
                results.Add(new VCurve(12.4, 31.9, 35.7, -23.9));
                results.Add(new VCurve(4.7, 36.5, -39.6, -6.2));
                // This is the path's only straight segment. It runs from (4.7, 36.5) to (0, 30.5),
                // the smallest x in the outline.
                results.Add(new VLine(0, 30.5));
                results.Add(new VCurve(6.6, 24.7, -28, -0.2));
                results.Add(new VCurve(14.5, 17.6, 14.9, 0.4));
                results.Add(new VCurve(29.2, 8.7, 22.7, 13.2));
                results.Add(new VCurve(38.5, 12.1, 3, 25.1));
                results.Add(new VCurve(43.4, 24.5, -12.8, 13.7));
                results.Add(new VCurve(47.4, 47.2, 26.6, -1.8));
                results.Add(new VCurve(54.8, 62.4, 39.8, -21.2));
                results.Add(new VCurve(64.1, 52.6, -34.2, -16.5));
                results.Add(new VCurve(70.8, 37.6, 19.9, -10.1));
                // The curves through (64.1, 29.1) and (56.8, 30.7) lead into a long curve to
                // (84.7, 7.5), the smallest y the path reaches.
                results.Add(new VCurve(64.1, 29.1, 7.4, -54.3));
                results.Add(new VCurve(56.8, 30.7, -5.0, -9.7));
                results.Add(new VCurve(84.7, 7.5, 7.5, 37.7));
                results.Add(new VCurve(99.1, 27.3, -11.8, 49.4));
                results.Add(new VClose());
            }
            return results;
        }

        /// <summary>
        /// A count of 1 matches the single index that Vectors handles.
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
