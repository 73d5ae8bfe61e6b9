using System;
using System.Collections.Generic;
using System.Drawing;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Two outlines built only from straight lines: an L-shaped axis and a filled area.
    /// </summary>
    public class AreaChartSymbol : AVSymbol
    {
        /// <summary>
        /// Gets the category of vector symbol.
        /// Returns SymbolCategories.ChartIcons.
        /// </summary>
        public override SymbolCategories Category
        {
            get { return SymbolCategories.ChartIcons; }
        }


        /// <summary>
        /// Gets the name of the symbol.
        /// Returns Symbols.AreaChart.
        /// </summary>
        public override Symbols Name
        {
            get { return Symbols.AreaChart; }
        }


        /// <summary>
        /// Returns the list of vector elements required for rendering the symbol.
        /// </summary>
        /// <param name="Index">Vector element index</param>
        /// <param name="Options">Icon element options</param>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A new list per call; indexes other than 0 and 1 give an empty list.
            List<IVElement> l = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // The axis is an L about 6.3 units thick, running from the top at y 12.5 down
                    // to the base at 87.5.
                    l.Add(new VMove(100, 81.3));
                    l.Add(new VLine(100, 87.5));
                    l.Add(new VLine(0, 87.5));
                    l.Add(new VLine(0, 12.5));
                    l.Add(new VLine(6.3, 12.5));
                    l.Add(new VLine(6.3, 81.3));
                    l.Add(new VLine(100, 81.3));
                    l.Add(new VClose());
                    break;
                case 1:
                    // The area sits on y 75, 6.3 units above the axis at 81.3, so the two outlines
                    // never touch.
                    l.Add(new VMove(81.3, 31.3));
                    l.Add(new VLine(93.8, 75));
                    l.Add(new VLine(12.5, 75));
                    l.Add(new VLine(12.5, 46.9));
                    l.Add(new VLine(34.4, 18.8));
                    l.Add(new VLine(62.5, 46.9));
                    // VClose draws the last edge from (62.5, 46.9) back to the start at (81.3,
                    // 31.3).
                    l.Add(new VClose());
                    break;
            }

            return l;
        }

        /// <summary>
        /// Gets the number of vector elements required for rendering the symbol.
        /// </summary>
        public override int Count
        {
            // Must equal the two cases in Vectors.
            get { return 2; }
        }
    }
}
