/*
 * Supplies the outline of a double upward chevron as two closed paths in a box from 0 to 100 on
 * each axis. Count gives the number of paths. Vectors builds a new path per call, so indices 0 to
 * Count - 1 each yield a shape, and any other index yields an empty list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class AngleDoubleUpSymbol : AVSymbol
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
        /// Returns Symbols.AngleDoubleUp.
        /// </summary>
        public override Symbols Name
        {
            get { return Symbols.AngleDoubleUp; }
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
                // Path 0 is the lower chevron. It starts at the right end (100.0, 90.1), passes
                // through the inner notch at (50.0, 58.0) and reaches its tip near (50.0, 40.1).
                case 0:
                    l.Add(new VMove(100.0, 90.1));
                    l.Add(new VCurve(99.0, 92.4, -2.5, 20.7));
                    l.Add(new VLine(94.0, 97.4));
                    l.Add(new VCurve(91.7, 98.4, 2.5, 20.7));
                    l.Add(new VCurve(89.4, 97.4, -2.5, 20.7));
                    l.Add(new VLine(50.0, 58.0));
                    l.Add(new VLine(10.6, 97.4));
                    l.Add(new VCurve(8.3, 98.4, 2.5, 20.7));
                    l.Add(new VCurve(6.0, 97.4, -2.5, 20.7));
                    l.Add(new VLine(1.0, 92.4));
                    l.Add(new VCurve(0.0, 90.1, 2.5, 20.7));
                    l.Add(new VCurve(1.0, 87.8, -2.5, 20.7));
                    l.Add(new VLine(47.7, 41.1));
                    l.Add(new VCurve(50.0, 40.1, 2.5, 20.7));
                    l.Add(new VCurve(52.3, 41.1, -2.5, 20.7));
                    l.Add(new VLine(99.0, 87.8));
                    // This curve lands on the VMove start point, so the outline meets itself
                    // before VClose.
                    l.Add(new VCurve(100.0, 90.1, 2.5, 20.7));
                    l.Add(new VClose());
                    break;
                // Path 1 is path 0 moved up by 38.5 with x unchanged: the start y goes from 90.1
                // to 51.6 and the notch from 58.0 to 19.5. A shape change must be made in both
                // cases alike.
                case 1:
                    l.Add(new VMove(100.0, 51.6));
                    l.Add(new VCurve(99.0, 53.9, -2.5, 20.7));
                    l.Add(new VLine(94.0, 58.9));
                    l.Add(new VCurve(91.7, 59.9, 2.5, 20.7));
                    l.Add(new VCurve(89.4, 58.9, -2.5, 20.7));
                    l.Add(new VLine(50.0, 19.5));
                    l.Add(new VLine(10.6, 58.9));
                    l.Add(new VCurve(8.3, 59.9, 2.5, 20.7));
                    l.Add(new VCurve(6.0, 58.9, -2.5, 20.7));
                    l.Add(new VLine(1.0, 53.9));
                    l.Add(new VCurve(0.0, 51.6, 2.5, 20.7));
                    l.Add(new VCurve(1.0, 49.3, -2.5, 20.7));
                    l.Add(new VLine(47.7, 2.6));
                    l.Add(new VCurve(50.0, 1.6, 2.5, 20.7));
                    l.Add(new VCurve(52.3, 2.6, -2.5, 20.7));
                    l.Add(new VLine(99.0, 49.3));
                    l.Add(new VCurve(100.0, 51.6, 2.5, 20.7));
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
