/*
 * Returns one closed outline of a ring with a gap at the top, built entirely from fixed points on
 * a 0–100 grid. Vectors fills the list only for Index 0, and Count returns 1 to match that single
 * part.
 */
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    public class CircleONotchSymbol : AVSymbol
    {

        #region AVSymbol Overrides

        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.SpinnerIcons;
            }
        }
        public override Symbols Name
        {
            get
            {
                return Symbols.CircleONotch;
            }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> ret = new List<IVElement>();

            if (Index == 0)
            {
                // The path follows the outer edge (about 50 from (50,49.7)) from the right side
                // through the bottom and left up to (42.9,0.3). It drops into the gap at
                // (42.9,14.8) and follows the inner edge (about 35.7 from the same centre) back
                // round to (57.1,14.8). It then climbs to (57.1,0.3) and finishes the outer edge,
                // so the gap is the strip x 42.9–57.1.
                ret.Add(new VMove(100, 49.7));
                ret.Add(new VCurve(96, 69.2, 0.2, 10.2));
                ret.Add(new VCurve(85.4, 85.1, 1.6, 9.6));
                ret.Add(new VCurve(69.4, 95.8, -1.6, 9.6));
                ret.Add(new VCurve(50, 99.7, -0.2, 10.2));
                ret.Add(new VCurve(30.6, 95.8, 0.2, 10.2));
                ret.Add(new VCurve(14.6, 85.1, 1.6, 9.6));
                ret.Add(new VCurve(4, 69.2, -1.6, 9.6));
                ret.Add(new VCurve(0, 49.7, -0.2, 10.2));
                ret.Add(new VCurve(5.6, 26.6, 0.6, 12.3));
                ret.Add(new VCurve(21.1, 8.9, 0.3, 12));
                ret.Add(new VCurve(42.9, 0.3, -0.3, 12.1));
                // This line and the one at (57.1,0.3) are the two straight sides of the notch.
                // Moving either x changes the gap width, and each side's outer and inner ends must
                // share an x to stay upright.
                ret.Add(new VLine(42.9, 14.8));
                ret.Add(new VCurve(22.4, 27.1, -0.3, -17.7));
                ret.Add(new VCurve(14.3, 49.7, -0.2, -18));
                ret.Add(new VCurve(17.1, 63.6, 0.2, -10.3));
                ret.Add(new VCurve(24.7, 75, 1.7, -9.6));
                ret.Add(new VCurve(36.1, 82.6, -1.7, -9.6));
                ret.Add(new VCurve(50, 85.5, -0.2, -10.3));
                ret.Add(new VCurve(63.9, 82.6, 0.2, -10.3));
                ret.Add(new VCurve(75.3, 75, 1.7, -9.6));
                ret.Add(new VCurve(82.9, 63.6, -1.7, -9.6));
                ret.Add(new VCurve(85.7, 49.7, -0.2, -10.3));
                ret.Add(new VCurve(77.6, 27.1, 0.2, -18));
                ret.Add(new VCurve(57.1, 14.8, 0.3, -17.7));
                ret.Add(new VLine(57.1, 0.3));
                ret.Add(new VCurve(78.9, 8.9, 0.3, 12.1));
                ret.Add(new VCurve(94.4, 26.6, -0.3, 12));
                ret.Add(new VCurve(100, 49.7, -0.6, 12.3));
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
