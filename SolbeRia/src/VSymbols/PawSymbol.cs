/*
 * Supplies the paw icon of the MiscIcons category as five separate closed outlines, one for each
 * index from 0 to Count − 1. A caller reads Count and then asks Vectors for each index. Each call
 * builds a fresh list of VMove, VCurve and VClose elements from constants, so calls share no state
 * and can come in any order. All positional pairs (the VMove values and the first two arguments of
 * each VCurve) lie between 0 and 100. Case 1 reaches x = 0 and case 4 reaches x = 100.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class PawSymbol : AVSymbol
    {
        /// <summary>
        /// A fixed value: this symbol always reports the MiscIcons category.
        /// </summary>
        public override SymbolCategories Category
        {
            get { return SymbolCategories.MiscIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Paw; }
        }

        /// <summary>
        /// Chooses one outline by Index and returns its elements in the order they were added. A
        /// new list is made on every call, so a caller may change the result without affecting
        /// later calls.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> vs = new List<IVElement>();
            switch (Index)
            {
                // Starts with VMove at (46.9, 24.5), and its last VCurve ends on that same pair
                // before VClose. Cases 1 to 4 follow the same pattern.
                case 0:
                    vs.Add(new VMove(46.9, 24.5));
                    vs.Add(new VCurve(45.7, 31.3, 1.4, 8.6));
                    vs.Add(new VCurve(41.9, 36.9, -0.9, 12.9));
                    vs.Add(new VCurve(35.6, 39.2, -1.1, 19));
                    vs.Add(new VCurve(27.3, 35.8, -3.1, 19.6));
                    vs.Add(new VCurve(21.8, 27.6, 0.3, 11.6));
                    vs.Add(new VCurve(20, 18.6, 3.5, 9.2));
                    vs.Add(new VCurve(21.2, 11.7, 1.4, 8.6));
                    vs.Add(new VCurve(24.9, 6.2, -0.9, 12.9));
                    vs.Add(new VCurve(31.3, 3.8, -1.1, 19));
                    vs.Add(new VCurve(39.6, 7.3, -2.6, 19.7));
                    vs.Add(new VCurve(45.1, 15.4, 0.3, 11.4));
                    vs.Add(new VCurve(46.9, 24.5, 3, 9.3));
                    vs.Add(new VClose());
                    break;

                // Mirrors case 4 left to right: each x here is 100 minus the matching x there at
                // the same y. For example, the start 26.3 pairs with 73.7 at y 53.5, and 0 at y 45
                // pairs with 100.
                case 1:
                    vs.Add(new VMove(26.3, 53.5));
                    vs.Add(new VCurve(23.8, 61.9, 2.7, 15.9));
                    vs.Add(new VCurve(16.6, 65.4, -1.9, 25.8));
                    vs.Add(new VCurve(8.1, 62.1, -3.5, 18.3));
                    vs.Add(new VCurve(2.1, 54.1, 0.1, 11.3));
                    vs.Add(new VCurve(0, 45, 3.8, 10.6));
                    vs.Add(new VCurve(2.5, 36.6, 2.6, 15.8));
                    vs.Add(new VCurve(9.7, 33, -1.8, 25.9));
                    vs.Add(new VCurve(18.2, 36.3, -3.5, 18.3));
                    vs.Add(new VCurve(24.2, 44.4, 0, 11.40));
                    vs.Add(new VCurve(26.3, 53.5, 3.9, 10.6));
                    vs.Add(new VClose());
                    break;

                // Largest outline. It starts and ends at (50, 51.9), passes (50, 90.7), and keeps
                // its x values between 15.4 and 84.6.
                case 2:
                    vs.Add(new VMove(50, 51.9));
                    vs.Add(new VCurve(65.3, 57.8, -9.6, 15.4));
                    vs.Add(new VCurve(79.1, 72, 0.2, 9.3));
                    vs.Add(new VCurve(84.6, 87.3, 10, 14.4));
                    vs.Add(new VCurve(83.6, 91.9, 7.3, 12.7));
                    vs.Add(new VCurve(80.7, 94.6, 0.2, 16.3));
                    vs.Add(new VCurve(76.8, 95.8, 0.9, 6.7));
                    vs.Add(new VCurve(72.2, 96.2, -6.3, 4.1));
                    vs.Add(new VCurve(61, 93.4, -15.7, 8.2));
                    vs.Add(new VCurve(50, 90.7, 17.5, -8));
                    vs.Add(new VCurve(38.4, 93.4, -17.5, -7.5));
                    vs.Add(new VCurve(26.4, 96.1, 14.8, 7.8));
                    vs.Add(new VCurve(15.4, 87.3, 11.1, 48.8));
                    vs.Add(new VCurve(18.8, 75.8, -8.6, 12.1));
                    vs.Add(new VCurve(27.1, 64.2, -0.2, 7));
                    vs.Add(new VCurve(38.4, 55.5, 0.2, 7.3));
                    vs.Add(new VCurve(50, 51.9, 7.8, 12.9));
                    vs.Add(new VClose());
                    break;

                // Mirrors case 0 as 100 − x at the same y, but walks the points in reverse order.
                // It starts from 64.4 (case 0's 35.6 at y 39.2) and reaches 53.1 (case 0's
                // starting 46.9 at y 24.5) on its fourth point.
                case 3:
                    vs.Add(new VMove(64.4, 39.2));
                    vs.Add(new VCurve(58.1, 36.9, 1.1, 19));
                    vs.Add(new VCurve(54.3, 31.3, 0.9, 12.9));
                    vs.Add(new VCurve(53.1, 24.5, -1.4, 8.6));
                    vs.Add(new VCurve(54.9, 15.4, -3, 9.3));
                    vs.Add(new VCurve(60.4, 7.3, -0.3, 11.4));
                    vs.Add(new VCurve(68.7, 3.8, 2.6, 19.7));
                    vs.Add(new VCurve(75.1, 6.2, 1.1, 19));
                    vs.Add(new VCurve(78.8, 11.7, 0.9, 12.9));
                    vs.Add(new VCurve(80, 18.6, -1.4, 8.6));
                    vs.Add(new VCurve(78.2, 27.6, -3.5, 9.2));
                    vs.Add(new VCurve(72.7, 35.8, -0.3, 11.6));
                    vs.Add(new VCurve(64.4, 39.2, 3.1, 19.6));
                    vs.Add(new VClose());
                    break;

                case 4:
                    vs.Add(new VMove(90.3, 33));
                    vs.Add(new VCurve(97.5, 36.6, 1.8, 25.9));
                    vs.Add(new VCurve(100, 45, -2.6, 15.8));
                    vs.Add(new VCurve(97.9, 54.1, -3.8, 10.6));
                    vs.Add(new VCurve(91.9, 62.1, -0.1, 11.3));
                    vs.Add(new VCurve(83.4, 65.4, 3.5, 18.3));
                    vs.Add(new VCurve(76.2, 61.9, 1.9, 25.8));
                    vs.Add(new VCurve(73.7, 53.5, -2.7, 15.9));
                    vs.Add(new VCurve(75.8, 44.4, -3.9, 10.6));
                    vs.Add(new VCurve(81.8, 36.3, 0, 11.40));
                    vs.Add(new VCurve(90.3, 33, 3.5, 18.3));
                    vs.Add(new VClose());
                    break;

                // Any Index without a case, including negatives and values of Count or above,
                // lands here and gets an empty list rather than an exception.
                default:
                    break;
            }

            return vs;
        }

        /// <summary>
        /// Must equal the number of cases in Vectors, 0 to 4 here. If a case is added without
        /// raising this, a caller that loops up to Count never asks for the new shape.
        /// </summary>
        public override int Count
        {
            get { return 5; }
        }
    }
}
