using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// A class representing a arrow-left Vector Icon.
    /// </summary>
    public class ArrowLeftSymbol : AVSymbol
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
            get { return Symbols.ArrowLeft; }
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
            
                // The outline runs from the right end of the shaft around to the tip at x 2.8. It
                // ends back at (97.2, 45.9).
                vectors.Add(new VMove(97.2, 45.9));
                vectors.Add(new VLine(97.2, 54.1));
                vectors.Add(new VCurve(95.2, 59.9, 1.9, 18.6));
                vectors.Add(new VCurve(89.7, 62.3, -1.4, 22.8));
                // The shaft spans y 37.7 to 62.3, mirroring the vertical arrows' 24.6-unit width.
                vectors.Add(new VLine(44.5, 62.3));
                vectors.Add(new VLine(63.4, 81.2));
                vectors.Add(new VCurve(65.8, 87, -0.9, 21.5));
                vectors.Add(new VCurve(63.4, 92.7, 0.9, 21.5));
                vectors.Add(new VLine(58.5, 97.6));
                vectors.Add(new VCurve(52.8, 100, -0.4, 20.7));
                vectors.Add(new VCurve(46.9, 97.6, -1, 19.9));
                vectors.Add(new VLine(5.1, 55.8));
                vectors.Add(new VCurve(2.8, 50, -0.4, 20.7));
                vectors.Add(new VCurve(5.1, 44.2, -1, 19.9));
                vectors.Add(new VLine(46.9, 2.4));
                vectors.Add(new VCurve(52.8, 0, 0.4, 20.7));
                vectors.Add(new VCurve(58.5, 2.4, -1, 20.7));
                vectors.Add(new VLine(63.4, 7.2));
                vectors.Add(new VCurve(65.8, 13, 0.4, 20.7));
                vectors.Add(new VCurve(63.4, 18.9, -0.4, 20.7));
                vectors.Add(new VLine(44.5, 37.7));
                vectors.Add(new VLine(89.7, 37.7));
                vectors.Add(new VCurve(95.2, 40.1, 1.4, 22.8));
                vectors.Add(new VCurve(97.2, 45.9, -1.9, 18.6));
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
