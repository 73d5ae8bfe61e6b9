/*
 * Supplies one closed outline of a right-pointing chevron on a 0–100 grid, together with its
 * category and symbol name. Vectors fills the list only for Index 0, and Count returns 1 to match.
 * Any other index returns an empty list.
 */
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    public class ChevronRightSymbol : AVSymbol
    {

        #region AVSymbol Overrides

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
                return Symbols.ChevronRight;
            }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> ret = new List<IVElement>();
            if (Index == 0)
            {
                // Each x here is 100 minus the matching x in ChevronLeftSymbol, with the same y.
                // For example, the inner vertex (48,50) becomes (52,50) and the tip (17.9,50)
                // becomes (82.1,50). The two shapes stay mirror images only if both files are
                // edited together.
                ret.Add(new VMove(81, 52.8));
                ret.Add(new VLine(34.9, 98.8));
                ret.Add(new VCurve(32.1, 100, 1, 20.7));
                ret.Add(new VCurve(29.3, 98.8, -1, 20.7));
                ret.Add(new VLine(19, 88.5));
                ret.Add(new VCurve(17.9, 85.7, 1, 20.7));
                ret.Add(new VCurve(19, 82.9, -1, 20.7));
                ret.Add(new VLine(52, 50.0));
                ret.Add(new VLine(19, 17.1));
                ret.Add(new VCurve(17.9, 14.3, 1, 20.7));
                ret.Add(new VCurve(19, 11.5, -1, 20.7));
                ret.Add(new VLine(29.3, 1.2));
                ret.Add(new VCurve(32.1, 0, 1, 20.7));
                ret.Add(new VCurve(34.9, 1.2, -1, 20.7));
                ret.Add(new VLine(81, 47.2));
                ret.Add(new VCurve(82.1, 50, 1, 20.7));
                ret.Add(new VCurve(81, 52.8, -1, 20.7));
                ret.Add(new VClose());
            }
            return ret;
        }

        public override int Count
        {
            get { return 1; }
        }

        #endregion AVSymbol Overrides
    }
}
