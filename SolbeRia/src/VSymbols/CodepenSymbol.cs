/*
 * Supplies an eight-part vector outline in the brand category, made mostly of straight lines.
 * Parts 0 to 6 are polygons with three or four corners. Part 7 is a six-cornered outer shape
 * spanning 0 to 100 on both axes, with every corner rounded by curves. Each Vectors call builds a
 * new list, and indexes outside 0 to 7 give an empty list.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class CodepenSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.BrandIcons;
            }
        }
        public override Symbols Name
        {
            get
            {
                return Symbols.Codepen;
            }
        }
        /// <summary>
        /// Index picks one part. Cases 0 to 7 are handled and every other value returns an empty
        /// list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> R = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // Parts 0 and 2 mirror each other about x = 50 at the same y values: 12.1
                    // pairs with 87.9, 45.7 with 54.3 and 27.1 with 72.9.
                    R.Add(new VMove(12.1, 65.2));
                    R.Add(new VLine(45.7, 87.7));
                    R.Add(new VLine(45.7, 67.6));
                    R.Add(new VLine(27.1, 55.2));
                    R.Add(new VClose());
                    break;
                case 1:
                    // This triangle repeats its first corner before the close, so it has four
                    // elements before VClose. Part 5, its mirror image about x = 50, has three.
                    R.Add(new VMove(8.6, 57.2));
                    R.Add(new VLine(19.4, 50));
                    R.Add(new VLine(8.6, 42.8));
                    R.Add(new VLine(8.6, 57.2));
                    R.Add(new VClose());
                    break;
                case 2:
                    R.Add(new VMove(54.3, 87.7));
                    R.Add(new VLine(87.9, 65.2));
                    R.Add(new VLine(72.9, 55.2));
                    R.Add(new VLine(54.3, 67.6));
                    R.Add(new VLine(54.3, 87.7));
                    R.Add(new VClose());
                    break;
                case 3:
                    // Part 3 is a diamond centred on (50, 50), 30.4 units wide (34.8 to 65.2) and
                    // 20.4 tall (39.8 to 60.2).
                    R.Add(new VMove(50, 60.2));
                    R.Add(new VLine(65.2, 50));
                    R.Add(new VLine(50, 39.8));
                    R.Add(new VLine(34.8, 50));
                    R.Add(new VClose());
                    break;
                case 4:
                    // Parts 4 and 6 are parts 0 and 2 reflected about y = 50. For example, 65.2
                    // becomes 34.8, 87.7 becomes 12.3 and 67.6 becomes 32.4.
                    R.Add(new VMove(27.1, 44.8));
                    R.Add(new VLine(45.7, 32.4));
                    R.Add(new VLine(45.7, 12.3));
                    R.Add(new VLine(12.1, 34.8));
                    R.Add(new VClose());
                    break;
                case 5:
                    R.Add(new VMove(80.6, 50));
                    R.Add(new VLine(91.4, 57.2));
                    R.Add(new VLine(91.4, 42.8));
                    R.Add(new VClose());
                    break;
                case 6:
                    R.Add(new VMove(72.9, 44.8));
                    R.Add(new VLine(87.9, 34.8));
                    R.Add(new VLine(54.3, 12.3));
                    R.Add(new VLine(54.3, 32.4));
                    R.Add(new VClose());
                    break;
                case 7:
                    // Part 7's straight edges stop short of each corner. For example, an edge ends
                    // at (47.6, 0.7), the corner curves through (50, 0), and the next edge resumes
                    // at (52.4, 0.7).
                    R.Add(new VMove(100, 34.8));
                    R.Add(new VLine(100, 65.2));
                    R.Add(new VCurve(98.1, 68.8, 0, 26.5));
                    R.Add(new VLine(52.4, 99.3));
                    R.Add(new VCurve(50, 100, 3.1, 14.2));
                    R.Add(new VCurve(47.6, 99.3, -3.1, 14.2));
                    R.Add(new VLine(1.9, 68.8));
                    R.Add(new VCurve(0, 65.2, 0, 26.5));
                    R.Add(new VLine(0, 34.8));
                    R.Add(new VCurve(1.9, 31.2, 0, 26.5));
                    R.Add(new VLine(47.6, 0.7));
                    R.Add(new VCurve(50, 0, 3.1, 14.2));
                    R.Add(new VCurve(52.4, 0.7, -3.1, 14.2));
                    R.Add(new VLine(98.1, 31.2));
                    R.Add(new VCurve(100, 34.8, 0, 26.5));
                    R.Add(new VClose());
                    break;
            }

            return R;
        }

        /// <summary>
        /// Equals the eight handled cases.
        /// </summary>
        public override int Count
        {
            get
            {
                return 8;
            }
        }
    }
}
