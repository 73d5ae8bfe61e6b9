/*
 * Holds the drawing data for one brand symbol as a single closed outline on a 0–100 grid. Vectors
 * returns that outline for Index 0 and an empty list for any other Index, which matches the Count
 * of 1, while Category and Name return constants. The outline mixes VCurve and VLine elements and
 * ends with VClose.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Represents a firefox icon.
    /// </summary>
    public class FirefoxSymbol : AVSymbol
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
                return Symbols.Firefox;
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
            // Built anew on each call. The switch has only case 0, so every other Index returns
            // this list empty.
            List<IVElement> elem = new List<IVElement>();
            switch (Index)
            {
                // One continuous outline that starts and ends at (50.5, 98.2), its lowest point.
                // Its points span x 0.5–99.9 and y 1.8–98.2.
                case 0:
                    elem.Add(new VMove(50.5, 98.2));
                    // The first six curves climb the left side to (18, 1.8), the highest point of
                    // the outline.
                    elem.Add(new VCurve(22.5, 89.9, 1.5, 15.4));
                    elem.Add(new VCurve(4.2, 67.7, -0.3, 14.5));
                    elem.Add(new VCurve(0.5, 51, -4.4, 9.1));
                    elem.Add(new VCurve(1.9, 32.6, 0.6, 6.7));
                    elem.Add(new VCurve(8.1, 15.2, -0.2, 6.5));
                    elem.Add(new VCurve(18, 1.8, 4.9, 9.2));
                    // A straight drop from the top point back down to (17.4, 17.4) before the path
                    // turns inward.
                    elem.Add(new VLine(17.4, 17.4));
                    // The curves from here up to the next VLine trace the interior edge across the
                    // upper middle, reaching x 51.2 near y 27.8.
                    elem.Add(new VCurve(21.2, 16.5, -30.2, 16.1));
                    elem.Add(new VCurve(25.1, 17.4, 27.2, 19.2));
                    elem.Add(new VCurve(34, 9.7, -10, 16.1));
                    elem.Add(new VCurve(47, 6.4, 3.3, 10.9));
                    elem.Add(new VCurve(40.4, 14.7, -13.8, -7.3));
                    elem.Add(new VCurve(37.1, 23.8, 18.8, -15.4));
                    elem.Add(new VCurve(40.6, 24.5, -9.1, -4));
                    elem.Add(new VCurve(44.1, 24.9, 9.7, -1.6));
                    elem.Add(new VCurve(47.9, 25.2, -12.5, -0.7));
                    elem.Add(new VCurve(50.7, 25.3, 34.1, 1));
                    elem.Add(new VCurve(51.2, 27.8, -32.9, 29.4));
                    elem.Add(new VCurve(49.5, 32, -1.4, 12.4));
                    elem.Add(new VCurve(48.6, 33.1, -15.5, 3.7));
                    elem.Add(new VCurve(45.5, 35, -26.2, 5.4));
                    elem.Add(new VCurve(39.9, 36.9, -2.8, 7.9));
                    // Two straight segments, to (40.7, 47.4) and then back left to (33, 43.7).
                    // These and the drop above are the only three VLine elements in the outline.
                    elem.Add(new VLine(40.7, 47.4));
                    elem.Add(new VLine(33, 43.7));
                    elem.Add(new VCurve(32.6, 48.2, 4.3, -17.1));
                    elem.Add(new VCurve(34.6, 51.9, 1.4, -12));
                    elem.Add(new VCurve(38.2, 54.2, -2.9, -12.9));
                    elem.Add(new VCurve(42.7, 54.6, 0.4, -12.6));
                    elem.Add(new VCurve(48.1, 52.7, -0.8, -8.1));
                    elem.Add(new VCurve(52.8, 50.2, 6.4, 0.2));
                    elem.Add(new VCurve(56.9, 49.2, 3, 13.9));
                    elem.Add(new VCurve(61.8, 51, 11.5, 18.2));
                    elem.Add(new VCurve(62.9, 54.6, 3, 27.9));
                    elem.Add(new VCurve(62.8, 54.9, -13, -1.4));
                    elem.Add(new VCurve(62.3, 55.6, -25.3, 4.8));
                    elem.Add(new VCurve(61.3, 56.5, -2.9, 9.5));
                    elem.Add(new VCurve(59.6, 57.1, -12.4, 8.1));
                    elem.Add(new VCurve(57, 57.1, -5.7, 7.7));
                    // The path swings left to (37.3, 66.3), then turns back right along the lower
                    // interior edge.
                    elem.Add(new VCurve(48.9, 64.7, 4.9, 14.3));
                    elem.Add(new VCurve(37.3, 66.3, -7.8, 13.4));
                    elem.Add(new VCurve(46.3, 70.9, 1.4, -11.5));
                    elem.Add(new VCurve(55.7, 71.2, 2.9, -10.9));
                    elem.Add(new VCurve(64.3, 68.3, -0.5, -6.6));
                    elem.Add(new VCurve(71.4, 63.5, 3, -7.7));
                    elem.Add(new VCurve(75.8, 57.7, 5.6, -8.4));
                    elem.Add(new VCurve(78, 47, -0.2, -12.3));
                    elem.Add(new VCurve(75.9, 36.5, 2.2, -8.3));
                    elem.Add(new VCurve(71.6, 29.6, 12, -12.1));
                    elem.Add(new VCurve(79.2, 34, 9.5, 6.8));
                    // The path rises to (83.5, 40.3), doubles back up to (68.6, 5.4), and then
                    // sweeps out to the right edge at (99.9, 49.7).
                    elem.Add(new VCurve(83.5, 40.3, -4.2, 13.1));
                    elem.Add(new VCurve(80.3, 21.2, -2.5, -12.3));
                    elem.Add(new VCurve(68.6, 5.4, 1.6, -12.6));
                    elem.Add(new VCurve(91.5, 21, 2.7, 17.1));
                    elem.Add(new VCurve(99.9, 49.7, -6.3, 15.7));
                    // The remaining curves run down the right side and along the bottom, so the
                    // final VCurve ends exactly where the VMove began.
                    elem.Add(new VCurve(97.6, 63.9, -1.5, 8.5));
                    elem.Add(new VCurve(90.8, 77.1, -0.3, 7.9));
                    elem.Add(new VCurve(80.3, 88, -0.3, 6.6));
                    elem.Add(new VCurve(66.5, 95.5, -1.8, 8.4));
                    elem.Add(new VCurve(50.5, 98.2, -0.2, 8.6));
                    elem.Add(new VClose());
                    break;
            }
            return elem;
        }

        public override int Count
        {
            get
            {
                // One shape, matching the single case label. Vectors with Index 0 is the only call
                // that yields elements.
                return 1;
            }
        }
    }
}
