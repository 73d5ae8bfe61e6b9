using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// A class representing a arrow-down Vector Icon.
    /// </summary>
    public class ArrowDownSymbol : AVSymbol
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
            get { return Symbols.ArrowDown; }
        }

        /// <summary>
        /// Draws the vector.
        /// </summary>
        /// <param name="Index">The index.</param>
        /// <returns>List&lt;IVElement&gt;.</returns>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> vectors = new List<IVElement>();
            if (Index == 0) { 
            
                // The outline starts and ends at (100, 47.6) so the closing step meets the start
                // point.
                vectors.Add(new VMove(100, 47.6));
                vectors.Add(new VCurve(97.6, 53.4, 0.4, 20.7));
                vectors.Add(new VLine(55.8, 95.2));
                vectors.Add(new VCurve(50, 97.6, 1, 19.9));
                vectors.Add(new VCurve(44.2, 95.2, 0.4, 20.7));
                vectors.Add(new VLine(2.4, 53.4));
                vectors.Add(new VCurve(0, 47.6, -0.9, 21.5));
                vectors.Add(new VCurve(2.4, 41.8, -0.4, 20.7));
                vectors.Add(new VLine(7.2, 36.9));
                vectors.Add(new VCurve(13, 34.6, 1, 19.9));
                vectors.Add(new VCurve(18.8, 36.9, 0.4, 20.7));
                // The shaft runs from x 37.7 to 62.3, which is 24.6 units wide. The tip sits at y
                // 97.6 near the bottom edge.
                vectors.Add(new VLine(37.7, 55.8));
                vectors.Add(new VLine(37.7, 10.6));
                vectors.Add(new VCurve(40.1, 4.8, -1, 20.7));
                vectors.Add(new VCurve(45.9, 2.4, 1, 20.7));
                vectors.Add(new VLine(54.1, 2.4));
                vectors.Add(new VCurve(59.9, 4.8, -1, 20.7));
                vectors.Add(new VCurve(62.3, 10.6, 1, 20.7));
                vectors.Add(new VLine(62.3, 55.8));
                vectors.Add(new VLine(81.2, 36.9));
                vectors.Add(new VCurve(87, 34.6, -0.4, 20.7));
                vectors.Add(new VCurve(92.8, 36.9, -1, 19.9));
                vectors.Add(new VLine(97.6, 41.8));
                vectors.Add(new VCurve(100, 47.6, 1, 19.9));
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
            // Must match the single index that Vectors answers.
            get { return 1; }
        }

    }
}
