/*
 * Draws a double-headed horizontal arrow as a single closed path for element index 0 in a 0 to 100
 * box, with tips at (0, 50) and (100, 50). Count of 1 matches Vectors, which returns an empty list
 * for any other index.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// A class representing a arrows-h Vector Icon.
    /// </summary>
    public class ArrowsHSymbol : AVSymbol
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
            get { return Symbols.ArrowsH; }
        }

        /// <summary>
        /// Draws the vector.
        /// </summary>
        /// <param name="Index">The index.</param>
        /// <returns>List&lt;IVElement&gt;.</returns>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> vectors = new List<IVElement>();
            // Any Index other than 0 skips the block, so the empty list is returned.
            if (Index == 0) { 
            
                // The outline starts at the right tip and goes around the half with y above 50
                // first. It then returns along the half with y below 50 to the same point.
                vectors.Add(new VMove(100, 50));
                vectors.Add(new VCurve(98.9, 52.5, -1, 20.7));
                vectors.Add(new VLine(84.7, 66.8));
                vectors.Add(new VCurve(82.1, 67.9, 1, 20.7));
                vectors.Add(new VCurve(79.6, 66.8, -1, 20.7));
                vectors.Add(new VCurve(78.6, 64.3, 1, 20.7));
                // The shaft is 14.2 high, from y 42.9 to 57.1, and joins the heads at x 21.4 and
                // 78.6. These mirror each other about x = 50, since 21.4 + 78.6 = 100.
                vectors.Add(new VLine(78.6, 57.1));
                vectors.Add(new VLine(21.4, 57.1));
                vectors.Add(new VLine(21.4, 64.3));
                vectors.Add(new VCurve(20.4, 66.8, -1, 20.7));
                vectors.Add(new VCurve(17.9, 67.9, 1, 20.7));
                vectors.Add(new VCurve(15.3, 66.8, -1, 20.7));
                vectors.Add(new VLine(1.1, 52.5));
                // Left tip, the mirror of the right tip at (100, 50).
                vectors.Add(new VCurve(0, 50, 1, 20.7));
                vectors.Add(new VCurve(1.1, 47.5, -1, 20.7));
                vectors.Add(new VLine(15.3, 33.2));
                vectors.Add(new VCurve(17.9, 32.1, 1, 20.7));
                vectors.Add(new VCurve(20.4, 33.2, -1, 20.7));
                vectors.Add(new VCurve(21.4, 35.7, 1, 20.7));
                vectors.Add(new VLine(21.4, 42.9));
                vectors.Add(new VLine(78.6, 42.9));
                vectors.Add(new VLine(78.6, 35.7));
                vectors.Add(new VCurve(79.6, 33.2, -1, 20.7));
                vectors.Add(new VCurve(82.1, 32.1, 1, 20.7));
                vectors.Add(new VCurve(84.7, 33.2, -1, 20.7));
                vectors.Add(new VLine(98.9, 47.5));
                // Brings the curve back onto the starting point before VClose.
                vectors.Add(new VCurve(100, 50, 1, 20.7));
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
