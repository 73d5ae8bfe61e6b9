/*
 * Supplies a four-pane brand symbol built only from straight lines: each index in Vectors gives
 * one four-sided pane, and Count reports 4. Panes 0 and 1 occupy x 0.0–41.0, and panes 2 and 3
 * occupy x 45.5–100.0, leaving a 4.5-unit gap between them. The upper and lower panes are split
 * between y 47.7 and 52.8, a 5.1-unit gap. Indices outside 0–3 give an empty list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class WindowsSymbol: AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.BrandIcons;
        public override Symbols Name => Symbols.Windows;
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> vectorList = new List<IVElement>();

            switch (Index)
            {
                // Pane 0 is the left pane from y 52.8 upward. Its far edge slants from (41.0,
                // 91.9) to (0.0, 86.2).
                case 0:
                    vectorList.Add(new VMove(41.0, 52.8));
                    vectorList.Add(new VLine(41.0, 91.9));
                    vectorList.Add(new VLine(0.0, 86.2));
                    vectorList.Add(new VLine(0.0, 52.8));
                    vectorList.Add(new VLine(41.0, 52.8));
                    vectorList.Add(new VClose());
                    break;
                // Pane 1 is the left pane up to y 47.7. Its far edge slants from y 8.1 at x 41.0
                // to y 13.8 at x 0.0.
                case 1:
                    vectorList.Add(new VMove(41.0, 8.1));
                    vectorList.Add(new VLine(41.0, 47.7));
                    vectorList.Add(new VLine(0.0, 47.7));
                    vectorList.Add(new VLine(0.0, 13.8));
                    vectorList.Add(new VClose());
                    break;
                // Pane 2 is the largest: 54.5 wide and up to 47.2 tall (y 52.8 to 100.0).
                case 2:
                    vectorList.Add(new VMove(100.0, 52.8));
                    vectorList.Add(new VLine(100.0, 100.0));
                    vectorList.Add(new VLine(45.5, 92.5));
                    vectorList.Add(new VLine(45.5, 52.8));
                    vectorList.Add(new VLine(100.0, 52.8));
                    vectorList.Add(new VClose());
                    break;
                // Pane 3 reaches the corner (100.0, 0.0), and its slanted edge drops to y 7.5 at x
                // 45.5.
                case 3:
                    vectorList.Add(new VMove(100.0, 0.0));
                    vectorList.Add(new VLine(100.0, 47.7));
                    vectorList.Add(new VLine(45.5, 47.7));
                    vectorList.Add(new VLine(45.5, 7.5));
                    vectorList.Add(new VClose());
                    break;
            }
            return vectorList;
        }
        /// <summary>
        /// Four panes, one per case label.
        /// </summary>
        public override int Count => 4;
    }
}
