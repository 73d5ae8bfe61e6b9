using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// A single down chevron, the same shape as one of the double-down chevrons, moved to y 29.2,
    /// which is 48.4 - 19.2.
    /// </summary>
    public class AngleDownSymbol : AVSymbol
    {
        /// <summary>
        /// Gets the category of vector symbol.
        /// Returns SymbolCategories.DirectionalIcons.
        /// </summary>
        public override SymbolCategories Category
        {
            get { return SymbolCategories.DirectionalIcons; }
        }


        /// <summary>
        /// Gets the name of the symbol.
        /// Returns Symbols.AngleDown.
        /// </summary>
        public override Symbols Name
        {
            get { return Symbols.AngleDown; }
        }


        /// <summary>
        /// Returns the list of vector elements required for rendering the symbol.
        /// </summary>
        /// <param name="Index">Vector element index</param>
        /// <param name="Options">Icon element options</param>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Returned empty for any Index other than 0.
            List<IVElement> l = new List<IVElement>();

            // A single outline, so an if is used instead of a switch; Count must stay 1 to match.
            if (Index == 0)
            {
                // The path starts and ends at (100.0, 29.2) so the final curve closes the outline
                // cleanly.
                l.Add(new VMove(100.0, 29.2));
                l.Add(new VCurve(99.0, 31.5, -2.5, 20.7));
                l.Add(new VLine(52.3, 78.2));
                l.Add(new VCurve(50.0, 79.2, 2.5, 20.7));
                l.Add(new VCurve(47.7, 78.2, -2.5, 20.7));
                l.Add(new VLine(1.0, 31.5));
                l.Add(new VCurve(0.0, 29.2, 2.5, 20.7));
                l.Add(new VCurve(1.0, 26.9, -2.5, 20.7));
                l.Add(new VLine(6.0, 21.8));
                l.Add(new VCurve(8.3, 20.8, 2.5, 20.7));
                l.Add(new VCurve(10.6, 21.8, -2.5, 20.7));
                // The notch at (50.0, 61.2) sits 18 units above the tip at 79.2, which sets the
                // stroke width.
                l.Add(new VLine(50.0, 61.2));
                l.Add(new VLine(89.4, 21.8));
                l.Add(new VCurve(91.7, 20.8, 2.5, 20.7));
                l.Add(new VCurve(94.0, 21.8, -2.5, 20.7));
                l.Add(new VLine(99.0, 26.9));
                l.Add(new VCurve(100.0, 29.2, 2.5, 20.7));
                l.Add(new VClose());
            }

            return l;
        }

        /// <summary>
        /// Gets the number of vector elements required for rendering the symbol.
        /// </summary>
        public override int Count
        {
            // Must stay 1 while Vectors draws only Index 0.
            get { return 1; }
        }
    }
}
