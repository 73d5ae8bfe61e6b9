/*
 * Returns one closed cloud outline on a 0–100 grid, spanning x 0–100 and y 13.3–86.7. Count
 * returns 1, and any index other than 0 yields an empty list.
 */
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    public class CloudSymbol : AVSymbol
    {
        #region AVSymbol Overrides

        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.TechIcons;
            }
        }
        public override Symbols Name
        {
            get
            {
                return Symbols.Cloud;
            }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> ret = new List<IVElement>();

            if (Index == 0)
            {
                // The path starts at the right end (100,66.7) and runs along the flat base at y
                // 86.7. It rounds the small left bulge, then passes over the large top bulge
                // peaking at (40,13.3) and the smaller one near (73.3,26.7). It comes back down
                // the right side to the start. CloudDownloadSymbol's part 1 follows almost the
                // same points.
                ret.Add(new VMove(100, 66.7));
                ret.Add(new VCurve(94.1, 80.8, 0, 20.7));
                ret.Add(new VCurve(80, 86.7, 0, 20.7));
                ret.Add(new VLine(23.3, 86.7));
                ret.Add(new VCurve(6.8, 79.8, -0.2, 20.7));
                ret.Add(new VCurve(0, 63.3, 0.2, 20.7));
                ret.Add(new VCurve(3.7, 50.8, 0.3, 14.8));
                ret.Add(new VCurve(13.4, 42.2, 0.5, 14.4));
                ret.Add(new VCurve(13.3, 40, 15.2, 1.6));
                ret.Add(new VCurve(21.1, 21.1, 0, 20.7));
                ret.Add(new VCurve(40, 13.3, 0, 20.7));
                ret.Add(new VCurve(54.9, 17.9, 0.4, 15.5));
                ret.Add(new VCurve(64.7, 29.9, 0.3, 14.8));
                ret.Add(new VCurve(73.3, 26.7, -0.8, 19));
                ret.Add(new VCurve(82.8, 30.6, 0, 20.7));
                ret.Add(new VCurve(86.7, 40, 0, 20.7));
                ret.Add(new VCurve(84.5, 47.2, -0.1, 14.8));
                ret.Add(new VCurve(95.6, 54.2, -0.3, 17.3));
                ret.Add(new VCurve(100, 66.7, -0.2, 17.6));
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
