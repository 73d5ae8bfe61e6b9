/*
 * Supplies the Suitcase symbol as four closed paths, one for each Index from 0 to 3, which Vectors
 * builds into a new list on each call. Count says how many indexes Vectors answers, and Category
 * and Name return fixed values. Every path begins with a VMove, ends with a VClose, and its last
 * point returns to its starting coordinate.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class SuitcaseSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.MiscIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Suitcase; }
        }

        /// <summary>
        /// Index picks one path. A value outside 0 to 3 matches no case, so the method returns an
        /// empty list rather than throwing. The first two arguments of each element here fall
        /// between 0 and 100.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var bag = new List<IVElement>();
            switch (Index)
            {
                // A small rectangle spanning x 35.7 to 64.3 and y 14.3 to 21.4. It lies inside the
                // raised part outlined by case 2 (x 28.6 to 71.4, y 7.1 to 21.4), so the two paths
                // overlap there.
                case 0:
                    bag.Add(new VMove(35.7, 21.4));
                    bag.Add(new VLine(64.3, 21.4));
                    bag.Add(new VLine(64.3, 14.3));
                    bag.Add(new VLine(35.7, 14.3));
                    bag.Add(new VLine(35.7, 21.4));
                    bag.Add(new VClose());
                    break;
                case 1:
                    bag.Add(new VMove(16.1, 21.4));
                    bag.Add(new VLine(16.1, 92.9));
                    bag.Add(new VLine(12.5, 92.9));
                    bag.Add(new VCurve(3.7, 89.2, -0.4, 20.7));
                    bag.Add(new VCurve(0, 80.4, 0.4, 20.7));
                    bag.Add(new VLine(0, 33.9));
                    bag.Add(new VCurve(3.7, 25.1, -0.4, 20.7));
                    bag.Add(new VCurve(12.5, 21.4, 0.4, 20.7));
                    bag.Add(new VLine(16.1, 21.4));
                    bag.Add(new VClose());
                    break;
                // The central body spans x 21.4 to 78.6. This leaves a gap 5.3 wide to each side
                // piece (16.1 to 21.4 and 78.6 to 83.9).
                case 2:
                    bag.Add(new VMove(78.6, 21.4));
                    bag.Add(new VLine(78.6, 92.9));
                    bag.Add(new VLine(21.4, 92.9));
                    bag.Add(new VLine(21.4, 21.4));
                    bag.Add(new VLine(28.6, 21.4));
                    bag.Add(new VLine(28.6, 12.5));
                    bag.Add(new VCurve(30.1, 8.7, 0.3, 20.7));
                    bag.Add(new VCurve(33.9, 7.1, -0.3, 20.7));
                    bag.Add(new VLine(66.1, 7.1));
                    bag.Add(new VCurve(69.9, 8.7, 0.3, 20.7));
                    bag.Add(new VCurve(71.4, 12.5, -0.3, 20.7));
                    bag.Add(new VLine(71.4, 21.4));
                    bag.Add(new VLine(78.6, 21.4));
                    bag.Add(new VClose());
                    break;
                // Mirror of case 1 under x → 100 − x: 16.1 becomes 83.9, 12.5 becomes 87.5 and 3.7
                // becomes 96.3. Keep the two cases in step when reshaping either.
                case 3:
                    bag.Add(new VMove(100, 33.9));
                    bag.Add(new VLine(100, 80.4));
                    bag.Add(new VCurve(96.3, 89.2, -0.4, 20.7));
                    bag.Add(new VCurve(87.5, 92.9, 0.4, 20.7));
                    bag.Add(new VLine(83.9, 92.9));
                    bag.Add(new VLine(83.9, 21.4));
                    bag.Add(new VLine(87.5, 21.4));
                    bag.Add(new VCurve(96.3, 25.1, -0.4, 20.7));
                    bag.Add(new VCurve(100, 33.9, 0.4, 20.7));
                    bag.Add(new VClose());
                    break;
            }
            return bag;
        }

        /// <summary>
        /// Must equal the number of cases in Vectors, so that every index below it yields a
        /// non-empty list.
        /// </summary>
        public override int Count
        {
            get { return 4; }
        }

    }

}
