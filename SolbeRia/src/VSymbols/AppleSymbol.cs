/*
 * Supplies the Symbols.Apple outline in the BrandIcons category as two closed paths drawn only
 * with curves, in a box from 0 to 100 on each axis. Vectors returns path 0 or path 1 by index.
 * Count keeps callers to those two indices, and any other index yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SolbeRia.Art.VSymbols
{
    public class AppleSymbol : AVSymbol
    {
        /// <summary>
        /// Gets the category of vector symbol.
        /// Returns SymbolCategories.BrandIcons.
        /// </summary>
        public override SymbolCategories Category
        {
            get { return SymbolCategories.BrandIcons; }
        }


        /// <summary>
        /// Gets the name of the symbol.
        /// Returns Symbols.Apple.
        /// </summary>
        public override Symbols Name
        {
            get { return Symbols.Apple; }
        }


        /// <summary>
        /// Returns the list of vector elements required for rendering the symbol.
        /// </summary>
        /// <param name="Index">Vector element index</param>
        /// <param name="Options">Icon element options</param>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A new list is built on every call, so a caller that changes the result does not
            // affect later calls.
            List<IVElement> l = new List<IVElement>();

            switch (Index)
            {
                // Path 0 begins and ends at (91.9, 73). It spans x from about 8.1 to 91.9 and y
                // from 22.6 to its lowest point at (35.1, 100).
                case 0:
                    l.Add(new VMove(91.9, 73));
                    l.Add(new VCurve(84.5, 88, -3.6, 7.2));
                    l.Add(new VCurve(69, 99.8, 18.5, 24));
                    l.Add(new VCurve(60.6, 97.9, -16.7, 7.6));
                    l.Add(new VCurve(51.5, 96, 8.8, -8.7));
                    l.Add(new VCurve(43, 98, -9.2, -9.5));
                    l.Add(new VCurve(35.1, 100, 13.8, 9.3));
                    l.Add(new VCurve(17, 84.4, -21, 25));
                    l.Add(new VCurve(8.1, 54.2, 5.7, 13));
                    l.Add(new VCurve(14.9, 31.7, 5.9, 16.9));
                    l.Add(new VCurve(32, 23.1, 1.8, 24.4));
                    l.Add(new VCurve(42.6, 24.9, -10.5, 6.7));
                    l.Add(new VCurve(50.9, 26.7, 26.5, -5.1));
                    l.Add(new VCurve(59.5, 24.6, -20.2, -7.1));
                    l.Add(new VCurve(69.9, 22.6, 10.5, 7.8));
                    l.Add(new VCurve(82.7, 26.5, 1.1, 15.6));
                    l.Add(new VCurve(89, 32.5, -6.7, 7));
                    l.Add(new VCurve(82.1, 39.6, 12.8, -6.3));
                    l.Add(new VCurve(78.2, 52, 0.3, -15.6));
                    l.Add(new VCurve(82.4, 65.4, 0.7, -15.7));
                    // This curve returns to the VMove start point (91.9, 73), so the outline meets
                    // itself before VClose.
                    l.Add(new VCurve(91.9, 73, 7.2, -17));
                    l.Add(new VClose());
                    break;
                // Path 1 is a separate small shape confined to x 49.2 to 69.3 and y 0 to 24.3, at
                // the top of the box.
                case 1:
                    l.Add(new VMove(69.3, 2.5));
                    l.Add(new VCurve(67.5, 10.7, -7.1, 9.1));
                    l.Add(new VCurve(61.9, 19, -2.6, 10.2));
                    l.Add(new VCurve(55.4, 23.3, 7.7, 11.5));
                    l.Add(new VCurve(49.2, 24.3, -13.7, 4.6));
                    l.Add(new VCurve(53.9, 8.9, 3.4, 15));
                    l.Add(new VCurve(68.9, 0, -9.3, 18.7));
                    // These four short curves climb from (68.9, 0) in steps of about 0.6 in y to
                    // end back on the start point (69.3, 2.5).
                    l.Add(new VCurve(69.1, 0.7, -22.1, 2.8));
                    l.Add(new VCurve(69.2, 1.3, 22.1, -2.8));
                    l.Add(new VCurve(69.2, 1.9, -10.1, -2));
                    l.Add(new VCurve(69.3, 2.5, 10.1, 2));
                    l.Add(new VClose());
                    break;
            }

            // An Index other than 0 or 1 matches no case and returns the empty list rather than
            // throwing.
            return l;
        }

        /// <summary>
        /// Gets the number of vector elements required for rendering the symbol.
        /// </summary>
        public override int Count
        {
            // Keep this in step with the case labels in Vectors: 2 means indices 0 and 1 produce
            // paths.
            get { return 2; }
        }
    }
}
