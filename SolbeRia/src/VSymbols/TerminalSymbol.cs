/*
 * Supplies the two closed outlines of a tech-category command-prompt icon on a 0–100 grid: a
 * right-pointing chevron and an underline bar beside it. Callers read Count and call Vectors for
 * index 0 and 1. Each call builds a new list and ignores Options, and any other index returns an
 * empty list.
 */
namespace SolbeRia.Art.VSymbols
{
    public class TerminalSymbol : AVSymbol
    {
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
                return Symbols.Terminal;
            }
        }

        public override System.Collections.Generic.List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            System.Collections.Generic.List<IVElement> list = new System.Collections.Generic.List<IVElement>();
            switch (Index)
            {
                // This is the chevron. Its outer tip is at (35.3, 47.7) and its inner notch at
                // (24.4, 47.7), and its arms reach the left edge at y 17.4–23.9 and 71.5–77.9.
                // Each arm end and the tip are rounded by a pair of curves through a middle point,
                // such as (5.0, 77.9) or (35.3, 47.7).
                case 0:
                    list.Add(new VMove(34.6, 49.1));
                    list.Add(new VLine(6.4, 77.3));
                    list.Add(new VCurve(5.0, 77.9, 2.5, 20.7));
                    list.Add(new VCurve(3.6, 77.3, -2.5, 20.7));
                    list.Add(new VLine(0.6, 74.3));
                    list.Add(new VCurve(0.0, 72.9, 2.5, 20.7));
                    list.Add(new VCurve(0.6, 71.5, -2.5, 20.7));
                    list.Add(new VLine(24.4, 47.7));
                    list.Add(new VLine(0.6, 23.9));
                    list.Add(new VCurve(0.0, 22.5, 2.5, 20.7));
                    list.Add(new VCurve(0.6, 21.1, -2.5, 20.7));
                    list.Add(new VLine(3.6, 18.0));
                    list.Add(new VCurve(5.0, 17.4, 2.5, 20.7));
                    list.Add(new VCurve(6.4, 18.0, -2.5, 20.7));
                    list.Add(new VLine(34.6, 46.3));
                    list.Add(new VCurve(35.3, 47.7, 2.5, 20.7));
                    list.Add(new VCurve(34.6, 49.1, -2.5, 20.7));
                    list.Add(new VClose());
                    break;
                // This is the bar, from x 38.0 to 100 and y 74.8 to 82.6, with each corner rounded
                // by a pair of curves. It sits level with the chevron's lower arm end, starting
                // just right of the chevron tip.
                case 1:
                    list.Add(new VMove(100.0, 76.7));
                    list.Add(new VLine(100.0, 80.6));
                    list.Add(new VCurve(99.5, 82.0, 2.8, 20.7));
                    list.Add(new VCurve(98.1, 82.6, -2.8, 20.7));
                    list.Add(new VLine(39.9, 82.6));
                    list.Add(new VCurve(38.5, 82.0, 2.8, 20.7));
                    list.Add(new VCurve(38.0, 80.6, -2.8, 20.7));
                    list.Add(new VLine(38.0, 76.7));
                    list.Add(new VCurve(38.5, 75.3, 2.8, 20.7));
                    list.Add(new VCurve(39.9, 74.8, -2.8, 20.7));
                    list.Add(new VLine(98.1, 74.8));
                    list.Add(new VCurve(99.5, 75.3, 2.8, 20.7));
                    list.Add(new VCurve(100.0, 76.7, -2.8, 20.7));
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
