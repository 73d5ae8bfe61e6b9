/*
 * Supplies the outline of a double right-pointing chevron as two closed paths in a box from 0 to
 * 100 on each axis. Count gives the number of paths. Vectors builds a new path per call, so
 * indices 0 to Count - 1 each yield a shape, and any other index yields an empty list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class AngleDoubleRightSymbol : AVSymbol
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
        /// Returns Symbols.AngleDoubleRight.
        /// </summary>
        public override Symbols Name
        {
            get { return Symbols.AngleDoubleRight; }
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
                // Path 0 is the left chevron. It starts at its tip (59.9, 50.0), sweeps down and
                // back to the notch at (42.0, 50.0), then up and around to the top arm.
                case 0:
                    l.Add(new VMove(59.9, 50.0));
                    l.Add(new VCurve(58.9, 52.3, -2.5, 20.7));
                    l.Add(new VLine(12.2, 99.0));
                    l.Add(new VCurve(9.9, 100.0, 2.5, 20.7));
                    l.Add(new VCurve(7.6, 99.0, -2.5, 20.7));
                    l.Add(new VLine(2.6, 94.0));
                    l.Add(new VCurve(1.6, 91.7, 2.5, 20.7));
                    l.Add(new VCurve(2.6, 89.4, -2.5, 20.7));
                    l.Add(new VLine(42.0, 50.0));
                    l.Add(new VLine(2.6, 10.6));
                    l.Add(new VCurve(1.6, 8.3, 2.5, 20.7));
                    l.Add(new VCurve(2.6, 6.0, -2.5, 20.7));
                    l.Add(new VLine(7.6, 1.0));
                    l.Add(new VCurve(9.9, 0.0, 2.5, 20.7));
                    l.Add(new VCurve(12.2, 1.0, -2.5, 20.7));
                    l.Add(new VLine(58.9, 47.7));
                    // This curve lands on the VMove start point, so the outline meets itself
                    // before VClose.
                    l.Add(new VCurve(59.9, 50.0, 2.5, 20.7));
                    l.Add(new VClose());
                    break;
                // Path 1 is path 0 moved right by 38.5 with y unchanged: the tip x goes from 59.9
                // to 98.4 and the notch from 42.0 to 80.5. A shape change must be made in both
                // cases alike.
                case 1:
                    l.Add(new VMove(98.4, 50.0));
                    l.Add(new VCurve(97.4, 52.3, -2.5, 20.7));
                    l.Add(new VLine(50.7, 99.0));
                    l.Add(new VCurve(48.4, 100.0, 2.5, 20.7));
                    l.Add(new VCurve(46.1, 99.0, -2.5, 20.7));
                    l.Add(new VLine(41.1, 94.0));
                    l.Add(new VCurve(40.1, 91.7, 2.5, 20.7));
                    l.Add(new VCurve(41.1, 89.4, -2.5, 20.7));
                    l.Add(new VLine(80.5, 50.0));
                    l.Add(new VLine(41.1, 10.6));
                    l.Add(new VCurve(40.1, 8.3, 2.5, 20.7));
                    l.Add(new VCurve(41.1, 6.0, -2.5, 20.7));
                    l.Add(new VLine(46.1, 1.0));
                    l.Add(new VCurve(48.4, 0.0, 2.5, 20.7));
                    l.Add(new VCurve(50.7, 1.0, -2.5, 20.7));
                    l.Add(new VLine(97.4, 47.7));
                    l.Add(new VCurve(98.4, 50.0, 2.5, 20.7));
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
