/*
 * Holds the drawing data for one brand symbol as two closed shapes on a 0–100 grid. Vectors
 * returns one shape at a time for Index 0 or 1, Count reports two, and Category and Name return
 * constants.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Represents a getpocket icon.
    /// </summary>
    public class GetPocketSymbol : AVSymbol
    {

        /// <summary>
        /// gets the category.
        /// </summary>
        public override SymbolCategories Category
        {
            get
            {
                // Returns a constant, the same category as the other symbols here.
                return SymbolCategories.BrandIcons;
            }
        }

        /// <summary>
        /// Gets the symbol's name.
        /// </summary>
        public override Symbols Name
        {
            get
            {
                return Symbols.GetPocket;
            }
        }

        /// <summary>
        /// gets the vector for the specified iconelement icon.
        /// </summary>
        /// <param name="Index">the icon's index</param>
        /// <param name="Options">the paint style to use.</param>
        /// <returns>A paintable vector.</returns>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A new list on each call. It stays empty for any Index other than 0 or 1.
            List<IVElement> elem = new List<IVElement>();
            switch (Index)
            {
                // Outer outline with a straight top edge along y 5.3 from x 9.1 to 91 and rounded
                // top corners. The straight sides run at x 0 and x 100 from y 14.4 to 44.6, and
                // the curved bottom reaches its lowest point at (50.1, 94.7).
                case 0:
                    elem.Add(new VMove(91, 5.3));
                    elem.Add(new VCurve(97.4, 8, 0.5, 20.9));
                    elem.Add(new VCurve(100, 14.4, -0.5, 20.5));
                    elem.Add(new VLine(100, 44.6));
                    elem.Add(new VCurve(96, 64.1, 0.3, 10.2));
                    elem.Add(new VCurve(85.4, 80.1, 1.8, 9.6));
                    elem.Add(new VCurve(69.5, 90.7, -1.7, 9.8));
                    elem.Add(new VCurve(50.1, 94.7, -0.3, 10.1));
                    elem.Add(new VCurve(30.6, 90.7, 0.4, 10.1));
                    elem.Add(new VCurve(14.6, 80.1, 1.6, 9.7));
                    elem.Add(new VCurve(4, 64.1, -1.7, 9.7));
                    elem.Add(new VCurve(0, 44.6, -0.3, 10.2));
                    elem.Add(new VLine(0, 14.4));
                    elem.Add(new VCurve(2.7, 8, -0.5, 20.7));
                    elem.Add(new VCurve(9.1, 5.3, 0.5, 20.7));
                    // The final VLine returns along the top edge to the starting point before the
                    // VClose.
                    elem.Add(new VLine(91, 5.3));
                    elem.Add(new VClose());
                    break;
                // Inner mark that starts and ends at (50.1, 67.2). Its two rounded arms rise to y
                // 30.9 near x 26.6 and x 73.6.
                case 1:
                    elem.Add(new VMove(50.1, 67.2));
                    elem.Add(new VCurve(54.8, 65.3, -0.7, -19.9));
                    elem.Add(new VLine(78.3, 42.7));
                    elem.Add(new VCurve(80.5, 37.8, 0.5, -21.5));
                    elem.Add(new VCurve(78.5, 32.9, 0.1, -20.7));
                    elem.Add(new VCurve(73.6, 30.9, -0.1, -20.7));
                    elem.Add(new VCurve(68.8, 32.8, -0.7, -19.9));
                    // The notch: straight edges run from the right arm down to (50.1, 50.9) and
                    // back up to the left arm.
                    elem.Add(new VLine(50.1, 50.9));
                    elem.Add(new VLine(31.3, 32.8));
                    elem.Add(new VCurve(26.6, 30.9, 1.3, -19.8));
                    elem.Add(new VCurve(21.7, 32.9, 0.1, -20.7));
                    elem.Add(new VCurve(19.7, 37.8, -0.1, -20.7));
                    elem.Add(new VCurve(21.8, 42.7, 0.9, -21.5));
                    elem.Add(new VLine(45.3, 65.3));
                    elem.Add(new VCurve(50.1, 67.2, -0.8, -20.7));
                    elem.Add(new VClose());
                    break;
            }
            return elem;
        }

        public override int Count
        {
            get
            {
                // Two case labels, so the valid indices are 0 and 1.
                return 2;
            }
        }
    }
}
