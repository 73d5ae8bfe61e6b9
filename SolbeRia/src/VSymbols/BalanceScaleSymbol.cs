/*
 * Supplies a balance scale icon as six separate closed paths in a 0 to 100 box, one for each Index
 * from 0 to 5. Vectors builds a fresh list on each call and picks the path with a switch. Options
 * is not read. An Index with no case, whether negative or above 5, falls through and returns an
 * empty list. Count returns 6 and must stay in step with the cases.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class BalanceScaleSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.MiscIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.BalanceScale;
            }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Symbol = new List<IVElement>();

            // Each case fills the list with exactly one path. The cases share no state, so the
            // pieces can be requested in any order.
            switch (Index)
            {
                case 0:
                    // Right Disk
                    Symbol.Add(new VMove(79.4, 29.4));
                    Symbol.Add(new VLine(61.8, 61.8));
                    Symbol.Add(new VLine(97.1, 61.8));
                    Symbol.Add(new VClose());
                    break;

                case 1:
                    // Left Disk
                    Symbol.Add(new VMove(20.6, 29.4));
                    Symbol.Add(new VLine(2.9, 61.8));
                    Symbol.Add(new VLine(38.2, 61.8));
                    Symbol.Add(new VClose());
                    break;

                case 2:
                    // Outer
                    Symbol.Add(new VMove(58.3, 20.6));
                    Symbol.Add(new VCurve(56.2, 23.9, -1.3, 11.4));
                    Symbol.Add(new VCurve(52.9, 26.0, 1.3, 11.4));
                    Symbol.Add(new VLine(52.9, 85.3));
                    Symbol.Add(new VLine(80.9, 85.3));
                    Symbol.Add(new VCurve(81.9, 85.7, 2.8, 20.7));
                    Symbol.Add(new VCurve(82.4, 86.8, -2.8, 20.7));
                    Symbol.Add(new VLine(82.4, 89.7));
                    Symbol.Add(new VCurve(81.9, 90.8, 2.8, 20.7));
                    Symbol.Add(new VCurve(80.9, 91.2, -2.8, 20.7));
                    Symbol.Add(new VLine(19.1, 91.2));
                    Symbol.Add(new VCurve(18.1, 90.8, 2.8, 20.7));
                    Symbol.Add(new VCurve(17.6, 89.7, -2.8, 20.7));
                    Symbol.Add(new VLine(17.6, 86.8));
                    Symbol.Add(new VCurve(18.1, 85.7, 2.8, 20.7));
                    Symbol.Add(new VCurve(19.1, 85.3, -2.8, 20.7));
                    Symbol.Add(new VLine(47.1, 85.3));
                    Symbol.Add(new VLine(47.1, 26.0));
                    // The mirrored curves keep the same last two arguments as their right-hand
                    // partners, so only the points change between sides.
                    Symbol.Add(new VCurve(43.8, 23.9, -1.3, 11.4));
                    Symbol.Add(new VCurve(41.7, 20.6, 1.3, 11.4));
                    Symbol.Add(new VLine(19.1, 20.6));
                    Symbol.Add(new VCurve(18.1, 20.2, 2.8, 20.7));
                    Symbol.Add(new VCurve(17.6, 19.1, -2.8, 20.7));
                    Symbol.Add(new VLine(17.6, 16.2));
                    Symbol.Add(new VCurve(18.1, 15.1, 2.8, 20.7));
                    Symbol.Add(new VCurve(19.1, 14.7, -2.8, 20.7));
                    Symbol.Add(new VLine(41.7, 14.7));
                    Symbol.Add(new VCurve(44.9, 10.5, 0.1, 15.2));
                    Symbol.Add(new VCurve(50.0, 8.8, -0.7, 16.2));
                    Symbol.Add(new VCurve(55.1, 10.5, 0.7, 16.2));
                    Symbol.Add(new VCurve(58.3, 14.7, -0.1, 15.2));
                    Symbol.Add(new VLine(80.9, 14.7));
                    Symbol.Add(new VCurve(81.9, 15.1, 2.8, 20.7));
                    Symbol.Add(new VCurve(82.4, 16.2, -2.8, 20.7));
                    Symbol.Add(new VLine(82.4, 19.1));
                    Symbol.Add(new VCurve(81.9, 20.2, 2.8, 20.7));
                    Symbol.Add(new VCurve(80.9, 20.6, -2.8, 20.7));
                    Symbol.Add(new VLine(58.3, 20.6));
                    Symbol.Add(new VClose());
                    break;

                case 3:
                    // Center Circle
                    Symbol.Add(new VMove(50.0, 21.3));
                    Symbol.Add(new VCurve(52.6, 20.2, -0.2, -20.7));
                    Symbol.Add(new VCurve(53.7, 17.6, 0.2, -20.7));
                    Symbol.Add(new VCurve(52.6, 15.1, -0.2, -20.7));
                    Symbol.Add(new VCurve(50.0, 14.0, 0.2, -20.7));
                    Symbol.Add(new VCurve(47.4, 15.1, -0.2, -20.7));
                    Symbol.Add(new VCurve(46.3, 17.6, 0.2, -20.7));
                    Symbol.Add(new VCurve(47.4, 20.2, -0.2, -20.7));
                    Symbol.Add(new VCurve(50.0, 21.3, 0.2, -20.7));
                    Symbol.Add(new VClose());
                    break;

                case 4:
                    // Right Circle
                    Symbol.Add(new VMove(100.0, 61.8));
                    Symbol.Add(new VCurve(97.9, 67.8, -0.5, 17.6));
                    Symbol.Add(new VCurve(92.5, 72.0, -1.4, 11.7));
                    Symbol.Add(new VCurve(85.8, 74.2, 1.0, 5.4));
                    Symbol.Add(new VCurve(79.4, 75.0, 3.3, 5.5));
                    Symbol.Add(new VCurve(73.0, 74.2, -3.3, 5.5));
                    Symbol.Add(new VCurve(66.4, 72.0, -1.0, 5.4));
                    Symbol.Add(new VCurve(61.0, 67.8, 1.4, 11.7));
                    Symbol.Add(new VCurve(58.8, 61.8, 0.5, 17.6));
                    Symbol.Add(new VCurve(60.4, 58.0, -38.6, 4.9));
                    Symbol.Add(new VCurve(64.7, 50.0, -10.3, 0.9));
                    Symbol.Add(new VCurve(69.6, 41.0, 3.4, 0.1));
                    Symbol.Add(new VCurve(74.3, 32.6, -0.6, 0.2));
                    Symbol.Add(new VCurve(76.8, 28.0, 43.0, 0.1));
                    Symbol.Add(new VCurve(79.4, 26.5, -0.4, 29.7));
                    Symbol.Add(new VCurve(82.0, 28.0, 0.4, 29.7));
                    Symbol.Add(new VCurve(84.6, 32.6, -43.0, 0.1));
                    Symbol.Add(new VCurve(89.2, 41.0, 0.6, 0.2));
                    Symbol.Add(new VCurve(94.2, 50.0, -3.4, 0.1));
                    Symbol.Add(new VCurve(98.4, 58.0, 10.3, 0.9));
                    Symbol.Add(new VCurve(100.0, 61.8, 38.6, 4.9));
                    Symbol.Add(new VClose());
                    break;

                case 5:
                    // Left Circle
                    Symbol.Add(new VMove(41.2, 61.8));
                    Symbol.Add(new VCurve(39.0, 67.8, -0.5, 17.6));
                    Symbol.Add(new VCurve(33.6, 72.0, -1.4, 11.7));
                    Symbol.Add(new VCurve(27.0, 74.2, 1.0, 5.4));
                    Symbol.Add(new VCurve(20.6, 75.0, 3.3, 5.5));
                    Symbol.Add(new VCurve(14.2, 74.2, -3.3, 5.5));
                    Symbol.Add(new VCurve(7.5, 72.0, -1.0, 5.4));
                    Symbol.Add(new VCurve(2.1, 67.8, 1.4, 11.7));
                    Symbol.Add(new VCurve(0.0, 61.8, 0.5, 17.6));
                    Symbol.Add(new VCurve(1.6, 58.0, -38.6, 4.9));
                    Symbol.Add(new VCurve(5.8, 50.0, -10.3, 0.9));
                    Symbol.Add(new VCurve(10.8, 41.0, 3.4, 0.1));
                    Symbol.Add(new VCurve(15.4, 32.6, -0.6, 0.2));
                    Symbol.Add(new VCurve(18.0, 28.0, 43.0, 0.1));
                    Symbol.Add(new VCurve(20.6, 26.5, -0.4, 29.7));
                    Symbol.Add(new VCurve(23.2, 28.0, 0.4, 29.7));
                    Symbol.Add(new VCurve(25.7, 32.6, -43.0, 0.1));
                    Symbol.Add(new VCurve(30.4, 41.0, 0.6, 0.2));
                    Symbol.Add(new VCurve(35.3, 50.0, -3.4, 0.1));
                    Symbol.Add(new VCurve(39.6, 58.0, 10.3, 0.9));
                    Symbol.Add(new VCurve(41.2, 61.8, 38.6, 4.9));
                    Symbol.Add(new VClose());
                    break;
            }

            // An Index with no case reaches this point with the list still empty.
            return Symbol;
        }

        /// <summary>
        /// Six, matching cases 0 to 5. Adding or removing a case means changing this value as well.
        /// </summary>
        public override int Count
        {
            get
            {
                return 6;
            }
        }
    }
}
