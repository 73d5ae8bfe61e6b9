/*
 * Supplies a two-part vector outline in the tech icon category as lists of move, line, curve and
 * close elements. A caller reads Count, then calls Vectors with each index from 0 to Count minus
 * 1. Each call builds a new list, so changing a returned list does not affect later calls. All
 * coordinates lie between 0 and 100 on both axes.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class CloudUploadSymbol : AVSymbol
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
                return Symbols.CloudUpload;
            }
        }
        /// <summary>
        /// Index picks one closed subpath. Any index other than 0 or 1, negatives included, falls
        /// through the switch and returns an empty list instead of throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> R = new List<IVElement>();

            switch (Index)
            {
                // Part 0 starts and ends at (66.7, 51.7), so the final curve meets the start point
                // before the close. Its points span x 26.7 to 66.7 and y 31.7 to 73.3, which is
                // inside the bounds of part 1.
                case 0:
                    R.Add(new VMove(66.7, 51.7));
                    R.Add(new VCurve(66.2, 50.5, 2.8, -20.7));
                    R.Add(new VLine(47.9, 32.1));
                    R.Add(new VCurve(46.7, 31.7, -2.8, -20.7));
                    R.Add(new VCurve(45.5, 32.1, 2.8, -20.7));
                    R.Add(new VLine(27.2, 50.4));
                    R.Add(new VCurve(26.7, 51.7, 7.4, -17.8));
                    R.Add(new VCurve(27.1, 52.9, 2.8, -20.7));
                    R.Add(new VCurve(28.3, 53.3, -2.8, -20.7));
                    // Here the outline narrows to a stem from x 40 to 53.3, 13.3 units wide, which
                    // runs to y 73.3. The wider part above it spans x 26.7 to 66.7.
                    R.Add(new VLine(40, 53.3));
                    R.Add(new VLine(40, 71.7));
                    R.Add(new VCurve(40.5, 72.8, -1, -20.7));
                    R.Add(new VCurve(41.7, 73.3, 1, -20.7));
                    R.Add(new VLine(51.7, 73.3));
                    R.Add(new VCurve(52.8, 72.8, -1, -20.7));
                    R.Add(new VCurve(53.3, 71.7, 1, -20.7));
                    R.Add(new VLine(53.3, 53.3));
                    R.Add(new VLine(65, 53.3));
                    R.Add(new VCurve(66.2, 52.8, -1, -20.7));
                    R.Add(new VCurve(66.7, 51.7, 1, -20.7));
                    R.Add(new VClose());
                    break;
                // Part 1 covers the full 0 to 100 width but only y 13.3 to 86.7. It returns to its
                // start point (100, 66.7) before the close.
                case 1:
                    R.Add(new VMove(100, 66.7));
                    R.Add(new VCurve(94.1, 80.8, 0, 20.7));
                    R.Add(new VCurve(80, 86.7, 0, 20.7));
                    R.Add(new VLine(23.3, 86.7));
                    R.Add(new VCurve(6.8, 79.8, -0.2, 20.7));
                    R.Add(new VCurve(0, 63.3, 0.2, 20.7));
                    R.Add(new VCurve(3.6, 50.8, -0.1, 14.6));
                    R.Add(new VCurve(13.4, 42.2, 0, 14.6));
                    R.Add(new VCurve(13.3, 40, 19.8, 1.4));
                    R.Add(new VCurve(21.1, 21.1, 0, 20.7));
                    R.Add(new VCurve(40, 13.3, 0, 20.7));
                    R.Add(new VCurve(54.9, 17.9, 0, 15.2));
                    R.Add(new VCurve(64.7, 29.9, 0.1, 15.2));
                    R.Add(new VCurve(73.3, 26.7, -0.2, 18.8));
                    R.Add(new VCurve(82.8, 30.6, 0, 20.7));
                    R.Add(new VCurve(86.7, 40, 0, 20.7));
                    R.Add(new VCurve(84.5, 47.2, 0.6, 15));
                    R.Add(new VCurve(95.7, 54.2, 0, 17.2));
                    R.Add(new VCurve(100, 66.7, 0, 17.5));
                    R.Add(new VClose());
                    break;
            }

            return R;
        }

        /// <summary>
        /// Must equal the number of handled cases in Vectors. Raising it without adding a case
        /// makes the extra index return an empty list.
        /// </summary>
        public override int Count
        {
            get
            {
                return 2;
            }
        }
    }
}
