/*
 * Holds the drawing data for one brand symbol as four closed shapes on a 0–100 grid. Shape 0
 * covers the whole square, and shapes 1–3 lie inside it. Vectors builds the list for one shape
 * chosen by Index, Count reports four, and Category and Name return constants. Calls share no
 * state.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Represents a fonticons icon.
    /// </summary>
    public class FonticonsSymbol : AVSymbol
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
                return Symbols.Fonticons;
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
            // A new list on each call. An Index with no case label gets it back empty.
            List<IVElement> elem = new List<IVElement>();
            switch (Index)
            {
                // Square covering the full 0–100 range on both axes, drawn along the top edge
                // first. A VLine back to (0, 0) comes before the VClose, so the path returns to
                // its start explicitly as well.
                case 0:
                    elem.Add(new VMove(0, 0));
                    elem.Add(new VLine(100, 0));
                    elem.Add(new VLine(100, 100));
                    elem.Add(new VLine(0, 100));
                    elem.Add(new VLine(0, 0));
                    elem.Add(new VClose());
                    break;
                // Polygon of 15 straight edges that starts and ends at (59.1, 20.8) and spans x
                // 58.3–81.2 and y 14.6–37.4. Its x range sits directly above shape 3, which spans
                // x 57.7–81.2.
                case 1:
                    elem.Add(new VMove(59.1, 20.8));
                    elem.Add(new VLine(58.3, 23));
                    elem.Add(new VLine(63.2, 28.4));
                    elem.Add(new VLine(61.2, 35.8));
                    elem.Add(new VLine(62.8, 37.4));
                    elem.Add(new VLine(69.8, 33.7));
                    elem.Add(new VLine(76.8, 37.4));
                    elem.Add(new VLine(78.4, 35.8));
                    elem.Add(new VLine(76.4, 28.4));
                    elem.Add(new VLine(81.2, 23));
                    elem.Add(new VLine(80.5, 20.8));
                    elem.Add(new VLine(74.3, 20.8));
                    elem.Add(new VLine(70.8, 14.6));
                    elem.Add(new VLine(68.7, 14.6));
                    elem.Add(new VLine(65.3, 20.8));
                    elem.Add(new VLine(59.1, 20.8));
                    elem.Add(new VClose());
                    break;
                // Shape of mixed curves and lines spanning x 18.8–56.7 and y 23.4–85.4. Its bottom
                // edge runs along y 85.4 from x 18.8 to 47.9, the same baseline that shape 3 uses.
                case 2:
                    elem.Add(new VMove(41.7, 31.4));
                    elem.Add(new VCurve(44.6, 32.5, 13.7, 22.9));
                    elem.Add(new VCurve(45.4, 36.6, -21.9, 14.7));
                    elem.Add(new VLine(56.7, 35.2));
                    elem.Add(new VCurve(55.6, 29.2, 7.4, -10.9));
                    elem.Add(new VCurve(52.3, 25.6, 2.5, -16.1));
                    elem.Add(new VCurve(47.8, 23.9, 0.8, -8));
                    elem.Add(new VCurve(42.3, 23.4, -7.3, -4.7));
                    elem.Add(new VCurve(29.3, 27.2, 11.7, -17.8));
                    elem.Add(new VCurve(25, 39.1, -10.6, -21.9));
                    // The straight runs from here outline a horizontal band between y 43.7 and y
                    // 52.1 that reaches out to x 18.8 on the left.
                    elem.Add(new VLine(25, 43.7));
                    elem.Add(new VLine(18.8, 43.7));
                    elem.Add(new VLine(18.8, 52.1));
                    elem.Add(new VLine(23.7, 52.1));
                    elem.Add(new VCurve(25, 52.6, 36.2, 34.5));
                    elem.Add(new VLine(25, 77.5));
                    elem.Add(new VCurve(24.7, 78.8, 15.9, 16.5));
                    elem.Add(new VCurve(23.5, 79.2, -14.6, 19.6));
                    // Bottom edge: down to y 85.4, then across to x 47.9.
                    elem.Add(new VLine(18.8, 79.7));
                    elem.Add(new VLine(18.8, 85.4));
                    elem.Add(new VLine(47.9, 85.4));
                    elem.Add(new VLine(47.9, 79.8));
                    elem.Add(new VLine(38.2, 78.9));
                    elem.Add(new VCurve(37.7, 78.8, 20.5, 0.7));
                    elem.Add(new VCurve(37.4, 78.6, 4.1, 24.3));
                    elem.Add(new VCurve(37.4, 78.4, 2.3, 18.5));
                    elem.Add(new VCurve(37.5, 77.9, -21, -3));
                    elem.Add(new VCurve(37.5, 77.3, 0.1, -2.5));
                    // Back up the inner vertical edge at x 37.5 to y 52.1, then right along the
                    // band to x 49.9, then a slanted edge up to (52.4, 43.7).
                    elem.Add(new VLine(37.5, 52.1));
                    elem.Add(new VLine(49.9, 52.1));
                    elem.Add(new VLine(52.4, 43.7));
                    elem.Add(new VLine(37.4, 43.7));
                    elem.Add(new VCurve(37.2, 43.4, -20, 90));
                    elem.Add(new VCurve(37.5, 42.8, 22.2, -12.4));
                    elem.Add(new VLine(37.5, 37.6));
                    elem.Add(new VCurve(37.6, 34.9, 16.6, 2.5));
                    elem.Add(new VCurve(38.1, 33.1, -3.7, 7.1));
                    elem.Add(new VCurve(39.4, 31.8, 2.2, 20.9));
                    elem.Add(new VCurve(41.7, 31.4, -11.6, 9.3));
                    elem.Add(new VClose());
                    break;
                // Shape spanning x 57.7–81.2 and y 43.7–85.4, started at its bottom-right corner
                // (81.2, 85.4). Its top edge at y 43.7 runs from x 59.2 to 77.1.
                case 3:
                    elem.Add(new VMove(81.2, 85.4));
                    elem.Add(new VLine(81.2, 79.8));
                    elem.Add(new VLine(77.7, 79.2));
                    elem.Add(new VCurve(77.1, 79.1, 21.5, 8.3));
                    elem.Add(new VCurve(77, 78.9, 20.5, 24.6));
                    elem.Add(new VCurve(77, 78.4, -30.3, 2.6));
                    elem.Add(new VCurve(77.1, 77.6, 0.3, -4.1));
                    elem.Add(new VLine(77.1, 43.7));
                    elem.Add(new VLine(59.2, 43.7));
                    // A short slanted step out to (57.7, 50.3) and back to (63.1, 51.8) forms the
                    // upper-left corner. After it, the left edge at x 64.6 runs down.
                    elem.Add(new VLine(57.7, 50.3));
                    elem.Add(new VLine(63.1, 51.8));
                    elem.Add(new VCurve(64.6, 53.5, 7.1, 36.6));
                    elem.Add(new VLine(64.6, 77.6));
                    elem.Add(new VCurve(64.2, 78.8, 18.5, 22.2));
                    elem.Add(new VCurve(62.9, 79.2, -16.3, 11.5));
                    elem.Add(new VLine(58.3, 79.8));
                    elem.Add(new VLine(58.3, 85.4));
                    elem.Add(new VLine(81.2, 85.4));
                    elem.Add(new VClose());
                    break;
            }
            // An Index outside 0–3 returns the list empty.
            return elem;
        }

        /// <summary>
        /// Four case labels, so the valid indices are 0 through 3.
        /// </summary>
        public override int Count
        {
            get
            {
                return 4;
            }
        }
    }
}
