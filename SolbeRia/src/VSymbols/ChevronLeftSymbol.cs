/*
 * Supplies one closed outline of a left-pointing chevron on a 0–100 grid, together with its
 * category and symbol name. Vectors fills the list only for Index 0, and Count returns 1 to match
 * that single part. Any other index returns an empty list.
 */
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    public class ChevronLeftSymbol : AVSymbol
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
                return Symbols.ChevronLeft;
            }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> ret = new List<IVElement>();

            if (Index == 0)
            {
                // The path starts at the upper arm's end (81,17.1), cuts in to the inner vertex
                // (48,50) and out to the lower arm's end. It then rounds that end, runs back along
                // the outer edge to the tip near (17.9,50), climbs to the upper arm's rounded end
                // and closes at the start.
                ret.Add(new VMove(81, 17.1));
                ret.Add(new VLine(48, 50.0));
                ret.Add(new VLine(81, 82.9));
                ret.Add(new VCurve(82.1, 85.7, 1, 20.7));
                ret.Add(new VCurve(81, 88.5, -1, 20.7));
                ret.Add(new VLine(70.7, 98.8));
                ret.Add(new VCurve(67.9, 100, 1, 20.7));
                ret.Add(new VCurve(65.1, 98.8, -1, 20.7));
                ret.Add(new VLine(19, 52.8));
                ret.Add(new VCurve(17.9, 50, 1, 20.7));
                ret.Add(new VCurve(19, 47.2, -1, 20.7));
                ret.Add(new VLine(65.1, 1.2));
                ret.Add(new VCurve(67.9, 0, 1, 20.7));
                ret.Add(new VCurve(70.7, 1.2, -1, 20.7));
                ret.Add(new VLine(81, 11.5));
                ret.Add(new VCurve(82.1, 14.3, 1, 20.7));
                ret.Add(new VCurve(81, 17.1, -1, 20.7));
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
