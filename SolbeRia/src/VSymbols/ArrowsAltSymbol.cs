/*
 * Draws four arrows pointing out to the corners of a 0 to 100 box as one closed path for element
 * index 0. Category places it among video player icons, and Name identifies it. Count of 1 matches
 * Vectors, which returns an empty list for any other index. The outline walks around the shape
 * once, alternating between a notch near the centre and a rounded arrowhead in each corner.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// A class representing a arrows-alt Vector Icon.
    /// </summary>
    public class ArrowsAltSymbol : AVSymbol
    {
        /// <summary>
        /// Gets the <see cref="SymbolCategories" /> that the symbol belongs to.
        /// </summary>
        /// <value>The category.</value>
        public override SymbolCategories Category
        {
            get { return SymbolCategories.VideoPlayerIcons; }
        }

        /// <summary>
        /// Gets the name of the <see cref="Symbols" />.
        /// </summary>
        /// <value>The name.</value>
        public override Symbols Name
        {
            get { return Symbols.ArrowsAlt; }
        }

        /// <summary>
        /// Draws the vector.
        /// </summary>
        /// <param name="Index">The index.</param>
        /// <returns>List&lt;IVElement&gt;.</returns>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> vectors = new List<IVElement>();
            // Only index 0 adds elements; every other value falls through to the empty list.
            if (Index == 0)
            {

                // The path begins where the top-right and bottom-right arrows meet and heads for
                // the innermost point (60.4, 50), which is 10.4 right of the centre. The other
                // three notches sit at the same distance on the other sides: (50, 60.4), (39.6,
                // 50) and (50, 39.6).
                vectors.Add(new VMove(83.5, 26.9));
                vectors.Add(new VLine(60.4, 50));
                vectors.Add(new VLine(83.5, 73.1));
                vectors.Add(new VLine(92.9, 63.7));
                vectors.Add(new VCurve(97.5, 62.8, -1.6, 34.6));
                // The bottom-right head runs along the box edges from (100, 66.7), through a
                // rounded corner at (100, 100), to (66.7, 100). Each corner head therefore covers
                // 33.3 units of both edges it touches.
                vectors.Add(new VCurve(100, 66.7, 0.5, 32.7));
                vectors.Add(new VLine(100, 95.8));
                vectors.Add(new VCurve(98.8, 98.8, -1, 20.7));
                vectors.Add(new VCurve(95.8, 100, 1, 20.7));
                vectors.Add(new VLine(66.7, 100));
                vectors.Add(new VCurve(62.8, 97.4, -1.2, 33.1));
                vectors.Add(new VCurve(63.7, 92.9, -0.5, 34.7));
                vectors.Add(new VLine(73.1, 83.5));
                // Second notch, 10.4 below the centre, between the bottom-right and bottom-left
                // arrows.
                vectors.Add(new VLine(50, 60.4));
                vectors.Add(new VLine(26.9, 83.5));
                vectors.Add(new VLine(36.3, 92.9));
                vectors.Add(new VCurve(37.2, 97.4, 0.5, 34.7));
                vectors.Add(new VCurve(33.3, 100, 1.2, 33.1));
                vectors.Add(new VLine(4.2, 100));
                vectors.Add(new VCurve(1.2, 98.8, -1, 20.7));
                vectors.Add(new VCurve(0, 95.8, 1, 20.7));
                vectors.Add(new VLine(0, 66.7));
                vectors.Add(new VCurve(2.6, 62.8, -1.2, 33.1));
                vectors.Add(new VCurve(7.1, 63.7, -0.5, 34.7));
                vectors.Add(new VLine(16.5, 73.1));
                vectors.Add(new VLine(39.6, 50));
                vectors.Add(new VLine(16.5, 26.9));
                vectors.Add(new VLine(7.1, 36.3));
                vectors.Add(new VCurve(4.2, 37.5, 1, 20.7));
                vectors.Add(new VCurve(2.6, 37.2, -2.1, 10));
                vectors.Add(new VCurve(0, 33.3, 1.2, 33.1));
                vectors.Add(new VLine(0, 4.2));
                vectors.Add(new VCurve(1.2, 1.2, -1, 20.7));
                vectors.Add(new VCurve(4.2, 0, 1, 20.7));
                vectors.Add(new VLine(33.3, 0));
                vectors.Add(new VCurve(37.2, 2.6, -1.2, 33.1));
                vectors.Add(new VCurve(36.3, 7.1, -0.5, 34.7));
                vectors.Add(new VLine(26.9, 16.5));
                vectors.Add(new VLine(50, 39.6));
                vectors.Add(new VLine(73.1, 16.5));
                vectors.Add(new VLine(63.7, 7.1));
                vectors.Add(new VCurve(62.8, 2.6, 0.5, 34.7));
                vectors.Add(new VCurve(66.7, 0, 1.2, 33.1));
                vectors.Add(new VLine(95.8, 0));
                vectors.Add(new VCurve(98.8, 1.2, -1, 20.7));
                vectors.Add(new VCurve(100, 4.2, 1, 20.7));
                vectors.Add(new VLine(100, 33.3));
                vectors.Add(new VCurve(97.5, 37.2, -0.5, 32.7));
                vectors.Add(new VCurve(95.8, 37.5, 3.8, 9.2));
                // The last curve ends at (92.9, 36.3) rather than at the start (83.5, 26.9), so
                // the final edge back to the start is left to VClose.
                vectors.Add(new VCurve(92.9, 36.3, -1, 20.7));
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
