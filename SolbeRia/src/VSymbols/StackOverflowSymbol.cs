/*
 * Outlines a brand icon on a 0 to 100 grid as seven closed polygons, one per index of Vectors.
 * They are an open-topped tray, a flat bar inside it, and five bars that tilt further from
 * horizontal the higher they sit. All edges are straight lines. Options is never read, an Index
 * outside 0 to 6 returns an empty list, and Count is 7.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class StackOverflowSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.BrandIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.StackOverflow; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> L = new List<IVElement>();

            switch (Index)
            {
                // Horizontal bar inside the tray, x 23.1 to 62.6, y 78.2 to about 86.6.
                case 0:
                    L.Add(new VMove(62.6,78.2));
                    L.Add(new VLine(62.6,86.6));
                    L.Add(new VLine(23.1,86.7));
                    L.Add(new VLine(23.1,78.2));
                    L.Add(new VClose());
                    break;

                // The tray is traced as one U-shaped outline. The outer walls are at x 10.8 and 76
                // and reach the bottom edge at y 100; the inner walls are at 17.5 and 69.3 and go
                // down to 93.4. That makes the walls 6.7 thick and leaves the top open at y 58.9.
                case 1:
                    L.Add(new VMove(76,58.9));
                    L.Add(new VLine(76,98));
                    L.Add(new VLine(75.9,99.9));
                    L.Add(new VLine(75.9,100));
                    L.Add(new VLine(12.8,100));
                    L.Add(new VLine(10.8,99.9));
                    L.Add(new VLine(10.8,99.9));
                    L.Add(new VLine(10.8,58.9));
                    L.Add(new VLine(17.5,58.9));
                    L.Add(new VLine(17.5,93.4));
                    L.Add(new VLine(69.3,93.4));
                    L.Add(new VLine(69.3,58.9));
                    L.Add(new VLine(76,58.9));
                    L.Add(new VClose());
                    break;

                // Cases 2 to 6 are quadrilaterals about 8 units thick. Their long edges start
                // nearly flat, from (24.2, 63.8) to (63.5, 67.4), and steepen case by case.
                case 2:
                    L.Add(new VMove(24.2,63.8));
                    L.Add(new VLine(63.5,67.4));
                    L.Add(new VLine(62.8,75.8));
                    L.Add(new VLine(23.4,72.2));
                    L.Add(new VClose());
                    break;

                case 3:
                    L.Add(new VMove(28,46.1));
                    L.Add(new VLine(66.1,56.4));
                    L.Add(new VLine(64,64.5));
                    L.Add(new VLine(25.8,54.3));
                    L.Add(new VClose());
                    break;

                case 4:
                    L.Add(new VMove(37.1,26.7));
                    L.Add(new VLine(71.1,46.8));
                    L.Add(new VLine(66.8,54));
                    L.Add(new VLine(32.8,33.9));
                    L.Add(new VClose());
                    break;

                case 5:
                    L.Add(new VMove(57.2,8.2));
                    L.Add(new VLine(79.4,40.8));
                    L.Add(new VLine(72.5,45.6));
                    L.Add(new VLine(50.2,13));
                    L.Add(new VClose());
                    break;

                // The highest bar is almost vertical, running from (82.5, 0) to (89.2, 38.9).
                case 6:
                    L.Add(new VMove(82.5,0));
                    L.Add(new VLine(89.2,38.9));
                    L.Add(new VLine(80.9,40.3));
                    L.Add(new VLine(74.2,1.5));
                    L.Add(new VClose());
                    break;

            }

            return L;
        }

        /// <summary>
        /// Equals the seven cases of Vectors.
        /// </summary>
        public override int Count
        {
            get { return 7; }
        }
    }
}
