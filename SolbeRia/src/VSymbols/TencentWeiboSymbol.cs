/*
 * Supplies the two closed outlines of a brand-category icon on a 0–100 grid: a small ring with a
 * stem falling to the bottom edge, and a wider open band around the ring. Callers read Count and
 * call Vectors for index 0 and 1. Each call returns a new list and never reads Options, and other
 * indices return an empty list. Nearly every segment is a VCurve, and moving one point reshapes
 * the two segments that meet there.
 */
namespace SolbeRia.Art.VSymbols
{
    public class TencentWeiboSymbol : AVSymbol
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
                return Symbols.TencentWeibo;
            }
        }

        public override System.Collections.Generic.List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            System.Collections.Generic.List<IVElement> list = new System.Collections.Generic.List<IVElement>();
            switch (Index)
            {
                // Outline 0 starts at (61.3, 31.9) on a circle about 10.8 from (50.5, 31.9) and
                // leaves it at (44.3, 40.7). It runs down to the tip near (24, 100), climbs the
                // other side of the stem and rejoins the circle at (39.7, 31.9), which it then
                // completes.
                case 0:
                    list.Add(new VMove(61.3, 31.9));
                    list.Add(new VCurve(58.1, 39.5, -0.1, 20.8));
                    list.Add(new VCurve(50.5, 42.7, 0.5, 20.6));
                    list.Add(new VCurve(44.3, 40.7, -0.8, 15.5));
                    list.Add(new VCurve(37.9, 48.9, -1.0, -3.9));
                    list.Add(new VCurve(26.6, 96.8, -2.7, -17.6));
                    list.Add(new VCurve(25.9, 99.0, 0.9, 19.1));
                    list.Add(new VCurve(24.0, 100.0, 0.3, 20.8));
                    // This is the only straight segment: a 0.3-wide flat at y 100 that forms the
                    // end of the stem.
                    list.Add(new VLine(23.7, 100.0));
                    list.Add(new VCurve(21.8, 99.2, -0.3, 19.2));
                    list.Add(new VCurve(20.8, 97.4, 0.1, 19.3));
                    list.Add(new VCurve(20.6, 83.6, 1.0, 4.9));
                    list.Add(new VCurve(22.3, 71.5, 5.6, 2.7));
                    list.Add(new VCurve(25.3, 61.1, 0.1, 4.3));
                    list.Add(new VCurve(29.1, 52.4, 7.0, 2.8));
                    list.Add(new VCurve(33.3, 45.4, 0.4, 2.7));
                    list.Add(new VCurve(40.6, 36.2, 1.3, 4.1));
                    list.Add(new VCurve(39.7, 31.9, -2.3, 10.9));
                    list.Add(new VCurve(42.9, 24.3, 0.0, 20.7));
                    list.Add(new VCurve(50.5, 21.1, 0.0, 20.7));
                    list.Add(new VCurve(58.1, 24.3, 0.0, 20.7));
                    list.Add(new VCurve(61.3, 31.9, 0.0, 20.7));
                    list.Add(new VClose());
                    break;
                // Outline 1 is a band around (50, 32.5). Its outer edge runs from (82.5, 32.5) at
                // radius 32.5, and its inner edge comes back at about 26.7, for example (76.7,
                // 32.5) and (23.3, 32.5).
                case 1:
                    list.Add(new VMove(82.5, 32.5));
                    list.Add(new VCurve(78.2, 48.8, 0.5, 13.5));
                    list.Add(new VCurve(66.3, 60.7, -0.1, 13.3));
                    list.Add(new VCurve(50.0, 65.0, -0.4, 13.4));
                    // This is the first end cap, near (40.5–44.0, 58.5–64.2). The band is open
                    // between this cap and the one near (21–26.4, 44.7–48.8), and outline 0's stem
                    // passes through that gap.
                    list.Add(new VCurve(42.7, 64.2, -1.7, 5.2));
                    list.Add(new VCurve(40.9, 62.9, -0.3, 20.6));
                    list.Add(new VCurve(40.5, 60.7, 0.3, 20.8));
                    list.Add(new VCurve(41.8, 59.0, -1.0, 19.9));
                    list.Add(new VCurve(44.0, 58.5, 0.0, 19.9));
                    list.Add(new VCurve(50.0, 59.3, -2.0, -6.3));
                    list.Add(new VCurve(60.4, 57.1, 0.1, -10.2));
                    list.Add(new VCurve(68.9, 51.5, 1.7, -9.7));
                    list.Add(new VCurve(74.6, 42.9, -1.7, -9.7));
                    list.Add(new VCurve(76.7, 32.5, -0.1, -10.2));
                    list.Add(new VCurve(74.6, 22.2, 0.1, -10.2));
                    list.Add(new VCurve(68.9, 13.6, 1.7, -9.7));
                    list.Add(new VCurve(60.4, 7.9, -1.7, -9.7));
                    list.Add(new VCurve(50.0, 5.8, -0.1, -10.2));
                    list.Add(new VCurve(39.6, 7.9, 0.1, -10.2));
                    list.Add(new VCurve(31.1, 13.6, 1.7, -9.7));
                    list.Add(new VCurve(25.4, 22.2, -1.7, -9.7));
                    list.Add(new VCurve(23.3, 32.5, -0.1, -10.2));
                    // This is the second end cap, which turns the inner edge back to the outer
                    // edge at (17.5, 32.5). The path then follows the outer edge round to its
                    // start.
                    list.Add(new VCurve(26.2, 44.7, -0.5, -11.8));
                    list.Add(new VCurve(26.4, 46.9, 1.8, 20.5));
                    list.Add(new VCurve(24.9, 48.6, -0.6, 20.3));
                    list.Add(new VCurve(22.7, 48.8, -0.3, 21.5));
                    list.Add(new VCurve(21.0, 47.3, 0.3, 19.9));
                    list.Add(new VCurve(17.5, 32.5, -0.6, 12.2));
                    list.Add(new VCurve(20.1, 19.9, 0.3, 10.3));
                    list.Add(new VCurve(27.0, 9.5, 1.7, 9.6));
                    list.Add(new VCurve(37.4, 2.6, -1.6, 9.7));
                    list.Add(new VCurve(50.0, 0.0, -0.1, 10.2));
                    list.Add(new VCurve(66.3, 4.4, 0.4, 13.4));
                    list.Add(new VCurve(78.2, 16.2, 0.0, 13.3));
                    list.Add(new VCurve(82.5, 32.5, -0.4, 13.4));
                    list.Add(new VClose());
                    break;
            }
            return list;
        }

        /// <summary>
        /// There are two outlines, one for each of cases 0 and 1 in Vectors.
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
