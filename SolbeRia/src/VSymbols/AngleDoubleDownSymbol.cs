/*
 * Supplies the outline of a double downward chevron as two closed paths in a box that runs from 0
 * to 100 on each axis. Count gives the number of paths. Vectors builds a new path each time it is
 * called, so indices 0 to Count - 1 each yield a shape, and any other index yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SolbeRia.Art.VSymbols
{
    public class AngleDoubleDownSymbol : AVSymbol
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
        /// Returns Symbols.AngleDoubleDown.
        /// </summary>
        public override Symbols Name
        {
            get { return Symbols.AngleDoubleDown; }
        }


        /// <summary>
        /// Returns the list of vector elements required for rendering the symbol.
        /// </summary>
        /// <param name="Index">Vector element index</param>
        /// <param name="Options">Icon element options</param>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A new list is built on every call, so a caller that changes the returned list does
            // not affect later calls.
            List<IVElement> l = new List<IVElement>();

            switch (Index)
            {
                // Path 0 is the lower chevron. It starts at the right end (100.0, 48.4), runs down
                // to the tip near (50.0, 98.4) and back up the left arm, then returns along the
                // inner edge through the notch at (50.0, 80.5).
                case 0:
                    l.Add(new VMove(100.0, 48.4));
                    l.Add(new VCurve(99.0, 50.7, -2.5, 20.7));
                    l.Add(new VLine(52.3, 97.4));
                    l.Add(new VCurve(50.0, 98.4, 2.5, 20.7));
                    l.Add(new VCurve(47.7, 97.4, -2.5, 20.7));
                    l.Add(new VLine(1.0, 50.7));
                    l.Add(new VCurve(0.0, 48.4, 2.5, 20.7));
                    l.Add(new VCurve(1.0, 46.1, -2.5, 20.7));
                    l.Add(new VLine(6.0, 41.1));
                    l.Add(new VCurve(8.3, 40.1, 2.5, 20.7));
                    l.Add(new VCurve(10.6, 41.1, -2.5, 20.7));
                    l.Add(new VLine(50.0, 80.5));
                    l.Add(new VLine(89.4, 41.1));
                    l.Add(new VCurve(91.7, 40.1, 2.5, 20.7));
                    l.Add(new VCurve(94.0, 41.1, -2.5, 20.7));
                    l.Add(new VLine(99.0, 46.1));
                    // This curve ends on the VMove start point, so the outline meets itself before
                    // VClose.
                    l.Add(new VCurve(100.0, 48.4, 2.5, 20.7));
                    l.Add(new VClose());
                    break;
                // Path 1 is path 0 moved up by 38.5 with x unchanged: the start y goes from 48.4
                // to 9.9 and the notch from 80.5 to 42.0. A shape change must be made in both
                // cases alike.
                case 1:
                    l.Add(new VMove(100.0, 9.9));
                    l.Add(new VCurve(99.0, 12.2, -2.5, 20.7));
                    l.Add(new VLine(52.3, 58.9));
                    l.Add(new VCurve(50.0, 59.9, 2.5, 20.7));
                    l.Add(new VCurve(47.7, 58.9, -2.5, 20.7));
                    l.Add(new VLine(1.0, 12.2));
                    l.Add(new VCurve(0.0, 9.9, 2.5, 20.7));
                    l.Add(new VCurve(1.0, 7.6, -2.5, 20.7));
                    l.Add(new VLine(6.0, 2.6));
                    l.Add(new VCurve(8.3, 1.6, 2.5, 20.7));
                    l.Add(new VCurve(10.6, 2.6, -2.5, 20.7));
                    l.Add(new VLine(50.0, 42.0));
                    l.Add(new VLine(89.4, 2.6));
                    l.Add(new VCurve(91.7, 1.6, 2.5, 20.7));
                    l.Add(new VCurve(94.0, 2.6, -2.5, 20.7));
                    l.Add(new VLine(99.0, 7.6));
                    l.Add(new VCurve(100.0, 9.9, 2.5, 20.7));
                    l.Add(new VClose());
                    break;
            }

            // An Index other than 0 or 1 matches no case and returns the empty list rather than
            // throwing.
            return l;
        }

        /// <summary>
        /// Gets the number of vector elements required for rendering the symbol.
        /// </summary>
        public override int Count
        {
            // Keep this in step with the case labels in Vectors: 2 means indices 0 and 1 produce
            // paths.
            get { return 2; }
        }
    }
}
