/*
 * Supplies the Symbols.Archive outline in the MiscIcons category as three closed rounded-corner
 * paths in a box from 0 to 100 on each axis. Vectors picks one path by index. Count keeps callers
 * to indices 0 to 2, and any other index yields an empty list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class ArchiveSymbol : AVSymbol
    {
        /// <summary>
        /// Gets the category of vector symbol.
        /// Returns SymbolCategories.MiscIcons.
        /// </summary>
        public override SymbolCategories Category
        {
            get { return SymbolCategories.MiscIcons; }
        }


        /// <summary>
        /// Gets the name of the symbol.
        /// Returns Symbols.Archive.
        /// </summary>
        public override Symbols Name
        {
            get { return Symbols.Archive; }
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
                // Path 0 is a small bar from x 38.5 to 61.5 and y 42.3 to 50.0, centred on x = 50.
                // It lies wholly inside the area of path 1, so resizing path 1 must keep it
                // enclosed.
                case 0:
                    l.Add(new VMove(61.5, 46.2));
                    l.Add(new VCurve(60.4, 43.4, -1.0, -20.7));
                    l.Add(new VCurve(57.7, 42.3, 1.0, -20.7));
                    l.Add(new VLine(42.3, 42.3));
                    l.Add(new VCurve(39.6, 43.4, -1.0, -20.7));
                    l.Add(new VCurve(38.5, 46.2, 1.0, -20.7));
                    l.Add(new VCurve(39.6, 48.9, -1.0, -20.7));
                    l.Add(new VCurve(42.3, 50.0, 1.0, -20.7));
                    l.Add(new VLine(57.7, 50.0));
                    l.Add(new VCurve(60.4, 48.9, -1.0, -20.7));
                    // This curve returns to the start point (61.5, 46.2), so the bar outline meets
                    // itself before VClose.
                    l.Add(new VCurve(61.5, 46.2, 1.0, -20.7));
                    l.Add(new VClose());
                    break;
                // Path 1 is the large body, running x 3.8 to 96.2 and y 30.8 to 96.2. Each corner
                // is rounded by a pair of curves, for example (95.0, 95.0) then (92.3, 96.2).
                case 1:
                    l.Add(new VMove(96.2, 34.6));
                    l.Add(new VLine(96.2, 92.3));
                    l.Add(new VCurve(95.0, 95.0, -1.0, 20.7));
                    l.Add(new VCurve(92.3, 96.2, 1.0, 20.7));
                    l.Add(new VLine(7.7, 96.2));
                    l.Add(new VCurve(5.0, 95.0, -1.0, 20.7));
                    l.Add(new VCurve(3.8, 92.3, 1.0, 20.7));
                    l.Add(new VLine(3.8, 34.6));
                    l.Add(new VCurve(5.0, 31.9, -1.0, 20.7));
                    l.Add(new VCurve(7.7, 30.8, 1.0, 20.7));
                    l.Add(new VLine(92.3, 30.8));
                    l.Add(new VCurve(95.0, 31.9, -1.0, 20.7));
                    l.Add(new VCurve(96.2, 34.6, 1.0, 20.7));
                    l.Add(new VClose());
                    break;
                // Path 2 is a top strip from x 0 to 100 and y 3.8 to 26.9. It is 3.8 wider than
                // path 1 on each side, and a gap of 3.9 separates its bottom at 26.9 from path 1's
                // top at 30.8.
                case 2:
                    l.Add(new VMove(100.0, 7.7));
                    l.Add(new VLine(100.0, 23.1));
                    l.Add(new VCurve(98.9, 25.8, -1.0, 20.7));
                    l.Add(new VCurve(96.2, 26.9, 1.0, 20.7));
                    l.Add(new VLine(3.8, 26.9));
                    l.Add(new VCurve(1.1, 25.8, -1.0, 20.7));
                    l.Add(new VCurve(0.0, 23.1, 1.0, 20.7));
                    l.Add(new VLine(0.0, 7.7));
                    l.Add(new VCurve(1.1, 5.0, -1.0, 20.7));
                    l.Add(new VCurve(3.8, 3.8, 1.0, 20.7));
                    l.Add(new VLine(96.2, 3.8));
                    l.Add(new VCurve(98.9, 5.0, -1.0, 20.7));
                    l.Add(new VCurve(100.0, 7.7, 1.0, 20.7));
                    l.Add(new VClose());
                    break;
            }

            // An Index outside 0 to 2 matches no case and returns the empty list rather than
            // throwing.
            return l;
        }

        /// <summary>
        /// Gets the number of vector elements required for rendering the symbol.
        /// </summary>
        public override int Count
        {
            // Keep this in step with the case labels in Vectors: 3 means indices 0, 1 and 2
            // produce paths.
            get { return 3; }
        }
    }
}
