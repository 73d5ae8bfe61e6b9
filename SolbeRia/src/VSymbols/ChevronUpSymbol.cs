/*
 * Supplies one closed outline of a chevron whose apex sits at (50,17.9) on a 0–100 grid, together
 * with its category and symbol name. Vectors fills the list only for Index 0, and Count returns 1
 * to match.
 */
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    public class ChevronUpSymbol : AVSymbol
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
                return Symbols.ChevronUp;
            }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> ret = new List<IVElement>();

            if (Index == 0)
            {
                // The points are ChevronLeftSymbol's with x and y swapped, so its inner vertex
                // (48,50) becomes (50,48) here. A few values differ by 0.1, such as 80.9 where 81
                // would be expected. The end caps at x 0 and x 100 also pass 0.4/-0.4 where the
                // other curves pass 1/-1.
                ret.Add(new VMove(98.8, 70.7));
                ret.Add(new VLine(88.5, 80.9));
                ret.Add(new VCurve(85.7, 82.1, 1, 20.7));
                ret.Add(new VCurve(82.9, 80.9, -1, 20.7));
                ret.Add(new VLine(50, 48));
                ret.Add(new VLine(17.1, 80.9));
                ret.Add(new VCurve(14.3, 82.1, 1, 20.7));
                ret.Add(new VCurve(11.5, 80.9, -1, 20.7));
                ret.Add(new VLine(1.2, 70.7));
                ret.Add(new VCurve(0, 67.9, 0.4, 20.7));
                ret.Add(new VCurve(1.2, 65, -0.4, 20.7));
                ret.Add(new VLine(47.2, 19.1));
                ret.Add(new VCurve(50, 17.9, 1, 20.7));
                ret.Add(new VCurve(52.8, 19.1, -1, 20.7));
                ret.Add(new VLine(98.8, 65));
                ret.Add(new VCurve(100, 67.9, 0.4, 20.7));
                ret.Add(new VCurve(98.8, 70.7, -0.4, 20.7));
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
