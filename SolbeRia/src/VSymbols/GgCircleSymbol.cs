/*
 * Holds the drawing data for one brand symbol as three closed shapes on a 0–100 grid: two
 * straight-edged outlines and a full circle. Vectors returns the list for the shape chosen by
 * Index, Count reports three, and Category and Name return constants. No state is kept, so the
 * shapes can be requested in any order.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Represents a ggcircle icon.
    /// </summary>
    public class GgCircleSymbol : AVSymbol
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
                return Symbols.GgCircle;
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
            // A new list on each call. It stays empty for any Index outside 0–2.
            List<IVElement> elem = new List<IVElement>();
            switch (Index)
            {
                // Outline of 12 points in the left half, spanning x 14.7–55.1 and y 24.9–75.6. The
                // VClose supplies the last edge from (14.7, 50.2) back to (40, 75.6).
                case 0:
                    elem.Add(new VMove(40, 75.6));
                    elem.Add(new VLine(55.1, 60.4));
                    elem.Add(new VLine(39.6, 44.9));
                    elem.Add(new VLine(34.7, 49.8));
                    elem.Add(new VLine(45.4, 60.4));
                    elem.Add(new VLine(40, 65.8));
                    elem.Add(new VLine(24.4, 50.2));
                    elem.Add(new VLine(40, 34.7));
                    elem.Add(new VLine(42.2, 36.9));
                    elem.Add(new VLine(47.1, 32));
                    elem.Add(new VLine(40, 24.9));
                    elem.Add(new VLine(14.7, 50.2));
                    elem.Add(new VClose());
                    break;
                // Case 0 rotated 180° about (50, 50): each point (x, y) of case 0 appears here as
                // (100 − x, 100 − y). For example, (40, 75.6) becomes (60, 24.4). The points keep
                // the same order but start two points earlier, at the image of (40, 24.9).
                case 1:
                    elem.Add(new VMove(60, 75.1));
                    elem.Add(new VLine(85.3, 49.8));
                    elem.Add(new VLine(60, 24.4));
                    elem.Add(new VLine(44.9, 39.6));
                    elem.Add(new VLine(60.4, 55.1));
                    elem.Add(new VLine(65.3, 50.2));
                    elem.Add(new VLine(54.6, 39.6));
                    elem.Add(new VLine(60, 34.2));
                    elem.Add(new VLine(75.6, 49.8));
                    elem.Add(new VLine(60, 65.3));
                    elem.Add(new VLine(57.8, 63.1));
                    elem.Add(new VLine(52.9, 68));
                    elem.Add(new VClose());
                    break;
                // Circle of reach 50 around (50, 50) that touches all four edges of the grid. It
                // starts at its rightmost point (100, 50) and is made of 16 curves.
                case 2:
                    elem.Add(new VMove(100, 50));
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
                    elem.Add(new VCurve(69.4, 4, 0.2, 10.2));
                    elem.Add(new VCurve(85.4, 14.6, 1.6, 9.6));
                    elem.Add(new VCurve(96, 30.6, -1.6, 9.6));
                    elem.Add(new VCurve(100, 50, -0.2, 10.2));
                    elem.Add(new VClose());
                    break;
            }
            // An Index with no case label arrives here with the list empty.
            return elem;
        }

        public override int Count
        {
            get
            {
                // Three case labels, so the valid indices are 0 through 2.
                return 3;
            }
        }
    }
}
