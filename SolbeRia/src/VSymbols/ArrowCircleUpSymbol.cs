/*
 * Supplies the outline of an upward arrow inside a circle as two separate paths, one per element
 * index, in a 0 to 100 coordinate box. Category and Name are fixed identifiers, and Count reports
 * the two paths. Vectors builds a fresh list of move, line, curve and close elements for the
 * requested index, and returns an empty list for any index other than 0 or 1.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// A class representing a arrow-circle-up Vector Icon.
    /// </summary>
    public class ArrowCircleUpSymbol : AVSymbol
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
            get { return Symbols.ArrowCircleUp; }
        }

        /// <summary>
        /// Draws the vector.
        /// </summary>
        /// <param name="Index">The index.</param>
        /// <returns>List&lt;IVElement&gt;.</returns>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> vectors = new List<IVElement>();
            // Each case builds one whole closed path; an Index outside 0 and 1 matches no case, so
            // the empty list is returned.
            switch (Index)
            {
            // Index 0 is the arrow. It starts at (83.6, 49.9) on the right barb and climbs to the
            // tip at (50, 16.3), the smallest y. It then comes back through the left barb and a
            // shaft 16.6 wide (x 41.7 to 58.3) that reaches down to y 83.3.
            case 0:
                vectors.Add(new VMove(83.6, 49.9));
                vectors.Add(new VCurve(82.4, 47, 1.7, -20.7));
                vectors.Add(new VLine(58.9, 23.4));
                vectors.Add(new VLine(52.9, 17.5));
                vectors.Add(new VCurve(50, 16.3, -1.7, -20.7));
                vectors.Add(new VCurve(47.1, 17.5, 1.7, -20.7));
                vectors.Add(new VLine(41.1, 23.4));
                vectors.Add(new VLine(17.6, 47));
                vectors.Add(new VCurve(16.4, 49.9, -1.7, -20.7));
                vectors.Add(new VCurve(17.6, 52.9, 1.7, -20.7));
                vectors.Add(new VLine(23.5, 58.8));
                vectors.Add(new VCurve(26.4, 60, -1.7, -20.7));
                vectors.Add(new VCurve(29.4, 58.8, 1.7, -20.7));
                vectors.Add(new VLine(41.7, 46.5));
                vectors.Add(new VLine(41.7, 79.2));
                vectors.Add(new VCurve(42.9, 82.1, -1, -20.7));
                vectors.Add(new VCurve(45.8, 83.3, 1, -20.7));
                vectors.Add(new VLine(54.2, 83.3));
                vectors.Add(new VCurve(57.1, 82.1, -1, -20.7));
                vectors.Add(new VCurve(58.3, 79.2, 1, -20.7));
                vectors.Add(new VLine(58.3, 46.5));
                vectors.Add(new VLine(70.6, 58.8));
                vectors.Add(new VCurve(73.6, 60, 1, -20.7));
                vectors.Add(new VCurve(76.5, 58.8, -1, -20.7));
                vectors.Add(new VLine(82.4, 52.9));
                // The final curve lands on the starting point (83.6, 49.9), so the outline meets
                // itself before it is closed.
                vectors.Add(new VCurve(83.6, 49.9, -1.7, -20.7));
                vectors.Add(new VClose());
                break;
            // Index 1 is the ring. Its twelve curve endpoints lie on a circle of radius 50 about
            // (50, 50), one every 30 degrees; for example, the first x is 50 + 50 × cos 30° ≈
            // 93.3.
            case 1:
                vectors.Add(new VMove(100, 50));
                vectors.Add(new VCurve(93.3, 75.1, 0.6, 13.5));
                vectors.Add(new VCurve(75.1, 93.3, 0, 13.1));
                vectors.Add(new VCurve(50, 100, -0.6, 13.5));
                vectors.Add(new VCurve(24.9, 93.3, 0.6, 13.5));
                vectors.Add(new VCurve(6.7, 75.1, 0, 13.1));
                vectors.Add(new VCurve(0, 50, -0.6, 13.5));
                vectors.Add(new VCurve(6.7, 24.9, 0.6, 13.5));
                vectors.Add(new VCurve(24.9, 6.7, 0, 13.1));
                vectors.Add(new VCurve(50, 0, -0.6, 13.5));
                vectors.Add(new VCurve(75.1, 6.7, 0.6, 13.5));
                vectors.Add(new VCurve(93.3, 24.9, 0, 13.1));
                vectors.Add(new VCurve(100, 50, -0.6, 13.5));
                vectors.Add(new VClose());
                break;
            }
            return vectors;
        }

        /// <summary>
        /// Gets the count of elements in the icon.
        /// </summary>
        /// <value>The count.</value>
        public override int Count
        {
            // Two, matching the two Index values for which Vectors returns a non-empty list.
            get { return 2; }
        }

    }
}
