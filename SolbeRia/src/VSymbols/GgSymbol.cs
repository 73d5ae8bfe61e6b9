/*
 * Holds the drawing data for one brand symbol as two straight-edged closed outlines on a 0–100
 * grid. Vectors returns them one at a time, Count reports two, and Category and Name return
 * constants.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Represents a gg icon.
    /// </summary>
    public class GgSymbol : AVSymbol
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
                return Symbols.Gg;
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
                // Outline of 12 points spanning x 0–55 and y 15–85, with its leftmost point at (0,
                // 50).
                case 0:
                    elem.Add(new VMove(35, 45));
                    elem.Add(new VLine(55, 65));
                    elem.Add(new VLine(35, 85));
                    elem.Add(new VLine(0, 50));
                    elem.Add(new VLine(35, 15));
                    elem.Add(new VLine(43.8, 23.7));
                    elem.Add(new VLine(38.8, 28.7));
                    elem.Add(new VLine(35, 25));
                    elem.Add(new VLine(10, 50));
                    elem.Add(new VLine(35, 75));
                    elem.Add(new VLine(45.1, 64.9));
                    elem.Add(new VLine(30, 50));
                    elem.Add(new VClose());
                    break;
                // Case 0 rotated 180° about (50, 50), to within 0.1. For example, (35, 45) maps to
                // (65, 55), and (43.8, 23.7) maps to (56.2, 76.2) rather than 76.3. The list
                // starts at the image of (35, 85).
                case 1:
                    elem.Add(new VMove(65, 15));
                    elem.Add(new VLine(100, 50));
                    elem.Add(new VLine(65, 85));
                    elem.Add(new VLine(56.2, 76.2));
                    elem.Add(new VLine(61.2, 71.2));
                    elem.Add(new VLine(65, 75));
                    elem.Add(new VLine(90, 50));
                    elem.Add(new VLine(65, 25));
                    elem.Add(new VLine(54.9, 35.1));
                    elem.Add(new VLine(70, 50));
                    elem.Add(new VLine(65, 55));
                    elem.Add(new VLine(45, 35));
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
