/*
 * Supplies the vector outline of a cart with a plus sign as four separate closed subpaths, one for
 * each Index from 0 to 3. Count tells callers how many indices to request, and Vectors builds the
 * subpath for one index from scratch on every call. Each subpath starts with a VMove, continues
 * with VLine and VCurve steps, and ends with a VClose. All x values lie between 0 and 100 and all
 * y values between 7.7 and 92.3.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Count and the switch in Vectors must change together. Count reports 4, and the switch
    /// handles exactly 0 to 3, so adding or removing a subpath means editing both.
    /// </summary>
    public class CartPlusSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.PaymentIcons;
        public override Symbols Name => Symbols.CartPlus;

        /// <summary>
        /// A new list is built on each call, so changing the returned list does not affect later
        /// calls. An Index outside 0 to 3 matches no case, and because there is no default branch,
        /// an empty list is returned.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> vv = new List<IVElement>();
            switch (Index)
            {
                // This subpath is a plus outline centred on (57.7, 34.6). Each arm is 7.7 wide
                // (61.5 - 53.8), and the shape spans x 42.3 to 73.1 and y 19.2 to 50. Each rounded
                // arm end is made of two VCurve steps whose trailing arguments alternate between
                // (-1, -20.7) and (1, -20.7).
                case 0:
                    vv.Add(new VMove(73.1, 34.6));
                    vv.Add(new VCurve(71.9, 31.9, -1, -20.7));
                    vv.Add(new VCurve(69.2, 30.8, 1, -20.7));
                    vv.Add(new VLine(61.5, 30.8));
                    vv.Add(new VLine(61.5, 23.1));
                    vv.Add(new VCurve(60.4, 20.4, -1, -20.7));
                    vv.Add(new VCurve(57.7, 19.2, 1, -20.7));
                    vv.Add(new VCurve(55, 20.4, -1, -20.7));
                    vv.Add(new VCurve(53.8, 23.1, 1, -20.7));
                    vv.Add(new VLine(53.8, 30.8));
                    vv.Add(new VLine(46.2, 30.8));
                    vv.Add(new VCurve(43.4, 31.9, -1, -20.7));
                    vv.Add(new VCurve(42.3, 34.6, 1, -20.7));
                    vv.Add(new VCurve(43.4, 37.3, -1, -20.7));
                    vv.Add(new VCurve(46.2, 38.5, 1, -20.7));
                    vv.Add(new VLine(53.8, 38.5));
                    vv.Add(new VLine(53.8, 46.2));
                    vv.Add(new VCurve(55, 48.9, -1, -20.7));
                    vv.Add(new VCurve(57.7, 50, 1, -20.7));
                    vv.Add(new VCurve(60.4, 48.9, -1, -20.7));
                    vv.Add(new VCurve(61.5, 46.2, 1, -20.7));
                    vv.Add(new VLine(61.5, 38.5));
                    vv.Add(new VLine(69.2, 38.5));
                    vv.Add(new VCurve(71.9, 37.3, -1, -20.7));
                    vv.Add(new VCurve(73.1, 34.6, 1, -20.7));
                    vv.Add(new VClose());
                    break;
                // This is a round closed shape of eight curves around (30.8, 84.6). Its extreme
                // points sit 7.7 from the centre on each axis, for example 38.5 - 30.8 = 7.7.
                case 1:
                    vv.Add(new VMove(38.5, 84.6));
                    vv.Add(new VCurve(36.2, 90.1, 0, 20.7));
                    vv.Add(new VCurve(30.8, 92.3, 0, 20.7));
                    vv.Add(new VCurve(25.3, 90.1, 0, 20.7));
                    vv.Add(new VCurve(23.1, 84.6, 0, 20.7));
                    vv.Add(new VCurve(25.3, 79.2, 0, 20.7));
                    vv.Add(new VCurve(30.8, 76.9, 0, 20.7));
                    vv.Add(new VCurve(36.2, 79.2, 0, 20.7));
                    vv.Add(new VCurve(38.5, 84.6, 0, 20.7));
                    vv.Add(new VClose());
                    break;
                // This is the same round shape as case 1, moved 53.8 to the right (84.6 - 30.8)
                // with y unchanged. The curve arguments are identical, so the two shapes stay the
                // same size.
                case 2:
                    vv.Add(new VMove(92.3, 84.6));
                    vv.Add(new VCurve(90.1, 90.1, 0, 20.7));
                    vv.Add(new VCurve(84.6, 92.3, 0, 20.7));
                    vv.Add(new VCurve(79.2, 90.1, 0, 20.7));
                    vv.Add(new VCurve(76.9, 84.6, 0, 20.7));
                    vv.Add(new VCurve(79.2, 79.2, 0, 20.7));
                    vv.Add(new VCurve(84.6, 76.9, 0, 20.7));
                    vv.Add(new VCurve(90.1, 79.2, 0, 20.7));
                    vv.Add(new VCurve(92.3, 84.6, 0, 20.7));
                    vv.Add(new VClose());
                    break;
                // This is the largest outline, spanning the full x range from 0 to 100 and y from
                // 7.7 to 76.9. Unlike case 0, its rounded ends use a positive fourth argument,
                // (±1, 20.7).
                case 3:
                    vv.Add(new VMove(100, 19.2));
                    vv.Add(new VLine(100, 50));
                    vv.Add(new VCurve(99, 52.6, -0.5, 18.6));
                    vv.Add(new VCurve(96.6, 53.8, -0.8, 19.3));
                    vv.Add(new VLine(33.8, 61.2));
                    vv.Add(new VCurve(34.1, 62.5, -17.9, -2.1));
                    vv.Add(new VCurve(34.5, 64.1, 4.9, 0.8));
                    vv.Add(new VCurve(34.6, 65.4, 5.1, 5.1));
                    vv.Add(new VCurve(33.2, 69.2, -28.1, 8.2));
                    vv.Add(new VLine(88.5, 69.2));
                    vv.Add(new VCurve(91.2, 70.4, -1, 20.7));
                    vv.Add(new VCurve(92.3, 73.1, 1, 20.7));
                    vv.Add(new VCurve(91.2, 75.8, -1, 20.7));
                    vv.Add(new VCurve(88.5, 76.9, 1, 20.7));
                    vv.Add(new VLine(26.9, 76.9));
                    vv.Add(new VCurve(24.2, 75.8, -1, 20.7));
                    vv.Add(new VCurve(23.1, 73.1, 1, 20.7));
                    vv.Add(new VCurve(23.7, 70.7, -17.1, 9.2));
                    vv.Add(new VCurve(25.5, 67.1, -8.2, 2.2));
                    vv.Add(new VCurve(26.7, 64.8, 39.6, -0.3));
                    // The path runs from the low bar at y 64.8 up to y 15.4, then left to x 3.8,
                    // where a rounded end turns it back at y 7.7.
                    vv.Add(new VLine(16.1, 15.4));
                    vv.Add(new VLine(3.8, 15.4));
                    vv.Add(new VCurve(1.1, 14.2, -1, 20.7));
                    vv.Add(new VCurve(0, 11.5, 1, 20.7));
                    vv.Add(new VCurve(1.1, 8.8, -1, 20.7));
                    vv.Add(new VCurve(3.8, 7.7, 1, 20.7));
                    vv.Add(new VLine(19.2, 7.7));
                    vv.Add(new VCurve(20.9, 8.1, 3.4, 12.2));
                    vv.Add(new VCurve(22.1, 9, 4.8, 10));
                    vv.Add(new VCurve(22.9, 10.5, -8.7, 8.7));
                    vv.Add(new VCurve(23.4, 12.1, 9.6, 3.9));
                    vv.Add(new VCurve(23.7, 13.9, -12.7, -0.2));
                    vv.Add(new VCurve(24, 15.4, 22.7, 0.9));
                    // The top edge runs along y 15.4 to x 96.2, and the final curves return to the
                    // starting point (100, 19.2) before the close.
                    vv.Add(new VLine(96.2, 15.4));
                    vv.Add(new VCurve(98.9, 16.5, -1, 20.7));
                    vv.Add(new VCurve(100, 19.2, 1, 20.7));
                    vv.Add(new VClose());
                    break;

            }

            return vv;
        }

        /// <summary>
        /// This must equal the number of cases in Vectors. Callers that loop from 0 to Count - 1
        /// would otherwise miss subpaths or receive empty lists.
        /// </summary>
        public override int Count => 4;

    }
}
