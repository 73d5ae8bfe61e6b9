using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// A class representing a arrow-right Vector Icon.
    /// </summary>
    public class ArrowRightSymbol : AVSymbol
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
            get { return Symbols.ArrowRight; }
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
            
                // The outline starts at the tip (97.2, 50) and closes back onto it. This mirrors
                // ArrowLeftSymbol across x = 50.
                vectors.Add(new VMove(97.2, 50));
                vectors.Add(new VCurve(94.9, 55.8, 0.9, 20.7));
                vectors.Add(new VLine(53.1, 97.6));
                vectors.Add(new VCurve(47.2, 100, 1, 19.9));
                vectors.Add(new VCurve(41.5, 97.6, -1.5, 19.9));
                vectors.Add(new VLine(36.6, 92.8));
                vectors.Add(new VCurve(34.2, 87, 0.4, 20.7));
                vectors.Add(new VCurve(36.6, 81.1, -0.4, 20.7));
                vectors.Add(new VLine(55.5, 62.3));
                // The shaft spans y 37.7 to 62.3, and its tail ends at x 2.8.
                vectors.Add(new VLine(10.3, 62.3));
                vectors.Add(new VCurve(4.8, 59.9, 1.4, 22.8));
                vectors.Add(new VCurve(2.8, 54.1, -1.9, 18.6));
                vectors.Add(new VLine(2.8, 45.9));
                vectors.Add(new VCurve(4.8, 40.1, 1.9, 18.6));
                vectors.Add(new VCurve(10.3, 37.7, -1.4, 22.8));
                vectors.Add(new VLine(55.5, 37.7));
                vectors.Add(new VLine(36.6, 18.8));
                vectors.Add(new VCurve(34.2, 13, -0.9, 21.5));
                vectors.Add(new VCurve(36.6, 7.3, 0.9, 21.5));
                vectors.Add(new VLine(41.5, 2.4));
                vectors.Add(new VCurve(47.2, 0, 1, 20.7));
                vectors.Add(new VCurve(53.1, 2.4, -0.4, 20.7));
                vectors.Add(new VLine(94.9, 44.2));
                vectors.Add(new VCurve(97.2, 50, -2.3, 21.5));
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
