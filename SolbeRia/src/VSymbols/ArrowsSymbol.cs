/*
 * Draws a four-way arrow, a plus-shaped shaft with a head on each side of a 0 to 100 box, as one
 * closed path for element index 0. The heads repeat one shape in four rotations, with tips at
 * (100, 50), (50, 100), (0, 50) and (50, 0). Count of 1 matches Vectors, which gives an empty list
 * for any other index.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// A class representing a arrows Vector Icon.
    /// </summary>
    public class ArrowsSymbol : AVSymbol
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
            get { return Symbols.Arrows; }
        }

        /// <summary>
        /// Draws the vector.
        /// </summary>
        /// <param name="Index">The index.</param>
        /// <returns>List&lt;IVElement&gt;.</returns>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> vectors = new List<IVElement>();
            // Only index 0 produces elements; any other value returns the empty list.
            if (Index == 0)
            {

                // The outline visits the heads in turn: right, then the one at y 100, then left,
                // then the one at y 0, and ends where it started.
                vectors.Add(new VMove(100, 50));
                vectors.Add(new VCurve(98.9, 52.5, -1, 20.7));
                vectors.Add(new VLine(84.7, 66.8));
                vectors.Add(new VCurve(82.1, 67.9, 1, 20.7));
                vectors.Add(new VCurve(79.6, 66.8, -1, 20.7));
                vectors.Add(new VCurve(78.6, 64.3, 1, 20.7));
                // Each arm is 14.2 wide (42.9 to 57.1), so the arms meet at inner corners such as
                // (57.1, 57.1). Each head starts 21.4 from its edge; for example, x 78.6 = 100 −
                // 21.4.
                vectors.Add(new VLine(78.6, 57.1));
                vectors.Add(new VLine(57.1, 57.1));
                vectors.Add(new VLine(57.1, 78.6));
                // A head's shoulders reach 7.2 beyond the arm on each side: here from 57.1 out to
                // 64.3, and on the other side from 42.9 out to 35.7.
                vectors.Add(new VLine(64.3, 78.6));
                vectors.Add(new VCurve(66.8, 79.6, -1, 20.7));
                vectors.Add(new VCurve(67.9, 82.1, 1, 20.7));
                vectors.Add(new VCurve(66.8, 84.7, -1, 20.7));
                vectors.Add(new VLine(52.5, 98.9));
                // Tip of the head at the y = 100 edge, centred on x = 50.
                vectors.Add(new VCurve(50, 100, 1, 20.7));
                vectors.Add(new VCurve(47.5, 98.9, -1, 20.7));
                vectors.Add(new VLine(33.2, 84.7));
                vectors.Add(new VCurve(32.1, 82.1, 1, 20.7));
                vectors.Add(new VCurve(33.2, 79.6, -1, 20.7));
                vectors.Add(new VCurve(35.7, 78.6, 1, 20.7));
                vectors.Add(new VLine(42.9, 78.6));
                // Inner corner (42.9, 57.1), where the arm toward y 100 meets the arm toward x 0.
                // The four such corners bound a 14.2 by 14.2 centre square.
                vectors.Add(new VLine(42.9, 57.1));
                vectors.Add(new VLine(21.4, 57.1));
                vectors.Add(new VLine(21.4, 64.3));
                vectors.Add(new VCurve(20.4, 66.8, -1, 20.7));
                vectors.Add(new VCurve(17.9, 67.9, 1, 20.7));
                vectors.Add(new VCurve(15.3, 66.8, -1, 20.7));
                vectors.Add(new VLine(1.1, 52.5));
                vectors.Add(new VCurve(0, 50, 1, 20.7));
                vectors.Add(new VCurve(1.1, 47.5, -1, 20.7));
                vectors.Add(new VLine(15.3, 33.2));
                vectors.Add(new VCurve(17.9, 32.1, 1, 20.7));
                vectors.Add(new VCurve(20.4, 33.2, -1, 20.7));
                vectors.Add(new VCurve(21.4, 35.7, 1, 20.7));
                vectors.Add(new VLine(21.4, 42.9));
                vectors.Add(new VLine(42.9, 42.9));
                vectors.Add(new VLine(42.9, 21.4));
                vectors.Add(new VLine(35.7, 21.4));
                vectors.Add(new VCurve(33.2, 20.4, -1, 20.7));
                vectors.Add(new VCurve(32.1, 17.9, 1, 20.7));
                vectors.Add(new VCurve(33.2, 15.3, -1, 20.7));
                vectors.Add(new VLine(47.5, 1.1));
                // Tip of the head at the y = 0 edge.
                vectors.Add(new VCurve(50, 0, 1, 20.7));
                vectors.Add(new VCurve(52.5, 1.1, -1, 20.7));
                vectors.Add(new VLine(66.8, 15.3));
                vectors.Add(new VCurve(67.9, 17.9, 1, 20.7));
                vectors.Add(new VCurve(66.8, 20.4, -1, 20.7));
                vectors.Add(new VCurve(64.3, 21.4, 1, 20.7));
                vectors.Add(new VLine(57.1, 21.4));
                vectors.Add(new VLine(57.1, 42.9));
                vectors.Add(new VLine(78.6, 42.9));
                vectors.Add(new VLine(78.6, 35.7));
                vectors.Add(new VCurve(79.6, 33.2, -1, 20.7));
                vectors.Add(new VCurve(82.1, 32.1, 1, 20.7));
                vectors.Add(new VCurve(84.7, 33.2, -1, 20.7));
                vectors.Add(new VLine(98.9, 47.5));
                // Returns to the starting tip (100, 50) before VClose.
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
