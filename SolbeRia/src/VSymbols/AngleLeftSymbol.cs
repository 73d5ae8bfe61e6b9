using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// A single left chevron, the outer chevron of the double-left shape shifted right by 19.2
    /// units, for example 59.9 + 19.3 = 79.2.
    /// </summary>
    public class AngleLeftSymbol : AVSymbol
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
        /// Returns Symbols.AngleLeft.
        /// </summary>
        public override Symbols Name
        {
            get { return Symbols.AngleLeft; }
        }


        /// <summary>
        /// Returns the list of vector elements required for rendering the symbol.
        /// </summary>
        /// <param name="Index">Vector element index</param>
        /// <param name="Options">Icon element options</param>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A new list each call; an unknown Index leaves it empty.
            List<IVElement> l = new List<IVElement>();

            // Only Index 0 exists, matching Count of 1.
            if (Index == 0)
            {
                // Unlike the other angles, the path starts on the upper arm at (79.2, 8.3), and
                // the last curve returns to that same point.
                l.Add(new VMove(79.2, 8.3));
                l.Add(new VCurve(78.2, 10.6, -2.5, 20.7));
                // The notch at x 38.8 lies 18 units inside the tip at 20.8, giving the stroke
                // width.
                l.Add(new VLine(38.8, 50.0));
                l.Add(new VLine(78.2, 89.4));
                l.Add(new VCurve(79.2, 91.7, 2.5, 20.7));
                l.Add(new VCurve(78.2, 94.0, -2.5, 20.7));
                l.Add(new VLine(73.1, 99.0));
                l.Add(new VCurve(70.8, 100.0, 2.5, 20.7));
                l.Add(new VCurve(68.5, 99.0, -2.5, 20.7));
                l.Add(new VLine(21.8, 52.3));
                l.Add(new VCurve(20.8, 50.0, 2.5, 20.7));
                l.Add(new VCurve(21.8, 47.7, -2.5, 20.7));
                l.Add(new VLine(68.5, 1.0));
                l.Add(new VCurve(70.8, 0.0, 2.5, 20.7));
                l.Add(new VCurve(73.1, 1.0, -2.5, 20.7));
                l.Add(new VLine(78.2, 6.0));
                l.Add(new VCurve(79.2, 8.3, 2.5, 20.7));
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
