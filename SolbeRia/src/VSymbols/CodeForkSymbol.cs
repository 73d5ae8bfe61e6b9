/*
 * Supplies a four-part vector outline in the tech category. Parts 0 to 2 are small closed loops of
 * eight curves each. Part 3 is one larger closed outline with three rounded ends, each centred on
 * one loop's centre and twice that loop's size. Vectors builds a new list on each call and returns
 * nothing for indexes outside 0 to 3. How the overlapping parts combine when drawn depends on
 * whatever renders the lists.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class CodeForkSymbol : AVSymbol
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
                return Symbols.CodeFork;
            }
        }
        /// <summary>
        /// Index selects the part. Only cases 0 to 3 are handled, so any other value returns an
        /// empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> R = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // Loop 0 is centred on (29.2, 87.5). Its x runs from 22.9 to 35.4 and its y
                    // from 81.2 to 93.7, so it is 12.5 across, and it ends on its start point.
                    R.Add(new VMove(35.4, 87.5));
                    R.Add(new VCurve(33.6, 83.1, 0.3, -20.7));
                    R.Add(new VCurve(29.2, 81.2, -0.3, -20.7));
                    R.Add(new VCurve(24.7, 83.1, 0.3, -20.7));
                    R.Add(new VCurve(22.9, 87.5, -0.3, -20.7));
                    R.Add(new VCurve(24.7, 91.9, 0.3, -20.7));
                    R.Add(new VCurve(29.2, 93.7, -0.3, -20.7));
                    R.Add(new VCurve(33.6, 91.9, 0.3, -20.7));
                    R.Add(new VCurve(35.4, 87.5, -0.3, -20.7));
                    R.Add(new VClose());
                    break;
                case 1:
                    // Loop 1 uses loop 0's x values with every y shifted by -75. For example, 87.5
                    // - 75 = 12.5 and 93.7 - 75 = 18.7, so its centre is (29.2, 12.5).
                    R.Add(new VMove(35.4, 12.5));
                    R.Add(new VCurve(33.6, 8.1, 0.3, -20.7));
                    R.Add(new VCurve(29.2, 6.2, -0.3, -20.7));
                    R.Add(new VCurve(24.7, 8.1, 0.3, -20.7));
                    R.Add(new VCurve(22.9, 12.5, -0.3, -20.7));
                    R.Add(new VCurve(24.7, 16.9, 0.3, -20.7));
                    R.Add(new VCurve(29.2, 18.7, -0.3, -20.7));
                    R.Add(new VCurve(33.6, 16.9, 0.3, -20.7));
                    R.Add(new VCurve(35.4, 12.5, -0.3, -20.7));
                    R.Add(new VClose());
                    break;
                case 2:
                    // Loop 2 is loop 0 moved by about (+41.7, -66.7), within rounding. For
                    // example, 35.4 + 41.7 = 77.1 and 87.5 - 66.7 = 20.8, which puts its centre
                    // near (70.8, 20.8).
                    R.Add(new VMove(77.1, 20.8));
                    R.Add(new VCurve(75.3, 16.4, 0.3, -20.7));
                    R.Add(new VCurve(70.8, 14.6, -0.3, -20.7));
                    R.Add(new VCurve(66.4, 16.4, 0.3, -20.7));
                    R.Add(new VCurve(64.6, 20.8, -0.3, -20.7));
                    R.Add(new VCurve(66.4, 25.3, 0.3, -20.7));
                    R.Add(new VCurve(70.8, 27.1, -0.3, -20.7));
                    R.Add(new VCurve(75.3, 25.3, 0.3, -20.7));
                    R.Add(new VCurve(77.1, 20.8, -0.3, -20.7));
                    R.Add(new VClose());
                    break;
                case 3:
                    // Part 3 begins on the ring around loop 2's centre. That ring spans x 58.3 to
                    // 83.3, a radius of 12.5, twice loop 2's radius of 6.25.
                    R.Add(new VMove(83.3, 20.8));
                    R.Add(new VCurve(81.6, 27.1, 0.2, 13.5));
                    R.Add(new VCurve(77.1, 31.6, 0.5, 13.4));
                    // These curves run from the upper-right ring across to the stem edge at x
                    // 35.4. The outline then follows that edge toward the ring around loop 0.
                    R.Add(new VCurve(62.4, 58.6, 3.6, 28.8));
                    R.Add(new VCurve(49.2, 63.9, -14.7, 4.6));
                    R.Add(new VCurve(38.1, 68.5, 22.7, -6.8));
                    R.Add(new VCurve(35.4, 75, -8.9, -24.4));
                    // The ring around loop 0's centre spans x 16.7 to 41.7 and reaches y 100.
                    R.Add(new VLine(35.4, 76.7));
                    R.Add(new VCurve(40, 81.2, -0.5, 13.4));
                    R.Add(new VCurve(41.7, 87.5, -0.2, 13.5));
                    R.Add(new VCurve(38, 96.4, 0.3, 20.7));
                    R.Add(new VCurve(29.2, 100, -0.3, 20.7));
                    R.Add(new VCurve(20.3, 96.4, 0.3, 20.7));
                    R.Add(new VCurve(16.7, 87.5, -0.3, 20.7));
                    R.Add(new VCurve(18.4, 81.2, 0.2, 13.5));
                    R.Add(new VCurve(22.9, 76.7, 0.5, 13.4));
                    // This straight edge at x 22.9, from y 76.7 to 23.3, is one side of the stem.
                    // The other side, at x 35.4, makes the stem 12.5 wide.
                    R.Add(new VLine(22.9, 23.3));
                    R.Add(new VCurve(18.4, 18.8, -0.5, 13.4));
                    R.Add(new VCurve(16.7, 12.5, -0.2, 13.5));
                    // This ring reaches y 0 and surrounds loop 1's centre. Afterwards the other
                    // stem edge runs to (35.4, 55.7).
                    R.Add(new VCurve(20.3, 3.6, 0.3, 20.7));
                    R.Add(new VCurve(29.2, 0, -0.3, 20.7));
                    R.Add(new VCurve(38, 3.6, 0.3, 20.7));
                    R.Add(new VCurve(41.7, 12.5, -0.3, 20.7));
                    R.Add(new VCurve(40, 18.8, 0.2, 13.5));
                    R.Add(new VCurve(35.4, 23.3, 0.5, 13.4));
                    R.Add(new VLine(35.4, 55.7));
                    // These curves form the inner edge back out to the upper-right ring, ending at
                    // the start point (83.3, 20.8) before the close.
                    R.Add(new VCurve(45.4, 52, -13.7, 3.4));
                    R.Add(new VCurve(51.1, 50, 12.3, -1.6));
                    R.Add(new VCurve(55.7, 48, -4.8, -2.1));
                    R.Add(new VCurve(59.6, 45.4, 9, -8.1));
                    R.Add(new VCurve(62.2, 42.1, -4.7, -5.2));
                    R.Add(new VCurve(64, 37.6, -3.1, -9.2));
                    R.Add(new VCurve(64.6, 31.6, -6.3, -5.2));
                    R.Add(new VCurve(60, 27.1, -0.5, 13.4));
                    R.Add(new VCurve(58.3, 20.8, -0.2, 13.5));
                    R.Add(new VCurve(62, 12, 0.3, 20.7));
                    R.Add(new VCurve(70.8, 8.3, -0.3, 20.7));
                    R.Add(new VCurve(79.7, 12, 0.3, 20.7));
                    R.Add(new VCurve(83.3, 20.8, -0.3, 20.7));
                    R.Add(new VClose());
                    break;
            }

            return R;
        }

        /// <summary>
        /// Equals the four handled cases. A smaller value would hide part 3; a larger one would add
        /// empty lists.
        /// </summary>
        public override int Count
        {
            get
            {
                return 4;
            }
        }
    }
}
