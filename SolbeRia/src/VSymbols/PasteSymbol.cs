/*
 * Describes a shape built from four closed outlines, and Vectors returns one per index from 0 to
 * 3. Index 3 is the outer outline spanning the whole 0 to 100 box. Indices 0, 1 and 2 sit within
 * it: a sheet with a cut corner, a thin rounded bar near the top, and a small triangle. Count
 * returns 4 so callers ask for each piece. Options is never read.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class PasteSymbol : AVSymbol
    {

        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.TextEditorIcons;
            }
        }

        public override Symbols Name
        {
            get { return Symbols.Paste; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> L1 = new List<IVElement>();
            // The switch has no default branch, so an index outside 0 to 3 returns an empty list.
            switch (Index)
            {
                case 0:
                    // This outline spans x 42.9 to 92.9 and y 28.6 to 92.9. Its corner from (64.3,
                    // 28.6) down to (69.6, 57.1) is cut in to leave room for the triangle at index
                    // 2.
                    L1.Add(new VMove(42.9, 92.9));
                    L1.Add(new VLine(92.9, 92.9));
                    L1.Add(new VLine(92.9, 57.1));
                    L1.Add(new VLine(69.6, 57.1));
                    L1.Add(new VCurve(65.8, 55.6, 0.3, 20.7));
                    L1.Add(new VCurve(64.3, 51.8, -0.3, 20.7));
                    L1.Add(new VLine(64.3, 28.6));
                    L1.Add(new VLine(42.9, 28.6));
                    L1.Add(new VLine(42.9, 92.9));
                    L1.Add(new VClose());
                    break;
                case 1:
                    // This is a thin bar 7.2 units tall (y 7.1 to 14.3) and about 43 wide (x 14.3
                    // to 57.1), with rounded ends made by paired VCurve elements.
                    L1.Add(new VMove(57.1, 12.5));
                    L1.Add(new VLine(57.1, 8.9));
                    L1.Add(new VCurve(56.6, 7.7, -1, -20.7));
                    L1.Add(new VCurve(55.4, 7.1, 1, -20.7));
                    L1.Add(new VLine(16.1, 7.1));
                    L1.Add(new VCurve(14.8, 7.7, -1, -20.7));
                    L1.Add(new VCurve(14.3, 8.9, 1, -20.7));
                    L1.Add(new VLine(14.3, 12.5));
                    L1.Add(new VCurve(14.8, 13.8, -1, -20.7));
                    L1.Add(new VCurve(16.1, 14.3, 1, -20.7));
                    L1.Add(new VLine(55.4, 14.3));
                    L1.Add(new VCurve(56.6, 13.8, -1, -20.7));
                    L1.Add(new VCurve(57.1, 12.5, 1, -20.7));
                    L1.Add(new VClose());
                    break;
                case 2:
                    // The triangle's legs are both 16.7 long: 88.1 minus 71.4, and 50 minus 33.3.
                    // Its long side therefore has slope 1, parallel to the index 3 edge from
                    // (73.4, 25.2) to (96.2, 48), which rises 22.8 on each axis.
                    L1.Add(new VMove(71.4, 50));
                    L1.Add(new VLine(88.1, 50));
                    L1.Add(new VLine(71.4, 33.3));
                    L1.Add(new VLine(71.4, 50));
                    L1.Add(new VClose());
                    break;
                case 3:
                    // The outer outline starts and ends at (100, 57.1). Its step at x 35.7 and y
                    // 85.7 makes a notch in the lower-left part of the outline.
                    L1.Add(new VMove(100, 57.1));
                    L1.Add(new VLine(100, 94.6));
                    L1.Add(new VCurve(98.4, 98.4, 0.3, 20.7));
                    L1.Add(new VCurve(94.6, 100, -0.3, 20.7));
                    L1.Add(new VLine(41.1, 100));
                    L1.Add(new VCurve(37.3, 98.4, 0.3, 20.7));
                    L1.Add(new VCurve(35.7, 94.6, -0.3, 20.7));
                    L1.Add(new VLine(35.7, 85.7));
                    L1.Add(new VLine(5.4, 85.7));
                    L1.Add(new VCurve(1.6, 84.2, 0.3, 20.7));
                    L1.Add(new VCurve(0, 80.4, -0.3, 20.7));
                    L1.Add(new VLine(0, 5.4));
                    L1.Add(new VCurve(1.6, 1.6, 0.3, 20.7));
                    L1.Add(new VCurve(5.4, 0, -0.3, 20.7));
                    L1.Add(new VLine(66.1, 0));
                    L1.Add(new VCurve(69.9, 1.6, 0.3, 20.7));
                    L1.Add(new VCurve(71.4, 5.4, -0.3, 20.7));
                    L1.Add(new VLine(71.4, 23.7));
                    L1.Add(new VCurve(73.4, 25.2, 3.8, 5.8));
                    L1.Add(new VLine(96.2, 48));
                    L1.Add(new VCurve(98.9, 52.2, -7, 9.7));
                    L1.Add(new VCurve(100, 57.1, 6.8, 9.8));
                    L1.Add(new VClose());
                    break;
            }
            return L1;
        }

        /// <summary>
        /// Count of 4 matches the four case labels in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 4; }
        }

    }
}
