/*
 * Builds two rounded bars of equal size side by side, one per index. Each bar spans the full
 * height from 0 to 100 and is 41.7 wide. Index 1 sits at x 0 to 41.7 and index 0 at x 58.3 to 100,
 * leaving a 16.6-unit gap between them. Count returns 2, and Options is ignored.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class PauseSymbol : AVSymbol
    {

        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.VideoPlayerIcons;
            }
        }

        public override Symbols Name
        {
            get { return Symbols.Pause; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> L1 = new List<IVElement>();
            // Indices other than 0 and 1 match no case and return an empty list.
            switch (Index)
            {
                case 0:
                    // The right bar starts at (100, 4.2), and each rounded corner is two VCurve
                    // elements over about 4.2 units. It closes back at its start point.
                    L1.Add(new VMove(100, 4.2));
                    L1.Add(new VLine(100, 95.8));
                    L1.Add(new VCurve(98.8, 98.8, -1, 20.7));
                    L1.Add(new VCurve(95.8, 100, 1, 20.7));
                    L1.Add(new VLine(62.5, 100));
                    L1.Add(new VCurve(59.6, 98.8, -1, 20.7));
                    L1.Add(new VCurve(58.3, 95.8, 1, 20.7));
                    L1.Add(new VLine(58.3, 4.2));
                    L1.Add(new VCurve(59.6, 1.2, -1, 20.7));
                    L1.Add(new VCurve(62.5, 0, 1, 20.7));
                    L1.Add(new VLine(95.8, 0));
                    L1.Add(new VCurve(98.8, 1.2, -1, 20.7));
                    L1.Add(new VCurve(100, 4.2, 1, 20.7));
                    L1.Add(new VClose());
                    break;
                case 1:
                    // The left bar uses the same corner curves as index 0, shifted by 58.3 in x.
                    // Edit both together so the bars stay identical.
                    L1.Add(new VMove(41.7, 4.2));
                    L1.Add(new VLine(41.7, 95.8));
                    L1.Add(new VCurve(40.4, 98.8, -1, 20.7));
                    L1.Add(new VCurve(37.5, 100, 1, 20.7));
                    L1.Add(new VLine(4.2, 100));
                    L1.Add(new VCurve(1.2, 98.8, -1, 20.7));
                    L1.Add(new VCurve(0, 95.8, 1, 20.7));
                    L1.Add(new VLine(0, 4.2));
                    L1.Add(new VCurve(1.2, 1.2, -1, 20.7));
                    L1.Add(new VCurve(4.2, 0, 1, 20.7));
                    L1.Add(new VLine(37.5, 0));
                    L1.Add(new VCurve(40.4, 1.2, -1, 20.7));
                    L1.Add(new VCurve(41.7, 4.2, 1, 20.7));
                    L1.Add(new VClose());
                    break;
            }
            return L1;
        }

        /// <summary>
        /// Count of 2 matches the two cases in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 2; }
        }

    }
}
