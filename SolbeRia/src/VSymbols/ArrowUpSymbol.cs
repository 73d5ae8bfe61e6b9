using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// A class representing a arrow-up Vector Icon.
    /// </summary>
    public class ArrowUpSymbol : AVSymbol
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
            get { return Symbols.ArrowUp; }
        }

        /// <summary>
        /// Draws the vector.
        /// </summary>
        /// <param name="Index">The index.</param>
        /// <returns>List&lt;IVElement&gt;.</returns>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> vectors = new List<IVElement>();
            if (Index == 0)
            {

                // The outline starts on the right flank and passes the tip (50, 2.8). It is
                // ArrowDownSymbol turned over, with the tail ending at y 97.2.
                vectors.Add(new VMove(100, 52.8));
                vectors.Add(new VCurve(97.6, 58.5, -1.5, 19.9));
                vectors.Add(new VLine(92.8, 63.4));
                vectors.Add(new VCurve(87, 65.8, 0.4, 20.7));
                vectors.Add(new VCurve(81.2, 63.4, 0.9, 21.5));
                // The shaft spans x 37.7 to 62.3, which is 24.6 units wide.
                vectors.Add(new VLine(62.3, 44.5));
                vectors.Add(new VLine(62.3, 89.7));
                vectors.Add(new VCurve(59.9, 95.2, 1.4, 22.8));
                vectors.Add(new VCurve(54.1, 97.2, -1.9, 18.6));
                vectors.Add(new VLine(45.9, 97.2));
                vectors.Add(new VCurve(40.1, 95.2, 1.9, 18.6));
                vectors.Add(new VCurve(37.7, 89.7, -1.4, 22.8));
                vectors.Add(new VLine(37.7, 44.5));
                vectors.Add(new VLine(18.8, 63.4));
                vectors.Add(new VCurve(13, 65.8, -0.9, 21.5));
                vectors.Add(new VCurve(7.3, 63.4, 0.9, 21.5));
                vectors.Add(new VLine(2.4, 58.5));
                vectors.Add(new VCurve(0, 52.8, 1, 20.7));
                vectors.Add(new VCurve(2.4, 46.9, -0.4, 20.7));
                vectors.Add(new VLine(44.2, 5.1));
                vectors.Add(new VCurve(50, 2.8, -2.3, 21.5));
                vectors.Add(new VCurve(55.8, 5.1, 0.9, 20.7));
                vectors.Add(new VLine(97.6, 46.9));
                vectors.Add(new VCurve(100, 52.8, 1, 19.9));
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
