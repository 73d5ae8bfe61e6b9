/*
 * Supplies a single-figure brand symbol: a letter-shaped outline traced as one long closed path.
 * Vectors fills the list only when Index is 0; every other index, including negative ones, returns
 * an empty list, matching Count = 1. The path combines four flat bars across the top (y 17.7–19.9)
 * with diagonal strokes that meet at two flat low points on y 82.2. All points lie within the
 * 0–100 box.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class WikipediaWSymbol: AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.BrandIcons;
        public override Symbols Name => Symbols.WikipediaW;
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> vectorList = new List<IVElement>();
            // With only one figure, an if replaces the switch; any Index other than 0 skips the
            // block.
            if (Index == 0)
            {
                // The path starts on the flat bottom of the right-hand low point, goes once round
                // the whole outline, and returns here with the final VLine.
                vectorList.Add(new VMove(64.8, 82.2));
                vectorList.Add(new VLine(52.0, 52.1));
                vectorList.Add(new VCurve(45.2, 65.3, -34.0, 0.1));
                vectorList.Add(new VCurve(36.5, 82.2, 16.1, -0.6));
                // The points at x 36.5, 35.4 and 34.2, all on y 82.2, form the flat bottom of the
                // left low point.
                vectorList.Add(new VCurve(35.4, 82.2, -46.3, 3.6));
                vectorList.Add(new VCurve(34.2, 82.2, 49.8, 3.8));
                vectorList.Add(new VCurve(23.1, 56.7, -17.2, -0.3));
                vectorList.Add(new VCurve(11.8, 30.8, 16.2, 0.3));
                vectorList.Add(new VCurve(9.0, 26.2, -7.6, -6.7));
                vectorList.Add(new VCurve(4.5, 21.8, 0.4, -6.6));
                vectorList.Add(new VCurve(0.0, 19.9, 13.4, -15.4));
                vectorList.Add(new VCurve(0.0, 18.9, -29.2, -0.4));
                vectorList.Add(new VCurve(0.0, 17.7, 20.4, 0.5));
                // This line and the next form the first of four flat bars between y 17.7 and 19.9.
                // The bars span x 0.0–25.3, 29.8–52.1, 56.5–75.7 and 80.0–100.0.
                vectorList.Add(new VLine(25.3, 17.7));
                vectorList.Add(new VLine(25.3, 19.9));
                vectorList.Add(new VCurve(21.9, 20.6, -2.4, -7.1));
                vectorList.Add(new VCurve(19.0, 22.5, 2.5, -12.9));
                vectorList.Add(new VCurve(18.5, 25.2, 0.4, -32.7));
                vectorList.Add(new VCurve(27.9, 46.9, -38.1, 0.1));
                vectorList.Add(new VCurve(38.2, 70.3, 31.4, -0.2));
                vectorList.Add(new VCurve(44.2, 58.8, -27.3, 0.3));
                vectorList.Add(new VCurve(49.9, 48.0, 33.1, -0.1));
                vectorList.Add(new VCurve(44.4, 35.8, -35.9, 0.4));
                vectorList.Add(new VCurve(38.5, 23.0, 31.4, -1.3));
                vectorList.Add(new VCurve(29.8, 19.9, -22.4, -24.6));
                vectorList.Add(new VLine(29.8, 17.8));
                vectorList.Add(new VLine(52.1, 17.8));
                vectorList.Add(new VLine(52.1, 19.9));
                vectorList.Add(new VCurve(48.0, 20.9, 10.4, -14.0));
                vectorList.Add(new VCurve(47.5, 23.9, -9.2, -41.2));
                vectorList.Add(new VCurve(51.3, 32.2, -12.9, 0.4));
                vectorList.Add(new VCurve(55.0, 40.3, 13.6, -0.4));
                vectorList.Add(new VCurve(62.5, 24.5, 9.8, -1.8));
                vectorList.Add(new VCurve(62.1, 21.1, 14.4, -38.3));
                vectorList.Add(new VCurve(56.5, 19.9, -21.0, -13.0));
                vectorList.Add(new VCurve(56.5, 18.9, -21.9, -2.9));
                vectorList.Add(new VLine(56.5, 17.8));
                vectorList.Add(new VCurve(63.9, 17.8, -12.5, -0.1));
                vectorList.Add(new VCurve(71.7, 17.8, 9.2, -0.1));
                vectorList.Add(new VCurve(75.7, 17.7, 29.5, 0.1));
                vectorList.Add(new VLine(75.7, 19.9));
                vectorList.Add(new VCurve(70.6, 21.3, -1.2, -11.9));
                vectorList.Add(new VCurve(66.7, 24.8, 2.1, -12.5));
                // A straight segment to (57.4, 44.0) comes next. Two curves then descend to (68.2,
                // 68.5), and a line climbs to (87.4, 24.3) near the last bar.
                vectorList.Add(new VLine(57.4, 44.0));
                vectorList.Add(new VCurve(63.0, 56.6, -38.8, -0.4));
                vectorList.Add(new VCurve(68.2, 68.5, 43.9, 0.2));
                vectorList.Add(new VLine(87.4, 24.3));
                vectorList.Add(new VCurve(85.2, 21.6, -1.7, -15.8));
                vectorList.Add(new VCurve(82.4, 20.2, 9.0, -9.1));
                vectorList.Add(new VCurve(80.0, 19.9, 3.9, -4.9));
                vectorList.Add(new VLine(80.0, 17.7));
                // The last bar's right edge lies on x = 100.0, the widest point of the symbol.
                vectorList.Add(new VLine(100.0, 17.9));
                vectorList.Add(new VLine(100.0, 18.0));
                vectorList.Add(new VLine(100.0, 19.9));
                vectorList.Add(new VCurve(91.2, 26.2, -3.6, -31.5));
                // This curve reaches (67.0, 82.2), and the following line back to (64.8, 82.2)
                // completes the right low point's flat bottom at the start point.
                vectorList.Add(new VCurve(67.0, 82.2, 44.2, 0.0));
                vectorList.Add(new VLine(64.8, 82.2));
                vectorList.Add(new VClose());
            }
            // Empty unless Index is 0.
            return vectorList;
        }
        /// <summary>
        /// One figure, so 0 is the only index that draws anything.
        /// </summary>
        public override int Count => 1;
    }
}
