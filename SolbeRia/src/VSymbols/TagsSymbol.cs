/*
 * Supplies the three closed outlines of a misc-category icon of two overlapping tags, as path
 * elements on a 0–100 grid. Callers read Count and call Vectors for each index from 0 to Count -
 * 1. Each call returns a new list and ignores Options, and an index outside 0–2 returns an empty
 * list. Outlines 0 and 1 are a single tag with its hole, squeezed into x 0–79.8 and y 10.1–89.9.
 * Outline 2 is the edge of a second tag that shows to the right of the first.
 */
namespace SolbeRia.Art.VSymbols
{
    public class TagsSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.MiscIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.Tags;
            }
        }

        public override System.Collections.Generic.List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            System.Collections.Generic.List<IVElement> list = new System.Collections.Generic.List<IVElement>();
            switch (Index)
            {
                // This is the hole of the front tag: eight curve points about 6.7 from (16.9,
                // 27.0), starting and ending at (23.6, 27.0).
                case 0:
                    list.Add(new VMove(23.6, 27.0));
                    list.Add(new VCurve(21.6, 22.2, 0.0, -20.7));
                    list.Add(new VCurve(16.9, 20.2, 0.0, -20.7));
                    list.Add(new VCurve(12.1, 22.2, 0.0, -20.7));
                    list.Add(new VCurve(10.1, 27.0, 0.0, -20.7));
                    list.Add(new VCurve(12.1, 31.7, 0.0, -20.7));
                    list.Add(new VCurve(16.9, 33.7, 0.0, -20.7));
                    list.Add(new VCurve(21.6, 31.7, 0.0, -20.7));
                    list.Add(new VCurve(23.6, 27.0, 0.0, -20.7));
                    list.Add(new VClose());
                    break;
                // This is the front tag body, bounded by x 0–79.8 and y 10.1–89.9. The hole from
                // outline 0 sits inside it, so moving either outline alone can push the hole off
                // the body.
                case 1:
                    list.Add(new VMove(79.8, 57.3));
                    list.Add(new VCurve(77.8, 62.0, 0.4, 20.7));
                    list.Add(new VLine(52.0, 87.9));
                    list.Add(new VCurve(47.2, 89.9, 1.0, 19.9));
                    list.Add(new VCurve(42.4, 87.9, 0.4, 20.7));
                    list.Add(new VLine(4.8, 50.2));
                    list.Add(new VCurve(1.4, 44.9, -6.9, 10.1));
                    list.Add(new VCurve(0.0, 38.8, 6.9, 9.8));
                    list.Add(new VLine(0.0, 16.9));
                    list.Add(new VCurve(2.0, 12.1, -1.0, 20.7));
                    list.Add(new VCurve(6.7, 10.1, 1.0, 20.7));
                    list.Add(new VLine(28.6, 10.1));
                    list.Add(new VCurve(34.8, 11.5, -6.9, 9.8));
                    list.Add(new VCurve(40.2, 14.9, 6.6, 9.8));
                    list.Add(new VLine(77.8, 52.5));
                    list.Add(new VCurve(79.8, 57.3, 1.0, 19.9));
                    list.Add(new VClose());
                    break;
                // This is the back tag edge. It runs from (100, 57.3) down to (67.4, 89.9) and
                // turns inward at (61.5, 86.8). It then follows the front tag's right side 8.5
                // units further out (86.3 against 77.8 at y 62.0) and returns along the top from
                // (37.1, 10.1) to (48.9, 10.1).
                case 2:
                    list.Add(new VMove(100.0, 57.3));
                    list.Add(new VCurve(98.1, 62.0, 0.4, 20.7));
                    list.Add(new VLine(72.2, 87.9));
                    list.Add(new VCurve(67.4, 89.9, 1.0, 19.9));
                    list.Add(new VCurve(64.3, 89.2, 7.8, 13.7));
                    list.Add(new VCurve(61.5, 86.8, -11.8, 6.1));
                    list.Add(new VLine(86.3, 62.0));
                    list.Add(new VCurve(88.2, 57.3, -0.4, -20.7));
                    list.Add(new VCurve(86.3, 52.5, -1.0, -19.9));
                    list.Add(new VLine(48.6, 14.9));
                    list.Add(new VCurve(43.2, 11.5, -6.6, -9.8));
                    list.Add(new VCurve(37.1, 10.1, 6.9, -9.8));
                    list.Add(new VLine(48.9, 10.1));
                    list.Add(new VCurve(55.0, 11.5, -6.9, 9.8));
                    list.Add(new VCurve(60.4, 14.9, 6.6, 9.8));
                    list.Add(new VLine(98.1, 52.5));
                    list.Add(new VCurve(100.0, 57.3, 1.0, 19.9));
                    list.Add(new VClose());
                    break;
            }
            return list;
        }

        /// <summary>
        /// There are three outlines, one for each of cases 0, 1 and 2 in Vectors.
        /// </summary>
        public override int Count
        {
            get
            {
                return 3;
            }
        }
    }
}
