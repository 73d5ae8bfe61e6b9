/*
 * Supplies a currency sign for the CurrencyIcons category as one closed outline: a vertical stem,
 * two slanted crossbars on each side, and a curved arm that sweeps from the stem's foot up to the
 * right. Vectors fills the list only for Index 0 and Count reports that one index; every other
 * index yields an empty list.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class TurkishLiraSymbol : AVSymbol
    {
        #region Vectors

        public override SymbolCategories Category { get { return SymbolCategories.CurrencyIcons; } }

        public override Symbols Name  { get { return Symbols.TurkishLira; } }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Elements = new List<IVElement>();
            if (Index == 0)
            {
                // The path starts at (90.9, 50) on the arm's right tip and curves down to the
                // stem's foot at y 100; the last VCurve returns here before VClose.
                Elements.Add(new VMove(90.9, 50d));
                Elements.Add(new VCurve(84.2, 75.1, 0.5, 13.5));
                Elements.Add(new VCurve(66d, 93.3, 0d, 13.2));
                Elements.Add(new VCurve(40.9, 100d, -0.5, 13.5));
                Elements.Add(new VLine(29.5, 100d));
                Elements.Add(new VCurve(27.9, 99.4, 2.8, 20.7));
                Elements.Add(new VCurve(27.3, 97.7, -2.8, 20.7));
                Elements.Add(new VLine(27.3, 54.3));
                // Lower left crossbar: a line out to (12, 59), a rounded end, then back to (27.3,
                // 40.5). The upper left bar repeats this shape at y values 20.4 to 20.5 smaller,
                // so (12, 59) becomes (12, 38.6) and (9.1, 47.7) becomes (9.1, 27.3), with
                // identical trailing VCurve arguments. An edit to one bar needs the same edit on
                // the other to keep them parallel.
                Elements.Add(new VLine(12d, 59d));
                Elements.Add(new VCurve(11.4, 59.1, -15.9, 7.3));
                Elements.Add(new VCurve(10d, 58.7, -2.1, 15.1));
                Elements.Add(new VCurve(9.1, 56.8, 0.8, 24.6));
                Elements.Add(new VLine(9.1, 47.7));
                Elements.Add(new VCurve(10.7, 45.5, -2.1, 35.5));
                Elements.Add(new VLine(27.3, 40.5));
                Elements.Add(new VLine(27.3, 33.9));
                Elements.Add(new VLine(12d, 38.6));
                Elements.Add(new VCurve(11.4, 38.6, -15.9, 7.3));
                Elements.Add(new VCurve(10d, 38.2, -2.1, 15.1));
                Elements.Add(new VCurve(9.1, 36.4, 0.8, 24.6));
                Elements.Add(new VLine(9.1, 27.3));
                Elements.Add(new VCurve(10.7, 25.1, -2.1, 35.5));
                Elements.Add(new VLine(27.3, 20d));
                // The stem top spans x 27.3 to 43.2 at y 0, with each corner rounded by a pair of
                // curves.
                Elements.Add(new VLine(27.3, 2.3));
                Elements.Add(new VCurve(27.9, 0.6, 2.8, 20.7));
                Elements.Add(new VCurve(29.5, 0d, -2.8, 20.7));
                Elements.Add(new VLine(40.9, 0d));
                Elements.Add(new VCurve(42.5, 0.6, 2.8, 20.7));
                Elements.Add(new VCurve(43.2, 2.3, -2.8, 20.7));
                Elements.Add(new VLine(43.2, 15.1));
                // The right crossbars follow the same pairing: the second copy sits 20.4 to 20.5
                // further along y, for example (69.8, 6.9) to (69.8, 27.3), again with matching
                // curve arguments.
                Elements.Add(new VLine(69.8, 6.9));
                Elements.Add(new VCurve(71.8, 7.2, -1.2, 26.6));
                Elements.Add(new VCurve(72.7, 9.1, 0.8, 24.6));
                Elements.Add(new VLine(72.7, 18.2));
                Elements.Add(new VCurve(71.1, 20.4, -2.1, 35.5));
                Elements.Add(new VLine(43.2, 29d));
                Elements.Add(new VLine(43.2, 35.6));
                Elements.Add(new VLine(69.8, 27.3));
                Elements.Add(new VCurve(71.8, 27.7, -1.2, 26.6));
                Elements.Add(new VCurve(72.7, 29.5, 0.8, 24.6));
                Elements.Add(new VLine(72.7, 38.6));
                Elements.Add(new VCurve(71.1, 40.8, -2.1, 35.5));
                Elements.Add(new VLine(43.2, 49.4));
                // The stem's right edge ends at y 84, where the arm's inner curve rises to (75,
                // 50). The arm's flat tip then spans x 75 to 90.9 near y 47.7 to 50.
                Elements.Add(new VLine(43.2, 84d));
                Elements.Add(new VCurve(65.8, 73.3, -0.2, -19.6));
                Elements.Add(new VCurve(75d, 50d, -0.1, -19.8));
                Elements.Add(new VCurve(75.6, 48.4, 2.8, 20.7));
                Elements.Add(new VCurve(77.3, 47.7, -2.8, 20.7));
                Elements.Add(new VLine(88.6, 47.7));
                Elements.Add(new VCurve(90.3, 48.4, 2.8, 20.7));
                Elements.Add(new VCurve(90.9, 50d, -2.8, 20.7));
                Elements.Add(new VClose());
            }
            return Elements;
        }

        /// <summary>
        /// One outline, so only Index 0 produces elements.
        /// </summary>
        public override int Count
        {
            get { return 1; }
        }
        #endregion Vectors
    }
}
