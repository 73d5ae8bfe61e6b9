/*
 * Describes a shape made of two separate closed outlines, and Vectors returns one of them per
 * index. Index 0 covers larger x and smaller y values, roughly x 42 to 100 and y 0 to 65. Index 1
 * covers the opposite corner, roughly x 0 to 54 and y 58 to 100, so the two overlap only in y
 * between 57.7 and 64.6. Count tells callers to ask for indices 0 and 1. Options is not used.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class PaintBrushSymbol : AVSymbol
    {

        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.ArtIcons;
            }
        }

        public override Symbols Name
        {
            get { return Symbols.PaintBrush; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> L1 = new List<IVElement>();
            // The switch has no default branch, so any index other than 0 or 1 returns an empty
            // list.
            switch (Index)
            {
                case 0:
                    // The first outline starts at (90.2, 0) and its last VCurve returns to (90.2,
                    // 0) before VClose. The single VLine, to (82.9, 3), is its only straight
                    // segment.
                    L1.Add(new VMove(90.2, 0));
                    L1.Add(new VCurve(97, 2.6, -0.1, 19));
                    L1.Add(new VCurve(99.9, 9.1, 0.1, 22.5));
                    L1.Add(new VCurve(97.4, 17.5, -11.7, 11.4));
                    L1.Add(new VCurve(71.5, 59.5, 30.3, 5.5));
                    L1.Add(new VCurve(59.3, 64.6, 2.7, 19.7));
                    L1.Add(new VCurve(47.2, 59.4, -0.8, 21));
                    L1.Add(new VCurve(42.2, 47.2, 0.5, 20.4));
                    L1.Add(new VCurve(47.3, 35.3, 0.8, 22));
                    L1.Add(new VLine(82.9, 3));
                    L1.Add(new VCurve(90.2, 0, 3.4, 19.3));
                    L1.Add(new VClose());
                    break;
                case 1:
                    // The second outline starts and ends at (39.5, 57.7). Changing one of the two
                    // points without the other leaves a gap in the outline.
                    L1.Add(new VMove(39.5, 57.7));
                    L1.Add(new VCurve(45.4, 65, -0.3, -10.7));
                    L1.Add(new VCurve(53.8, 69.2, 0.2, -10.5));
                    L1.Add(new VLine(53.9, 73.2));
                    L1.Add(new VCurve(46.6, 92.5, 3.5, 21.1));
                    L1.Add(new VCurve(27.2, 100, -3.7, 20.7));
                    L1.Add(new VCurve(15, 97.4, 4, 11.5));
                    L1.Add(new VCurve(6.5, 90.3, 1.7, 12.7));
                    L1.Add(new VCurve(1.7, 80.1, -1.7, 8.6));
                    L1.Add(new VCurve(0.1, 67.8, -2.7, 6.9));
                    L1.Add(new VCurve(2.3, 69.5, -33.1, 0.2));
                    L1.Add(new VCurve(5.8, 72, 5.3, -0.6));
                    L1.Add(new VCurve(9.1, 74, -0.9, -2.7));
                    L1.Add(new VCurve(11.7, 74.9, 21.3, -10.6));
                    L1.Add(new VCurve(14.7, 72.9, 1.3, -34.5));
                    L1.Add(new VCurve(17.9, 66.6, 5.5, 6.2));
                    L1.Add(new VCurve(21.8, 62.4, 4.6, 7.2));
                    L1.Add(new VCurve(26.7, 59.7, -3.4, 8.4));
                    L1.Add(new VCurve(32.5, 58.3, 0.7, 4.9));
                    L1.Add(new VCurve(39.5, 57.7, -8.2, 2.5));
                    L1.Add(new VClose());
                    break;
            }
            return L1;
        }

        /// <summary>
        /// Count of 2 matches the two case labels in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 2; }
        }
    }
}
