using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// A single right chevron; it mirrors the left one across x = 50, so 100 - 79.2 = 20.8.
    /// </summary>
    public class AngleRightSymbol : AVSymbol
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
        /// Returns Symbols.AngleRight.
        /// </summary>
        public override Symbols Name
        {
            get { return Symbols.AngleRight; }
        }


        /// <summary>
        /// Returns the list of vector elements required for rendering the symbol.
        /// </summary>
        /// <param name="Index">Vector element index</param>
        /// <param name="Options">Icon element options</param>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Built fresh per call; any Index other than 0 yields an empty list.
            List<IVElement> l = new List<IVElement>();

            // Only one outline exists, which matches Count of 1.
            if (Index == 0)
            {
                // The path starts and ends at the tip (79.2, 50.0), so the last curve meets the
                // start before VClose.
                l.Add(new VMove(79.2, 50.0));
                l.Add(new VCurve(78.2, 52.3, -2.5, 20.7));
                l.Add(new VLine(31.5, 99.0));
                l.Add(new VCurve(29.2, 100.0, 2.5, 20.7));
                l.Add(new VCurve(26.9, 99.0, -2.5, 20.7));
                l.Add(new VLine(21.8, 94.0));
                l.Add(new VCurve(20.8, 91.7, 2.5, 20.7));
                l.Add(new VCurve(21.8, 89.4, -2.5, 20.7));
                // The notch at x 61.2 sits 18 units inside the tip, which sets the stroke width.
                l.Add(new VLine(61.2, 50.0));
                l.Add(new VLine(21.8, 10.6));
                l.Add(new VCurve(20.8, 8.3, 2.5, 20.7));
                l.Add(new VCurve(21.8, 6.0, -2.5, 20.7));
                l.Add(new VLine(26.9, 1.0));
                l.Add(new VCurve(29.2, 0.0, 2.5, 20.7));
                l.Add(new VCurve(31.5, 1.0, -2.5, 20.7));
                l.Add(new VLine(78.2, 47.7));
                l.Add(new VCurve(79.2, 50.0, 2.5, 20.7));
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
