using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// A single up chevron; it mirrors the down one across y = 50, so 100 - 29.2 = 70.8.
    /// </summary>
    public class AngleUpSymbol : AVSymbol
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
        /// Returns Symbols.AngleUp.
        /// </summary>
        public override Symbols Name
        {
            get { return Symbols.AngleUp; }
        }


        /// <summary>
        /// Returns the list of vector elements required for rendering the symbol.
        /// </summary>
        /// <param name="Index">Vector element index</param>
        /// <param name="Options">Icon element options</param>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A new list per call; indexes other than 0 return it empty.
            List<IVElement> l = new List<IVElement>();

            // One outline only, matching Count of 1.
            if (Index == 0)
            {
                // The path starts and ends at (100.0, 70.8) so the closing curve returns exactly
                // to the start.
                l.Add(new VMove(100.0, 70.8));
                l.Add(new VCurve(99.0, 73.1, -2.5, 20.7));
                l.Add(new VLine(94.0, 78.2));
                l.Add(new VCurve(91.7, 79.2, 2.5, 20.7));
                l.Add(new VCurve(89.4, 78.2, -2.5, 20.7));
                // The notch at y 38.8 is 18 units below the tip at 20.8, giving the stroke width.
                l.Add(new VLine(50.0, 38.8));
                l.Add(new VLine(10.6, 78.2));
                l.Add(new VCurve(8.3, 79.2, 2.5, 20.7));
                l.Add(new VCurve(6.0, 78.2, -2.5, 20.7));
                l.Add(new VLine(1.0, 73.1));
                l.Add(new VCurve(0.0, 70.8, 2.5, 20.7));
                l.Add(new VCurve(1.0, 68.5, -2.5, 20.7));
                l.Add(new VLine(47.7, 21.8));
                l.Add(new VCurve(50.0, 20.8, 2.5, 20.7));
                l.Add(new VCurve(52.3, 21.8, -2.5, 20.7));
                l.Add(new VLine(99.0, 68.5));
                l.Add(new VCurve(100.0, 70.8, 2.5, 20.7));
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
