/*
 * Supplies the Paypal brand icon in the BrandIcons category as three closed outlines chosen by
 * index. Each Vectors call builds a new list from constants, mixing VLine steps for straight runs
 * with VCurve steps, and ends every outline with VClose. Count reports 3, so callers walk indexes
 * 0 to 2. Coordinates stay within 0 to 100: case 2 reaches x 0.7 and y 0, and case 1 reaches x
 * 99.3 and y 100.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class PaypalSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            // Constant category, so this symbol is always grouped with the BrandIcons entries.
            get { return SymbolCategories.BrandIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Paypal; }
        }

        /// <summary>
        /// Switches on Index and returns that outline's elements in order. Indexes without a case
        /// return an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> vs = new List<IVElement>();
            switch (Index)
            {
                // Smallest outline. Its points stay within x 35 to 63 and y 17.2 to 42.5, inside
                // the area case 2 spans, and it starts and ends at (63, 26.8).
                case 0:
                    vs.Add(new VMove(63, 26.8));
                    vs.Add(new VCurve(48.7, 17.2, -19, -46.3));
                    vs.Add(new VLine(44.5, 17.2));
                    vs.Add(new VCurve(41, 18.5, -2.4, -17.2));
                    vs.Add(new VCurve(38.9, 21.7, 2.6, -17.8));
                    vs.Add(new VLine(35.1, 38.3));
                    vs.Add(new VCurve(35, 39.2, -17.7, -8.5));
                    vs.Add(new VCurve(36, 41.6, 1.3, -22.1));
                    vs.Add(new VCurve(38.5, 42.5, -1.2, -19.4));
                    vs.Add(new VLine(41.6, 42.5));
                    vs.Add(new VCurve(49.4, 41.8, 3.2, -5.4));
                    vs.Add(new VCurve(56.1, 39.3, 0.4, -6.8));
                    vs.Add(new VCurve(61.1, 34.4, -0.7, -14.6));
                    vs.Add(new VCurve(63, 26.8, -4.5, -13.1));
                    vs.Add(new VClose());
                    break;

                // Tracks much of case 2's outline shifted by 11 in x and about 11.1 in y. Its
                // start (99.3, 35.9) sits that far from case 2's start (88.3, 24.8), and its
                // corner (16.2, 100) sits the same distance from case 2's (5.2, 88.9).
                case 1:
                    vs.Add(new VMove(99.3, 35.9));
                    vs.Add(new VCurve(86.1, 61.7, -1, 25.2));
                    vs.Add(new VCurve(49.3, 71.3, -10.1, 15.8));
                    vs.Add(new VLine(45.6, 71.3));
                    vs.Add(new VCurve(42.1, 72.6, -2.1, -17.4));
                    vs.Add(new VCurve(40, 75.8, 2.3, -17.5));
                    vs.Add(new VLine(35.6, 94.8));
                    vs.Add(new VCurve(33.2, 98.5, -3.2, 17.8));
                    vs.Add(new VCurve(29, 100, 3.1, 17.2));
                    vs.Add(new VLine(16.2, 100));
                    vs.Add(new VCurve(13, 98.8, 1.2, 19.3));
                    vs.Add(new VCurve(11.7, 95.7, -1.2, 22.1));
                    vs.Add(new VCurve(12.5, 91.8, -35.2, 3));
                    vs.Add(new VLine(21.6, 91.8));
                    vs.Add(new VCurve(25.4, 90.4, -3.2, -17.2));
                    vs.Add(new VCurve(27.7, 87, 3.2, -17.3));
                    vs.Add(new VLine(32.1, 68));
                    vs.Add(new VCurve(34.3, 64.6, -3.1, 16.8));
                    vs.Add(new VCurve(38.2, 63.2, 3.1, 17.7));
                    vs.Add(new VLine(41.8, 63.2));
                    vs.Add(new VCurve(78.3, 53.5, 10.1, -15.8));
                    vs.Add(new VCurve(91.3, 28.2, 1, -25.2));
                    vs.Add(new VCurve(88.3, 15.8, 8.8, -14.5));
                    vs.Add(new VCurve(99.3, 35.9, -5.9, 30.5));
                    vs.Add(new VClose());
                    break;

                // Outer outline, starting and ending at (88.3, 24.8). It runs along y 0 from x
                // 25.5 to 52.2, and its largest values are x 88.3 and y 88.9, which leaves the
                // room that case 1's shifted copy fills.
                case 2:
                    vs.Add(new VMove(88.3, 24.8));
                    vs.Add(new VCurve(75, 50.5, -1.3, 25.1));
                    vs.Add(new VCurve(38.2, 60.2, -10.2, 15.8));
                    vs.Add(new VLine(34.6, 60.2));
                    vs.Add(new VCurve(31, 61.5, -2.7, -17.5));
                    vs.Add(new VCurve(29, 64.7, 2.9, -17.5));
                    vs.Add(new VLine(24.6, 83.7));
                    vs.Add(new VCurve(22.2, 87.3, -2.9, 17.6));
                    vs.Add(new VCurve(18, 88.9, 2.8, 17.4));
                    vs.Add(new VLine(5.2, 88.9));
                    vs.Add(new VCurve(2, 87.7, 1.9, 19.3));
                    vs.Add(new VCurve(0.7, 84.6, -2.9, 22.1));
                    vs.Add(new VCurve(0.8, 83.4, -10.4, 4));
                    vs.Add(new VLine(18.9, 5.2));
                    vs.Add(new VCurve(21.3, 1.5, -3.2, 17.8));
                    vs.Add(new VCurve(25.5, 0, 3.1, 17.2));
                    vs.Add(new VLine(52.2, 0));
                    vs.Add(new VCurve(59.7, 0.2, 4.3, 1.7));
                    vs.Add(new VCurve(66.9, 1.1, -3, 2.5));
                    vs.Add(new VCurve(73.7, 2.9, 4.7, 4.8));
                    vs.Add(new VCurve(79.5, 6, -1.2, 5.8));
                    vs.Add(new VCurve(84.2, 10.4, 1.7, 8.7));
                    vs.Add(new VCurve(87.2, 16.6, -4.9, 8.4));
                    vs.Add(new VCurve(88.3, 24.8, -4.1, 7.4));
                    vs.Add(new VClose());
                    break;

                // Any other Index returns the list still empty.
                default:
                    break;
            }

            return vs;
        }

        /// <summary>
        /// Kept equal to the three cases in Vectors; change both together.
        /// </summary>
        public override int Count
        {
            get { return 3; }
        }
    }
}
