/*
 * Supplies the outline of a double left-pointing chevron as two closed paths in a box from 0 to
 * 100 on each axis. Count gives the number of paths. Vectors builds a new path per call, so
 * indices 0 to Count - 1 each yield a shape, and any other index yields an empty list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class AngleDoubleLeftSymbol : AVSymbol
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
        /// Returns Symbols.AngleDoubleLeft.
        /// </summary>
        public override Symbols Name
        {
            get { return Symbols.AngleDoubleLeft; }
        }


        /// <summary>
        /// Returns the list of vector elements required for rendering the symbol.
        /// </summary>
        /// <param name="Index">Vector element index</param>
        /// <param name="Options">Icon element options</param>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A new list is built on every call, so a caller that changes the result does not
            // affect later calls.
            List<IVElement> l = new List<IVElement>();

            switch (Index)
            {
                // Path 0 is the left chevron. It starts at the lower end (59.9, 91.7), reaches its
                // tip near (1.6, 50.0) and returns along the inner edge through the notch at
                // (19.5, 50.0).
                case 0:
                    l.Add(new VMove(59.9, 91.7));
                    l.Add(new VCurve(58.9, 94.0, -2.5, 20.7));
                    l.Add(new VLine(53.9, 99.0));
                    l.Add(new VCurve(51.6, 100.0, 2.5, 20.7));
                    l.Add(new VCurve(49.3, 99.0, -2.5, 20.7));
                    l.Add(new VLine(2.6, 52.3));
                    l.Add(new VCurve(1.6, 50.0, 2.5, 20.7));
                    l.Add(new VCurve(2.6, 47.7, -2.5, 20.7));
                    l.Add(new VLine(49.3, 1.0));
                    l.Add(new VCurve(51.6, 0.0, 2.5, 20.7));
                    l.Add(new VCurve(53.9, 1.0, -2.5, 20.7));
                    l.Add(new VLine(58.9, 6.0));
                    l.Add(new VCurve(59.9, 8.3, 2.5, 20.7));
                    l.Add(new VCurve(58.9, 10.6, -2.5, 20.7));
                    l.Add(new VLine(19.5, 50.0));
                    l.Add(new VLine(58.9, 89.4));
                    // This curve lands on the VMove start point, so the outline meets itself
                    // before VClose.
                    l.Add(new VCurve(59.9, 91.7, 2.5, 20.7));
                    l.Add(new VClose());
                    break;
                // Path 1 is path 0 moved right by 38.5 with y unchanged: the start x goes from
                // 59.9 to 98.4 and the notch from 19.5 to 58.0. A shape change must be made in
                // both cases alike.
                case 1:
                    l.Add(new VMove(98.4, 91.7));
                    l.Add(new VCurve(97.4, 94.0, -2.5, 20.7));
                    l.Add(new VLine(92.4, 99.0));
                    l.Add(new VCurve(90.1, 100.0, 2.5, 20.7));
                    l.Add(new VCurve(87.8, 99.0, -2.5, 20.7));
                    l.Add(new VLine(41.1, 52.3));
                    l.Add(new VCurve(40.1, 50.0, 2.5, 20.7));
                    l.Add(new VCurve(41.1, 47.7, -2.5, 20.7));
                    l.Add(new VLine(87.8, 1.0));
                    l.Add(new VCurve(90.1, 0.0, 2.5, 20.7));
                    l.Add(new VCurve(92.4, 1.0, -2.5, 20.7));
                    l.Add(new VLine(97.4, 6.0));
                    l.Add(new VCurve(98.4, 8.3, 2.5, 20.7));
                    l.Add(new VCurve(97.4, 10.6, -2.5, 20.7));
                    l.Add(new VLine(58.0, 50.0));
                    l.Add(new VLine(97.4, 89.4));
                    l.Add(new VCurve(98.4, 91.7, 2.5, 20.7));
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
