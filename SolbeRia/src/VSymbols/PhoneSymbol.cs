/*
 * Supplies the phone icon of the MapIcons category as a single closed outline, so Count is 1 and
 * only index 0 yields elements. Vectors assembles the outline from one VMove, a long run of VCurve
 * steps and a final VClose, building a new list on each call. Every other index returns an empty
 * list. The positional pairs touch all four edges of the 0 to 100 range: x 0 and 100, y 0 and 100.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class PhoneSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            // Constant category shared with PhoneSquareSymbol: MapIcons.
            get { return SymbolCategories.MapIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Phone; }
        }

        /// <summary>
        /// Switches on Index and returns the new list; only case 0 adds anything.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> vs = new List<IVElement>();
            switch (Index)
            {
                // Starts at (100, 79), and the final VCurve returns there. Several points have a
                // partner at (100 − y, 100 − x): (100, 79) pairs with (21, 0), (97.8, 88.8) with
                // (11.2, 2.2), and (75.9, 100) with (0, 24.1).
                case 0:
                    vs.Add(new VMove(100, 79));
                    vs.Add(new VCurve(99.3, 84, -12.5, 5.3));
                    vs.Add(new VCurve(97.8, 88.8, 12.1, 4.5));
                    vs.Add(new VCurve(89.1, 96.4, -19.9, 14.8));
                    vs.Add(new VCurve(75.9, 100, 4, 12.6));
                    vs.Add(new VCurve(72.2, 99.8, 1.2, 3.4));
                    vs.Add(new VCurve(68.1, 98.9, -6.4, 3.4));
                    vs.Add(new VCurve(64.7, 97.8, 16.9, 1.5));
                    vs.Add(new VCurve(60.8, 96.4, -22.2, 0.4));
                    vs.Add(new VCurve(57.3, 95.1, 31.8, -0.6));
                    vs.Add(new VCurve(44.9, 89.2, 3.5, 5.4));
                    vs.Add(new VCurve(26.1, 73.9, -6.3, 5.7));
                    vs.Add(new VCurve(10.8, 55.1, 6.3, 5.7));
                    vs.Add(new VCurve(4.9, 42.7, -3.5, 5.4));
                    vs.Add(new VCurve(3.6, 39.2, -31.8, -0.6));
                    vs.Add(new VCurve(2.2, 35.3, 22.2, 0.4));
                    vs.Add(new VCurve(1.1, 31.9, -16.9, 1.5));
                    vs.Add(new VCurve(0.2, 27.8, 6.4, 3.4));
                    vs.Add(new VCurve(0, 24.1, -1.2, 3.4));
                    vs.Add(new VCurve(3.6, 10.9, -4, 12.6));
                    vs.Add(new VCurve(11.2, 2.2, 19.9, 14.8));
                    vs.Add(new VCurve(16, 0.7, -12.1, 4.5));
                    vs.Add(new VCurve(21, 0, 12.5, 5.3));
                    vs.Add(new VCurve(22.5, 0.2, 15.3, 9.3));
                    vs.Add(new VCurve(26.3, 5.6, -33.6, 12.2));
                    vs.Add(new VCurve(28.4, 9.4, -14.5, 0.6));
                    vs.Add(new VCurve(30.9, 14, 4.9, -0.4));
                    vs.Add(new VCurve(33.1, 17.8, 2.9, -0.7));
                    vs.Add(new VCurve(34.3, 19.5, -33.6, 0.5));
                    vs.Add(new VCurve(35.9, 22.1, 11.4, 3.7));
                    vs.Add(new VCurve(36.4, 24.1, 3.7, 11.4));
                    vs.Add(new VCurve(34.3, 27.6, -19.8, 17.2));
                    vs.Add(new VCurve(29.9, 31.5, -0.3, 4.3));
                    vs.Add(new VCurve(25.5, 35.3, 1.1, -3.4));
                    vs.Add(new VCurve(23.5, 38.6, 21.7, -17.5));
                    vs.Add(new VCurve(23.9, 40.2, -11.9, -8.5));
                    vs.Add(new VCurve(24.5, 41.6, 14.8, -2.5));
                    vs.Add(new VCurve(25.5, 43.3, -21.9, -1.8));
                    vs.Add(new VCurve(26.3, 44.7, 40, 0.8));
                    // (38.6, 61.4) lies on that mirror line and maps onto itself.
                    vs.Add(new VCurve(38.6, 61.4, 3.1, -7));
                    vs.Add(new VCurve(55.3, 73.7, -3.1, -7));
                    vs.Add(new VCurve(56.7, 74.5, -40, 0.8));
                    vs.Add(new VCurve(58.4, 75.5, 21.9, -1.8));
                    vs.Add(new VCurve(59.8, 76.1, -14.8, -2.5));
                    vs.Add(new VCurve(61.4, 76.5, 11.9, -8.5));
                    vs.Add(new VCurve(64.7, 74.5, -21.7, -17.5));
                    vs.Add(new VCurve(68.5, 70.1, -1.1, -3.4));
                    vs.Add(new VCurve(72.4, 65.7, 0.3, 4.3));
                    vs.Add(new VCurve(75.9, 63.6, 19.8, 17.2));
                    vs.Add(new VCurve(77.9, 64.1, -3.7, 11.4));
                    vs.Add(new VCurve(80.5, 65.7, -11.4, 3.7));
                    vs.Add(new VCurve(82.2, 66.9, 33.6, 0.5));
                    vs.Add(new VCurve(86, 69.1, -2.9, -0.7));
                    vs.Add(new VCurve(90.6, 71.6, -4.9, -0.4));
                    vs.Add(new VCurve(94.4, 73.7, 14.5, 0.6));
                    vs.Add(new VCurve(99.8, 77.5, 33.6, 12.2));
                    vs.Add(new VCurve(100, 79, -15.3, 9.3));
                    vs.Add(new VClose());
                    break;

                // Any Index other than 0, negatives included, gets back the empty vs.
                default:
                    break;
            }
            return vs;
        }

        /// <summary>
        /// Stays 1 while Vectors has only case 0.
        /// </summary>
        public override int Count
        {
            get { return 1; }
        }
    }
}
