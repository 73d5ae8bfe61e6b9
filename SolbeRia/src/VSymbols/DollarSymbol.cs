/*
 * Supplies a currency symbol as one closed outline. The curved body and both stems belong to that
 * single contour, so Count is 1. Both stems occupy the same column, x 45.2 to 56.3. One stem
 * reaches the top edge at y 0 and the other the bottom edge at y 100.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class DollarSymbol : AVSymbol
    {
        #region IVSymbol Members

        public override SymbolCategories Category
        {
            get { return SymbolCategories.CurrencyIcons; }
        }


        public override Symbols Name
        {
            get { return Symbols.Dollar; }
        }


        /// <summary>
        /// Builds the outline only when Index is 0; any other index gets an empty list. Options is
        /// not used.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> list = new List<IVElement>();

            #region Code

            if (Index == 0)
            {
                // Starts at the rightmost point of the lower bowl, (76.3,66.1), and curves down
                // and left to the right side of the bottom stem at (56.3,88.4).
                list.Add(new VMove(76.3, 66.1));
                list.Add(new VCurve(70.7, 80.8, 0.8, 19.2));
                list.Add(new VCurve(56.3, 88.4, -2.3, 17.5));
                // Draws the bottom stem, from y 88.4 to the bottom edge. Instead of sharp corners,
                // each bottom corner is two short curves, e.g. (56.3,98.2) through (55.8,99.5) to
                // (54.5,100).
                list.Add(new VLine(56.3, 98.2));
                list.Add(new VCurve(55.8, 99.5, 2.8, 20.7));
                list.Add(new VCurve(54.5, 100, -2.8, 20.7));
                list.Add(new VLine(47, 100));
                list.Add(new VCurve(45.7, 99.5, -1, 20.7));
                list.Add(new VCurve(45.2, 98.2, 1, 20.7));
                list.Add(new VLine(45.2, 88.4));
                // Curves from the stem's left side out to the lower-left tip at (24.6,76.2).
                list.Add(new VCurve(38.1, 86.7, 0.5, 5.2));
                list.Add(new VCurve(32.4, 84.2, 8.8, 4.1));
                list.Add(new VCurve(28.3, 81.6, 1.9, 3.3));
                list.Add(new VCurve(25.7, 79.5, 21.1, 2.5));
                list.Add(new VCurve(24.7, 78.5, 19, 2.4));
                list.Add(new VCurve(24.6, 76.2, 3.1, 38.9));
                // Draws one straight segment from the tip to (30.3,68.6), where the inner edge
                // begins. It pairs with the straight segment near the upper-right tip.
                list.Add(new VLine(30.3, 68.6));
                list.Add(new VCurve(31.6, 68, -8.2, 21.7));
                list.Add(new VCurve(33, 68.5, 2.1, 27.9));
                list.Add(new VLine(33.1, 68.6));
                // Draws the inner edge of the lower bowl, through (50.8,76) and (62.1,66.8). It
                // then sweeps diagonally up and left across the middle to (25.5,32.8), the
                // leftmost point of the upper bowl.
                list.Add(new VCurve(46.6, 75.6, 3.3, -13.3));
                list.Add(new VCurve(50.8, 76, 0.6, -5.3));
                list.Add(new VCurve(58.7, 73.6, 2.1, -15.7));
                list.Add(new VCurve(62.1, 66.8, -1.6, -26));
                list.Add(new VCurve(61.3, 63.8, -1.1, -13.8));
                list.Add(new VCurve(59.4, 61.5, 3.8, -7.2));
                list.Add(new VCurve(56.2, 59.4, -14.4, -6.2));
                list.Add(new VCurve(52.5, 57.6, 11.3, -1.4));
                list.Add(new VCurve(48, 55.8, -17.1, -1));
                list.Add(new VCurve(44.6, 54.4, 13.5, -0.2));
                list.Add(new VCurve(41.2, 52.9, -13.8, 1));
                list.Add(new VCurve(37.7, 51.2, 11.2, 2.4));
                list.Add(new VCurve(34.5, 49.2, -9.4, 1.6));
                list.Add(new VCurve(31.5, 46.8, 7.8, 4.8));
                list.Add(new VCurve(29.1, 44.1, -5.8, 2.6));
                list.Add(new VCurve(27.1, 40.9, 3.4, 7));
                list.Add(new VCurve(25.9, 37.2, -4.3, 4.4));
                list.Add(new VCurve(25.5, 32.8, -1.9, 5.7));
                // Curves up to the left side of the top stem at (45.2,11.8).
                list.Add(new VCurve(30.9, 19.3, -1, 19.8));
                list.Add(new VCurve(45.2, 11.8, -3.1, 16.1));
                // Draws the top stem, from y 11.8 to the top edge at y 0 and back down to y 11.6
                // on its right side. Its corners are rounded the same way as the bottom stem's.
                list.Add(new VLine(45.2, 1.8));
                list.Add(new VCurve(45.7, 0.5, -1, 20.7));
                list.Add(new VCurve(47, 0, 1, 20.7));
                list.Add(new VLine(54.5, 0));
                list.Add(new VCurve(55.8, 0.5, 2.8, 20.7));
                list.Add(new VCurve(56.3, 1.8, -2.8, 20.7));
                list.Add(new VLine(56.3, 11.6));
                // Curves right and down to the upper-right tip at (74.1,21.4).
                list.Add(new VCurve(62.4, 12.9, 0.5, 5.1));
                list.Add(new VCurve(67.3, 14.8, 10.1, 3.6));
                list.Add(new VCurve(70.8, 16.9, 0.5, 3.8));
                list.Add(new VCurve(73, 18.5, 25.3, 2.2));
                list.Add(new VCurve(73.9, 19.3, 8.7, 1.4));
                list.Add(new VCurve(74.1, 21.4, 2.3, 37.8));
                // Draws the straight segment from the upper-right tip to (69.6,29.5). It is the
                // counterpart of the segment near the lower-left tip.
                list.Add(new VLine(69.6, 29.5));
                // Draws the inner edge of the upper bowl, through (51.6,24) and (39.6,32.6). It
                // then sweeps down and right across the middle, back to the start (76.3,66.1),
                // before VClose.
                list.Add(new VCurve(68.3, 30.4, 4, 27.6));
                list.Add(new VCurve(66.8, 30, -4.1, 23));
                list.Add(new VCurve(66, 29.4, -27.6, -2.1));
                list.Add(new VCurve(63.8, 27.9, -19.1, -2.1));
                list.Add(new VCurve(60.6, 26.1, -1.2, -3.2));
                list.Add(new VCurve(56.4, 24.6, -6.9, -4.4));
                list.Add(new VCurve(51.6, 24, 1.8, -6.5));
                list.Add(new VCurve(43, 26.4, 6.9, -15.8));
                list.Add(new VCurve(39.6, 32.6, 2.6, -25.6));
                list.Add(new VCurve(40.1, 35.3, 2.5, -9.3));
                list.Add(new VCurve(41.8, 37.6, -5.1, -11.4));
                list.Add(new VCurve(44, 39.4, 5.6, -2.9));
                list.Add(new VCurve(47.1, 41.2, -14.5, -4.5));
                list.Add(new VCurve(50.5, 42.7, 12.5, -1.1));
                list.Add(new VCurve(54.4, 44.2, -16.9, -0.6));
                list.Add(new VCurve(58.9, 46, 15.2, 0.7));
                list.Add(new VCurve(63.1, 47.9, -13.9, 1.5));
                list.Add(new VCurve(67.4, 50.3, 11.6, 3.5));
                list.Add(new VCurve(70.8, 53.1, -8.1, 3.1));
                list.Add(new VCurve(73.8, 56.6, 5.5, 8));
                list.Add(new VCurve(75.5, 60.9, -5.2, 5.7));
                list.Add(new VCurve(76.3, 66.1, -2.2, 7.2));
                list.Add(new VClose());
            }
            
            #endregion

            return list;
        }


        public override int Count
        {
            get { return 1; }
        }

        #endregion
    }
}
