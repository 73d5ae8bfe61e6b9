/*
 * Builds a two-part figure on a 0–100 grid. Part 0 is one closed outline of a body with raised
 * arms and two legs, and part 1 is a closed round shape above it. Vectors picks the part through a
 * switch on Index. Count returns 2, so indices 0 and 1 cover every drawn part, and any other index
 * yields an empty list.
 */
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    public class ChildSymbol : AVSymbol
    {

        #region AVSymbol Overrides

        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.PeopleIcons;
            }
        }
        public override Symbols Name
        {
            get
            {
                return Symbols.Child;
            }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> ret = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // The outline runs from the right hand around (83.9,24) down the right side to
                    // the right foot at y 100. It goes up the gap between the legs (x 52 to 48,
                    // top at y 69.3) and down to the left foot. It then climbs the left side to
                    // the left hand and crosses the shoulders at y 29.7 back to the right hand.
                    ret.Add(new VMove(83.9, 24));
                    ret.Add(new VLine(65.8, 42.1));
                    ret.Add(new VLine(65.8, 93.1));
                    ret.Add(new VCurve(63.8, 98, -0.4, 20.7));
                    ret.Add(new VCurve(58.9, 100, 0.4, 20.7));
                    ret.Add(new VCurve(54, 98, -0.4, 20.7));
                    ret.Add(new VCurve(52, 93.1, 0.4, 20.7));
                    ret.Add(new VLine(52, 69.3));
                    ret.Add(new VLine(48, 69.3));
                    ret.Add(new VLine(48, 93.1));
                    ret.Add(new VCurve(46, 98, -0.4, 20.7));
                    ret.Add(new VCurve(41.1, 100, 0.4, 20.7));
                    ret.Add(new VCurve(36.2, 98, -0.4, 20.7));
                    ret.Add(new VCurve(34.2, 93.1, 0.4, 20.7));
                    ret.Add(new VLine(34.2, 42.1));
                    ret.Add(new VLine(16.1, 24));
                    ret.Add(new VCurve(14.4, 19.8, -0.3, 20.7));
                    ret.Add(new VCurve(16.1, 15.6, 0.3, 20.7));
                    ret.Add(new VCurve(20.3, 13.9, -0.3, 20.7));
                    ret.Add(new VCurve(24.5, 15.6, 0.3, 20.7));
                    ret.Add(new VLine(38.6, 29.7));
                    ret.Add(new VLine(61.4, 29.7));
                    ret.Add(new VLine(75.5, 15.6));
                    ret.Add(new VCurve(79.7, 13.9, -0.3, 20.7));
                    ret.Add(new VCurve(83.9, 15.6, 0.3, 20.7));
                    ret.Add(new VCurve(85.6, 19.8, -0.3, 20.7));
                    ret.Add(new VCurve(83.9, 24, 0.3, 20.7));
                    ret.Add(new VClose());
                    break;
                case 1:
                    // The head passes through eight points about 13.9 from (50,13.9), so it spans
                    // x 36.1–63.9 and y 0–27.7. That keeps it just clear of the shoulder line at y
                    // 29.7 in part 0.
                    ret.Add(new VMove(63.9, 13.9));
                    ret.Add(new VCurve(59.8, 23.7, 0.1, 20.7));
                    ret.Add(new VCurve(50, 27.7, -0.1, 20.7));
                    ret.Add(new VCurve(40.2, 23.7, 0.1, 20.7));
                    ret.Add(new VCurve(36.1, 13.9, -0.1, 20.7));
                    ret.Add(new VCurve(40.2, 4.1, 0.1, 20.7));
                    ret.Add(new VCurve(50, 0, -0.1, 20.7));
                    ret.Add(new VCurve(59.8, 4.1, 0.1, 20.7));
                    ret.Add(new VCurve(63.9, 13.9, -0.1, 20.7));
                    ret.Add(new VClose());
                    break;
            }
            return ret;
        }

        public override int Count
        {
            get { return 2; }
        }

        #endregion AVSymbol Overrides
    }
}
