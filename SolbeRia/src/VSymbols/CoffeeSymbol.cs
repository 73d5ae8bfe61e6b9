/*
 * Supplies a three-part vector outline in the food category. Vectors returns a newly built list
 * for index 0, 1 or 2 and an empty list otherwise, and Count reports 3. Part 1 lies entirely below
 * part 2 with no shared y range. Part 0 falls within part 2's outer bounds.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class CoffeeSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.FoodIcons;
            }
        }
        public override Symbols Name
        {
            get
            {
                return Symbols.Coffee;
            }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> R = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // Part 0 is a D shape with a straight edge at x 75.9 from y 22.4 to 43.1 and a
                    // rounded side reaching x 89.7. That x of 75.9 is also where part 2's body
                    // meets its right-hand lobe.
                    R.Add(new VMove(89.7, 32.8));
                    R.Add(new VCurve(86.6, 25.4, 0.3, -20.7));
                    R.Add(new VCurve(79.3, 22.4, -0.3, -20.7));
                    R.Add(new VLine(75.9, 22.4));
                    R.Add(new VLine(75.9, 43.1));
                    R.Add(new VLine(79.3, 43.1));
                    R.Add(new VCurve(86.6, 40.1, 0.3, -20.7));
                    R.Add(new VCurve(89.7, 32.8, -0.3, -20.7));
                    R.Add(new VClose());
                    break;
                case 1:
                    // Part 1 is a bar from y 74.1 to 87.9 and x 0 to 96.6, flat along y 74.1 with
                    // rounded corners on the far side. It starts 6.9 units past part 2's largest y
                    // of 67.2.
                    R.Add(new VMove(0, 74.1));
                    R.Add(new VLine(96.6, 74.1));
                    R.Add(new VCurve(92.5, 83.9, 0, 20.7));
                    R.Add(new VCurve(82.8, 87.9, 0, 20.7));
                    R.Add(new VLine(13.8, 87.9));
                    R.Add(new VCurve(4, 83.9, 0, 20.7));
                    R.Add(new VCurve(0, 74.1, 0, 20.7));
                    R.Add(new VClose());
                    break;
                case 2:
                    // Part 2 starts at (100, 32.8) and traces the right lobe, which spans y 12.1
                    // to 53.4. It then traces the body from x 13.8 to 75.9, reaching y 67.2.
                    R.Add(new VMove(100, 32.8));
                    R.Add(new VCurve(93.9, 47.4, 0, 20.7));
                    R.Add(new VCurve(79.3, 53.4, 0, 20.7));
                    R.Add(new VLine(75.9, 53.4));
                    R.Add(new VLine(75.9, 55.2));
                    R.Add(new VCurve(72.3, 63.7, -0.4, 20.7));
                    R.Add(new VCurve(63.8, 67.2, 0.4, 20.7));
                    R.Add(new VLine(25.9, 67.2));
                    R.Add(new VCurve(17.3, 63.7, -0.4, 20.7));
                    R.Add(new VCurve(13.8, 55.2, 0.4, 20.7));
                    R.Add(new VLine(13.8, 15.5));
                    R.Add(new VCurve(14.8, 13.1, -1, 20.7));
                    R.Add(new VCurve(17.2, 12.1, 1, 20.7));
                    R.Add(new VLine(79.3, 12.1));
                    R.Add(new VCurve(93.9, 18.1, 0, 20.7));
                    R.Add(new VCurve(100, 32.8, 0, 20.7));
                    R.Add(new VClose());
                    break;
            }

            return R;
        }

        /// <summary>
        /// Matches the three handled cases.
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
