/*
 * Supplies a three-part vector outline in the tech category. Parts 0 and 2 are mirror-image
 * pointed shapes at the left and right edges, and part 1 is a slanted bar between them. Vectors
 * returns a new list for index 0, 1 or 2 and an empty one for anything else. Count reports 3 so
 * callers go through every part.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class CodeSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.TechIcons;
            }
        }
        public override Symbols Name
        {
            get
            {
                return Symbols.Code;
            }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> R = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // Part 0's outer tip is at (0, 50). Its two arms reach y 22.7 and 77.3, so the
                    // shape is 54.6 units tall.
                    R.Add(new VMove(31.3, 74));
                    R.Add(new VLine(28.5, 76.7));
                    R.Add(new VCurve(27.3, 77.3, 2.5, 20.7));
                    R.Add(new VCurve(26, 76.7, -2.5, 20.7));
                    R.Add(new VLine(0.5, 51.3));
                    R.Add(new VCurve(0, 50, 2.5, 20.7));
                    R.Add(new VCurve(0.5, 48.7, -2.5, 20.7));
                    R.Add(new VLine(26, 23.3));
                    R.Add(new VCurve(27.3, 22.7, 2.5, 20.7));
                    R.Add(new VCurve(28.5, 23.3, -2.5, 20.7));
                    R.Add(new VLine(31.3, 26));
                    R.Add(new VCurve(31.8, 27.3, 2.5, 20.7));
                    R.Add(new VCurve(31.3, 28.5, -2.5, 20.7));
                    // The inner edges meet at (9.8, 50), 9.8 units in from the outer tip, which
                    // gives the arms their thickness.
                    R.Add(new VLine(9.8, 50));
                    R.Add(new VLine(31.3, 71.5));
                    R.Add(new VCurve(31.8, 72.7, 2.5, 20.7));
                    R.Add(new VCurve(31.3, 74, -2.5, 20.7));
                    R.Add(new VClose());
                    break;
                case 1:
                    // Part 1 is a thin slanted bar. Its long edges run from (63.6, 15.7) to (43.2,
                    // 86.2) and from (36.4, 84.3) to (56.8, 13.8). Each edge moves 20.4 units
                    // across for 70.5 in y, so the two are parallel.
                    R.Add(new VMove(63.6, 15.7));
                    R.Add(new VLine(43.2, 86.2));
                    R.Add(new VCurve(42.3, 87.3, 0.8, 19.9));
                    R.Add(new VCurve(41, 87.4, 1.3, 22.2));
                    R.Add(new VLine(37.7, 86.5));
                    R.Add(new VCurve(36.6, 85.7, 0.8, 19.9));
                    R.Add(new VCurve(36.4, 84.3, -0.9, 21.5));
                    R.Add(new VLine(56.8, 13.8));
                    R.Add(new VCurve(57.7, 12.7, 0.8, 19.9));
                    R.Add(new VCurve(59, 12.6, 1.3, 22.2));
                    R.Add(new VLine(62.3, 13.5));
                    R.Add(new VCurve(63.4, 14.3, 0.8, 19.9));
                    R.Add(new VCurve(63.6, 15.7, -0.9, 21.5));
                    R.Add(new VClose());
                    break;
                case 2:
                    // Part 2 is part 0 mirrored about x = 50: each x becomes 100 minus the
                    // original (9.8 to 90.2, 31.3 to 68.7) and y is unchanged. The points are
                    // listed starting from a different corner.
                    R.Add(new VMove(99.5, 51.3));
                    R.Add(new VLine(74, 76.7));
                    R.Add(new VCurve(72.7, 77.3, 2.5, 20.7));
                    R.Add(new VCurve(71.5, 76.7, -2.5, 20.7));
                    R.Add(new VLine(68.7, 74));
                    R.Add(new VCurve(68.2, 72.7, 2.5, 20.7));
                    R.Add(new VCurve(68.7, 71.5, -2.5, 20.7));
                    R.Add(new VLine(90.2, 50));
                    R.Add(new VLine(68.7, 28.5));
                    R.Add(new VCurve(68.2, 27.3, 2.5, 20.7));
                    R.Add(new VCurve(68.7, 26, -2.5, 20.7));
                    R.Add(new VLine(71.5, 23.3));
                    R.Add(new VCurve(72.7, 22.7, 2.5, 20.7));
                    R.Add(new VCurve(74, 23.3, -2.5, 20.7));
                    R.Add(new VLine(99.5, 48.7));
                    R.Add(new VCurve(100, 50, 2.5, 20.7));
                    R.Add(new VCurve(99.5, 51.3, -2.5, 20.7));
                    R.Add(new VClose());
                    break;
            }

            return R;
        }

        /// <summary>
        /// Matches the three cases in Vectors.
        /// </summary>
        public override int Count
        {
            get
            {
                return 3;
            }
        }
    }
}
