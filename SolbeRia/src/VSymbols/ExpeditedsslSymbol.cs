/*
 * Supplies the drawing data for one brand symbol as seven separate closed shapes on a 0–100
 * coordinate grid. Category and Name return fixed values, Count reports how many shapes exist, and
 * Vectors builds the element list for the one shape chosen by Index. Each shape is a VMove, then
 * VCurve and VLine elements, then a VClose. A caller gets the whole symbol by calling Vectors for
 * every Index from 0 to Count − 1, and because no state is kept between calls, those calls can
 * come in any order.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Represents a expeditedssl icon.
    /// </summary>
    public class ExpeditedsslSymbol : AVSymbol
    {

        /// <summary>
        /// gets the category.
        /// </summary>
        public override SymbolCategories Category
        {
            get
            {
                // Returns a constant, the same BrandIcons value returned by every symbol class in
                // this set.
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
                // Returns a constant, so every instance reports the same name.
                return Symbols.Expeditedssl;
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
            // A fresh list is built on every call, so a caller can change the returned list
            // without affecting later calls. An Index with no matching case falls through the
            // switch and gets this list back empty.
            List<IVElement> elem = new List<IVElement>();
            switch (Index)
            {
                // Outer ring of 16 curves that starts and ends at (50, 3.6). It touches 3.6 and
                // 96.4 on each axis, which is 46.4 units from the centre (50, 50), and its points
                // run top, left, bottom, right.
                case 0:
                    elem.Add(new VMove(50, 3.6));
                    elem.Add(new VCurve(32, 7.3, 0.2, -10.3));
                    elem.Add(new VCurve(17.2, 17.2, 1.6, -9.6));
                    elem.Add(new VCurve(7.3, 32, -1.6, -9.6));
                    elem.Add(new VCurve(3.6, 50, -0.2, -10.3));
                    elem.Add(new VCurve(7.3, 68, 0.2, -10.3));
                    elem.Add(new VCurve(17.2, 82.8, 1.6, -9.6));
                    elem.Add(new VCurve(32, 92.7, -1.6, -9.6));
                    elem.Add(new VCurve(50, 96.4, -0.2, -10.3));
                    elem.Add(new VCurve(68, 92.7, 0.2, -10.3));
                    elem.Add(new VCurve(82.8, 82.8, 1.6, -9.6));
                    elem.Add(new VCurve(92.7, 68, -1.6, -9.6));
                    elem.Add(new VCurve(96.4, 50, -0.2, -10.3));
                    elem.Add(new VCurve(92.7, 32, 0.2, -10.3));
                    elem.Add(new VCurve(82.8, 17.2, 1.6, -9.6));
                    elem.Add(new VCurve(68, 7.3, -1.6, -9.6));
                    elem.Add(new VCurve(50, 3.6, -0.2, -10.3));
                    elem.Add(new VClose());
                    break;
                // The same ring shape with a reach of 50, so its axis points sit at 0 and 100 and
                // it extends 3.6 units beyond case 0 on every side. Its points run top, right,
                // bottom, left, the opposite way round from case 0.
                case 1:
                    elem.Add(new VMove(50, 0));
                    elem.Add(new VCurve(69.4, 4, 0.2, 10.2));
                    elem.Add(new VCurve(85.4, 14.6, 1.6, 9.6));
                    elem.Add(new VCurve(96, 30.6, -1.6, 9.6));
                    elem.Add(new VCurve(100, 50, -0.2, 10.2));
                    elem.Add(new VCurve(96, 69.4, 0.2, 10.2));
                    elem.Add(new VCurve(85.4, 85.4, 1.6, 9.6));
                    elem.Add(new VCurve(69.4, 96, -1.6, 9.6));
                    elem.Add(new VCurve(50, 100, -0.2, 10.2));
                    elem.Add(new VCurve(30.6, 96, 0.2, 10.2));
                    elem.Add(new VCurve(14.6, 85.4, 1.6, 9.6));
                    elem.Add(new VCurve(4, 69.4, -1.6, 9.6));
                    elem.Add(new VCurve(0, 50, -0.2, 10.2));
                    elem.Add(new VCurve(4, 30.6, 0.2, 10.2));
                    elem.Add(new VCurve(14.6, 14.6, 1.6, 9.6));
                    elem.Add(new VCurve(30.6, 4, -1.6, 9.6));
                    elem.Add(new VCurve(50, 0, -0.2, 10.2));
                    elem.Add(new VClose());
                    break;
                // Small rounded bar covering x 25 to 28.6 and y 46.4 to 75. Four short VLine edges
                // are joined by corner curves, and the final VLine returns exactly to the starting
                // point (27.7, 46.4).
                case 2:
                    elem.Add(new VMove(27.7, 46.4));
                    elem.Add(new VCurve(28.6, 47.3, 0, 50));
                    elem.Add(new VLine(28.6, 74.1));
                    elem.Add(new VCurve(27.7, 75, 0, 50));
                    elem.Add(new VLine(25.9, 75));
                    elem.Add(new VCurve(25, 74.1, 0, 50));
                    elem.Add(new VLine(25, 47.3));
                    elem.Add(new VCurve(25.9, 46.4, 0, 50));
                    elem.Add(new VLine(27.7, 46.4));
                    elem.Add(new VClose());
                    break;
                // Closed shape that starts and ends at (50, 50) and widens to x 42.9–57.1 near y
                // 57. It then narrows to a straight-sided stem at x 46.4–53.6 that reaches down to
                // y 71.4. Every left-hand point mirrors a right-hand one about x = 50, for example
                // 55.1 and 44.9 at y 52.1.
                case 3:
                    elem.Add(new VMove(50, 50));
                    elem.Add(new VCurve(55.1, 52.1, 0, 20.7));
                    elem.Add(new VCurve(57.1, 57.1, 0, 20.7));
                    elem.Add(new VCurve(56.2, 60.7, 0.9, 13.9));
                    elem.Add(new VCurve(53.6, 63.3, 0.2, 12.7));
                    elem.Add(new VLine(53.6, 69.6));
                    elem.Add(new VCurve(53.1, 70.9, 2.8, 20.7));
                    elem.Add(new VCurve(51.8, 71.4, -2.8, 20.7));
                    elem.Add(new VLine(48.2, 71.4));
                    elem.Add(new VCurve(46.9, 70.9, 2.8, 20.7));
                    elem.Add(new VCurve(46.4, 69.6, -2.8, 20.7));
                    elem.Add(new VLine(46.4, 63.3));
                    elem.Add(new VCurve(43.8, 60.7, -0.2, 12.7));
                    elem.Add(new VCurve(42.9, 57.1, -0.9, 13.9));
                    elem.Add(new VCurve(44.9, 52.1, 0, 20.7));
                    elem.Add(new VCurve(50, 50, 0, 20.7));
                    elem.Add(new VClose());
                    break;
                // Ring with axis points at 7.1 and 92.9, which is 42.9 units from the centre. It
                // is built from 12 curves rather than the 16 used in cases 0 and 1.
                case 4:
                    elem.Add(new VMove(50, 7.1));
                    elem.Add(new VCurve(71.5, 12.9, 0.6, 13.5));
                    elem.Add(new VCurve(87.1, 28.5, 0, 13.1));
                    elem.Add(new VCurve(92.9, 50, -0.6, 13.5));
                    elem.Add(new VCurve(87.1, 71.5, 0.6, 13.5));
                    elem.Add(new VCurve(71.5, 87.1, 0, 13.1));
                    elem.Add(new VCurve(50, 92.9, -0.6, 13.5));
                    elem.Add(new VCurve(28.5, 87.1, 0.6, 13.5));
                    elem.Add(new VCurve(12.9, 71.5, 0, 13.1));
                    elem.Add(new VCurve(7.1, 50, -0.6, 13.5));
                    elem.Add(new VCurve(12.9, 28.5, 0.6, 13.5));
                    elem.Add(new VCurve(28.5, 12.9, 0, 13.1));
                    elem.Add(new VCurve(50, 7.1, -0.6, 13.5));
                    elem.Add(new VClose());
                    break;
                // Arch shape whose two straight legs, at x 30.4–37.5 and x 62.5–69.6, end at y
                // 41.1. The legs are joined over the top by an inner curve peaking at y 21.4 and
                // an outer curve peaking at y 14.3.
                case 5:
                    elem.Add(new VMove(30.4, 33.9));
                    elem.Add(new VLine(30.4, 39.3));
                    elem.Add(new VCurve(30.9, 40.6, 2.8, -20.7));
                    elem.Add(new VCurve(32.1, 41.1, -2.8, -20.7));
                    elem.Add(new VLine(35.7, 41.1));
                    elem.Add(new VCurve(37, 40.6, 2.8, -20.7));
                    elem.Add(new VCurve(37.5, 39.3, -2.8, -20.7));
                    elem.Add(new VLine(37.5, 33.9));
                    // From here the path crosses the inner side of the arch from left to right
                    // before going down the right leg.
                    elem.Add(new VCurve(41.2, 25.1, 0.1, 20.7));
                    elem.Add(new VCurve(50, 21.4, -0.1, 20.7));
                    elem.Add(new VCurve(58.8, 25.1, 0.1, 20.7));
                    elem.Add(new VCurve(62.5, 33.9, -0.1, 20.7));
                    elem.Add(new VLine(62.5, 39.3));
                    elem.Add(new VCurve(63, 40.6, 2.8, -20.7));
                    elem.Add(new VCurve(64.3, 41.1, -2.8, -20.7));
                    elem.Add(new VLine(67.9, 41.1));
                    elem.Add(new VCurve(69.1, 40.6, 2.8, -20.7));
                    elem.Add(new VCurve(69.6, 39.3, -2.8, -20.7));
                    elem.Add(new VLine(69.6, 33.9));
                    // The outer edge runs back from the right leg to the starting point (30.4,
                    // 33.9), passing its top at (50, 14.3).
                    elem.Add(new VCurve(63.9, 20, 0.1, -20.7));
                    elem.Add(new VCurve(50, 14.3, -0.1, -20.7));
                    elem.Add(new VCurve(36.1, 20, 0.1, -20.7));
                    elem.Add(new VCurve(30.4, 33.9, -0.1, -20.7));
                    elem.Add(new VClose());
                    break;
                // Rounded rectangle covering x 21.4–78.6 and y 42.9–78.6. It starts on the right
                // edge and goes upward first, and each corner is a pair of VCurve elements.
                case 6:
                    elem.Add(new VMove(78.6, 75));
                    elem.Add(new VLine(78.6, 46.4));
                    elem.Add(new VCurve(77.5, 43.9, -1, -20.7));
                    elem.Add(new VCurve(75, 42.9, 1, -20.7));
                    elem.Add(new VLine(25, 42.9));
                    elem.Add(new VCurve(22.5, 43.9, -1, -20.7));
                    elem.Add(new VCurve(21.4, 46.4, 1, -20.7));
                    elem.Add(new VLine(21.4, 75));
                    elem.Add(new VCurve(22.5, 77.5, -1, -20.7));
                    elem.Add(new VCurve(25, 78.6, 1, -20.7));
                    elem.Add(new VLine(75, 78.6));
                    elem.Add(new VCurve(77.5, 77.5, -1, -20.7));
                    elem.Add(new VCurve(78.6, 75, 1, -20.7));
                    elem.Add(new VClose());
                    break;
            }
            // Any Index outside 0–6, negative ones included, reaches here with the list still
            // empty.
            return elem;
        }

        /// <summary>
        /// Equals the number of case labels in Vectors (0 through 6). Looping Index from 0 to Count
        /// − 1 therefore requests every shape and never gets an empty list.
        /// </summary>
        public override int Count
        {
            get
            {
                return 7;
            }
        }
    }
}
