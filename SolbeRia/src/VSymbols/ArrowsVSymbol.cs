/*
 * Draws a double-headed vertical arrow as one closed path for element index 0 in a 0 to 100 box,
 * with tips at (50, 0) and (50, 100). It uses the measurements of ArrowsHSymbol with x and y
 * swapped. Count of 1 matches Vectors, which returns an empty list for any other index.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// A class representing a arrows-v Vector Icon.
    /// </summary>
    public class ArrowsVSymbol : AVSymbol
    {
        /// <summary>
        /// Gets the <see cref="SymbolCategories" /> that the symbol belongs to.
        /// </summary>
        /// <value>The category.</value>
        public override SymbolCategories Category
        {
            get { return SymbolCategories.DirectionalIcons; }
        }

        /// <summary>
        /// Gets the name of the <see cref="Symbols" />.
        /// </summary>
        /// <value>The name.</value>
        public override Symbols Name
        {
            get { return Symbols.ArrowsV; }
        }

        /// <summary>
        /// Draws the vector.
        /// </summary>
        /// <param name="Index">The index.</param>
        /// <returns>List&lt;IVElement&gt;.</returns>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> vectors = new List<IVElement>();
            // Any other Index skips the block, so the empty list is returned.
            if (Index == 0)
            {

                // The path starts at the outer corner of the upper head's right shoulder, (67.9,
                // 17.9), and returns there at the end.
                vectors.Add(new VMove(67.9, 17.9));
                vectors.Add(new VCurve(66.8, 20.4, -1, 20.7));
                vectors.Add(new VCurve(64.3, 21.4, 1, 20.7));
                // The shaft is 14.2 wide (x 57.1 back to 42.9) and runs from y 21.4 to 78.6, where
                // 78.6 = 100 − 21.4.
                vectors.Add(new VLine(57.1, 21.4));
                vectors.Add(new VLine(57.1, 78.6));
                vectors.Add(new VLine(64.3, 78.6));
                vectors.Add(new VCurve(66.8, 79.6, -1, 20.7));
                vectors.Add(new VCurve(67.9, 82.1, 1, 20.7));
                vectors.Add(new VCurve(66.8, 84.7, -1, 20.7));
                vectors.Add(new VLine(52.5, 98.9));
                // Lower tip at y 100; the upper tip comes later, at (50, 0).
                vectors.Add(new VCurve(50, 100, 1, 20.7));
                vectors.Add(new VCurve(47.5, 98.9, -1, 20.7));
                vectors.Add(new VLine(33.2, 84.7));
                vectors.Add(new VCurve(32.1, 82.1, 1, 20.7));
                vectors.Add(new VCurve(33.2, 79.6, -1, 20.7));
                vectors.Add(new VCurve(35.7, 78.6, 1, 20.7));
                vectors.Add(new VLine(42.9, 78.6));
                vectors.Add(new VLine(42.9, 21.4));
                vectors.Add(new VLine(35.7, 21.4));
                vectors.Add(new VCurve(33.2, 20.4, -1, 20.7));
                vectors.Add(new VCurve(32.1, 17.9, 1, 20.7));
                vectors.Add(new VCurve(33.2, 15.3, -1, 20.7));
                vectors.Add(new VLine(47.5, 1.1));
                vectors.Add(new VCurve(50, 0, 1, 20.7));
                vectors.Add(new VCurve(52.5, 1.1, -1, 20.7));
                vectors.Add(new VLine(66.8, 15.3));
                // Ends on the start point before VClose.
                vectors.Add(new VCurve(67.9, 17.9, 1, 20.7));
                vectors.Add(new VClose());

            }
            return vectors;
        }

        /// <summary>
        /// Gets the count of elements in the icon.
        /// </summary>
        /// <value>The count.</value>
        public override int Count
        {
            get { return 1; }
        }

    }
}
