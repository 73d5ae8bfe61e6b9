/*
 * Supplies a two-path screen symbol for the TechIcons category. Index 0 yields an inner rectangle
 * with rounded corners, spanning x 6.7 to 93.3 and y 16.7 to 70. Index 1 yields the outer frame,
 * from x 0 to 100 and y 10 to 76.7, with a stand beneath it, so path 0 lies wholly inside path 1.
 * Each index builds a fresh list, Count reports both indices, and any other index gets an empty
 * list.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class TvSymbol : AVSymbol
    {
        #region Vectors

        public override SymbolCategories Category { get { return SymbolCategories.TechIcons; } }

        public override Symbols Name  { get { return Symbols.Tv; } }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Elements = new List<IVElement>();
            // Index values without a case fall through the switch and return the empty list.
            switch (Index)
            {
                case 0:
                    // Each of the four corners on this path uses two curves with trailing
                    // arguments (-1, -20.7) and then (1, -20.7).
                    Elements.Add(new VMove(93.3, 68.3));
                    Elements.Add(new VLine(93.3, 18.3));
                    Elements.Add(new VCurve(92.8, 17.2, -1d, -20.7));
                    Elements.Add(new VCurve(91.7, 16.7, 1d, -20.7));
                    Elements.Add(new VLine(8.3, 16.7));
                    Elements.Add(new VCurve(7.2, 17.2, -1d, -20.7));
                    Elements.Add(new VCurve(6.7, 18.3, 1d, -20.7));
                    Elements.Add(new VLine(6.7, 68.3));
                    Elements.Add(new VCurve(7.2, 69.5, -1d, -20.7));
                    Elements.Add(new VCurve(8.3, 70d, 1d, -20.7));
                    Elements.Add(new VLine(91.7, 70d));
                    Elements.Add(new VCurve(92.8, 69.5, -1d, -20.7));
                    Elements.Add(new VCurve(93.3, 68.3, 1d, -20.7));
                    Elements.Add(new VClose());
                    break;
                case 1:
                    // The outer frame is mirror-symmetric about x = 50: each x pairs with 100
                    // minus it on the other side, for example 97.6 with 2.4, 91.7 with 8.3 and
                    // 53.3 with 46.7. A change on one side needs its partner changed too.
                    Elements.Add(new VMove(100d, 18.3));
                    Elements.Add(new VLine(100d, 68.3));
                    Elements.Add(new VCurve(97.6, 74.2, -0.2, 20.7));
                    Elements.Add(new VCurve(91.7, 76.7, 0.2, 20.7));
                    // Stand: a neck 6.6 wide (x 46.7 to 53.3) drops from the frame's bottom at y
                    // 76.7 to y 83.3, where a base from x 26.7 to 73.3 reaches down to y 90.
                    Elements.Add(new VLine(53.3, 76.7));
                    Elements.Add(new VLine(53.3, 83.3));
                    Elements.Add(new VLine(71.7, 83.3));
                    Elements.Add(new VCurve(72.9, 83.8, 2.8, 20.7));
                    Elements.Add(new VCurve(73.3, 85d, -2.8, 20.7));
                    Elements.Add(new VLine(73.3, 88.3));
                    Elements.Add(new VCurve(72.9, 89.5, 2.8, 20.7));
                    Elements.Add(new VCurve(71.7, 90d, -2.8, 20.7));
                    Elements.Add(new VLine(28.3, 90d));
                    Elements.Add(new VCurve(27.1, 89.5, 2.8, 20.7));
                    Elements.Add(new VCurve(26.7, 88.3, -2.8, 20.7));
                    Elements.Add(new VLine(26.7, 85d));
                    Elements.Add(new VCurve(27.1, 83.8, 2.8, 20.7));
                    Elements.Add(new VCurve(28.3, 83.3, -2.8, 20.7));
                    Elements.Add(new VLine(46.7, 83.3));
                    Elements.Add(new VLine(46.7, 76.7));
                    Elements.Add(new VLine(8.3, 76.7));
                    Elements.Add(new VCurve(2.4, 74.2, -0.2, 20.7));
                    Elements.Add(new VCurve(0d, 68.3, 0.2, 20.7));
                    Elements.Add(new VLine(0d, 18.3));
                    Elements.Add(new VCurve(2.4, 12.4, -0.2, 20.7));
                    Elements.Add(new VCurve(8.3, 10d, 0.2, 20.7));
                    Elements.Add(new VLine(91.7, 10d));
                    Elements.Add(new VCurve(97.6, 12.4, -0.2, 20.7));
                    Elements.Add(new VCurve(100d, 18.3, 0.2, 20.7));
                    Elements.Add(new VClose());
                    break;
            }
            return Elements;
        }

        /// <summary>
        /// Equals the number of case labels in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 2; }
        }
        #endregion Vectors
    }
}
