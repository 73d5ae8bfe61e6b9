/*
 * Outlines a pound sign as one closed path, so Count is 1 and Vectors tests Index == 0 instead of
 * switching; any other index returns an empty list. The path walks the base bar, the upright stem,
 * the crossbar and the curved top hook. It runs as one continuous loop that starts and ends at
 * (86.2, 71.7).
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class GbpSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.CurrencyIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Gbp; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> h = new List<IVElement>();
            if (Index == 0)
            {
                // Base bar: from the raised tip at x 70.2 to 86.2 down to y 100, then across to x
                // 13.8 and back up to y 84.8.
                h.Add(new VMove(86.2, 71.7));
                h.Add(new VLine(86.2, 97.7));
                h.Add(new VCurve(85.6, 99.4, 2.8, 20.7));
                h.Add(new VCurve(83.9, 100, -2.8, 20.7));
                h.Add(new VLine(16.1, 100));
                h.Add(new VCurve(14.4, 99.4, 2.8, 20.7));
                h.Add(new VCurve(13.8, 97.7, -2.8, 20.7));
                h.Add(new VLine(13.8, 87.1));
                h.Add(new VCurve(14.5, 85.5, -1, 20.7));
                h.Add(new VCurve(16.1, 84.8, 1, 20.7));
                h.Add(new VLine(22.9, 84.8));
                // Stem spans x 22.9 to 40.8, which makes it 17.9 wide. The crossbar's left part
                // reaches out to x 13.9 between y 43.7 and 57.6.
                h.Add(new VLine(22.9, 57.6));
                h.Add(new VLine(16.2, 57.6));
                h.Add(new VCurve(14.6, 56.9, 2, 21.5));
                h.Add(new VCurve(13.9, 55.3, 0.2, 19.9));
                h.Add(new VLine(13.9, 46));
                h.Add(new VCurve(14.6, 44.4, 2.8, 20.7));
                h.Add(new VCurve(16.2, 43.7, -2.8, 20.7));
                h.Add(new VLine(22.9, 43.7));
                h.Add(new VLine(22.9, 27.9));
                // Top hook: curves over to (54, 0), the lowest y in the path, out to (78.6, 10.3).
                // It then returns along an inner edge through (54.2, 16.4) to meet the stem at x
                // 40.8.
                h.Add(new VCurve(31.7, 7.9, 0.9, 22.3));
                h.Add(new VCurve(54, 0, -4, 19.1));
                h.Add(new VCurve(77.8, 8.9, -1.5, 18.1));
                h.Add(new VCurve(78.6, 10.3, -1.2, 20.1));
                h.Add(new VCurve(78.1, 11.9, -0.6, 19.8));
                h.Add(new VLine(70.7, 21));
                h.Add(new VCurve(69.2, 21.8, 2.5, 21.3));
                h.Add(new VCurve(67.5, 21.3, -0.7, 23.7));
                h.Add(new VCurve(65.7, 20, -28.3, -3.4));
                h.Add(new VCurve(60.8, 17.7, -17.2, -5.1));
                h.Add(new VCurve(54.2, 16.4, 3.4, -9));
                h.Add(new VCurve(44.5, 19.7, 5.5, -19));
                h.Add(new VCurve(40.8, 28.5, -2.4, -22.2));
                h.Add(new VLine(40.8, 43.7));
                // Crossbar's right end reaches x 64.7 and is 13.9 tall, from y 43.7 to 57.6, the
                // same height as its left part.
                h.Add(new VLine(62.4, 43.7));
                h.Add(new VCurve(64, 44.4, -0.2, 19.9));
                h.Add(new VCurve(64.7, 46, -2, 21.5));
                h.Add(new VLine(64.7, 55.3));
                h.Add(new VCurve(64, 56.9, -1, 20.7));
                h.Add(new VCurve(62.4, 57.6, 1, 20.7));
                h.Add(new VLine(40.8, 57.6));
                h.Add(new VLine(40.8, 84.5));
                h.Add(new VLine(70.2, 84.5));
                h.Add(new VLine(70.2, 71.7));
                h.Add(new VCurve(70.8, 70.1, -0.2, 19.9));
                h.Add(new VCurve(72.4, 69.4, -2, 21.5));
                h.Add(new VLine(83.9, 69.4));
                h.Add(new VCurve(85.6, 70.1, 2, 21.5));
                h.Add(new VCurve(86.2, 71.7, 0.2, 19.9));
                h.Add(new VClose());
            }
            return h;
        }

        /// <summary>
        /// One path, matching the single Index == 0 branch in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 1; }
        }
    }
}
