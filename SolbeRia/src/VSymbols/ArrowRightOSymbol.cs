using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// A class representing a arrow-right-o Vector Icon.
    /// </summary>
    public class ArrowRightOSymbol : AVSymbol
    {

        /// <summary>
        /// Gets the name of the <see cref="Symbols" />.
        /// </summary>
        /// <value>The name.</value>
        public override Symbols Name
        {
            get { return Symbols.ArrowRightO; }
        }

        /// <summary>
        /// Gets the type of the <see cref="VSymbolTypes" />.
        /// </summary>
        /// <value>The type.</value>
        public override VSymbolTypes Type
        {
            // Custom type; the shape is computed from Options.Size rather than fixed.
            get { return VSymbolTypes.Custom; }
        }

        /// <summary>
        /// Gets the <see cref="SymbolCategories" /> that the symbol belongs to.
        /// </summary>
        /// <value>The category.</value>
        public override SymbolCategories Category
        {
            get { return SymbolCategories.DirectionalIcons; }
        }

      

        /// <summary>
        /// Gets a value indicating whether a custom size can be applied to the vector icon.
        /// </summary>
        /// <value><c>true</c> if the symbol has size; otherwise, <c>false</c>.</value>
        public override bool HasSize
        {
            // True because Vectors reads Options.Size to shape the arrow.
            get { return true; }
        }

        /// <summary>
        /// Draws the vector.
        /// </summary>
        /// <param name="Index">The index.</param>
        /// <returns>List&lt;IVElement&gt;.</returns>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {

            // Size is clamped to 5..99. For example, 150 becomes 99 and 0 becomes 5.
            int iSize = Options.Size;
            if (Options.Size > 99)
            {
                iSize = 99;
            }
            else if (Options.Size < 5)
            {
                iSize = 5;
            }

            List<IVElement> vectors = new List<IVElement>();

                // Truncation to int gives whole-unit steps. At size 40, iAlt1 = 14 (shaft
                // half-height), iAlt2 = 30 (head length) and iWL = 30 (head half-height).
                int iAlt1 = (int)(iSize*.35);
                int iAlt2 = (int)(iSize*.75);
                // The cap at 50 keeps the head inside 0..100 vertically once size exceeds 66. At
                // size 99, iWL = 50, so the head spans y 0 to 100 and iAlt2 = 74.
                double w = Math.Min(50, iSize*.75);
                int iWL = (int)w;

                // The tip is always at (100, 50). The shaft runs left to x 0, with the head base
                // at x = 100 - iAlt2.
                vectors.Add(new VMove(100, 50));

                vectors.Add(new VLine(100 - iAlt2, 50 + iWL));
                vectors.Add(new VLine(100 - iAlt2, 50 + iAlt1));
                vectors.Add(new VLine(0, 50 + iAlt1));
                vectors.Add(new VLine(0, 50 - iAlt1));
                vectors.Add(new VLine(100 - iAlt2, 50 - iAlt1));
                vectors.Add(new VLine(100 - iAlt2, 50 - iWL));
                vectors.Add(new VClose());

            
            return vectors;
        }

        /// <summary>
        /// Gets the count of elements in the icon.
        /// </summary>
        /// <value>The count.</value>
        public override int Count
        {
            // Must match Vectors, which always yields a single shape.
            get { return 1; }
        }

    }
}
