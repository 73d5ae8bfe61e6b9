/*
 * Supplies one file-type icon as five vector pieces: Vectors turns a piece index into a new list
 * of path elements, and Count reports how many indices hold a piece. Each piece starts with a
 * VMove and ends with a VClose, so each index is one closed outline that a caller fetches on its
 * own. The first two numbers given to every element lie between 0 and 100.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Category and Name are constants, and the geometry reads no instance state, so one instance
    /// can serve any number of calls.
    /// </summary>
    public class FilePowerpointOSymbol:AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.FileTypeIcons;} }
        public override Symbols Name { get { return Symbols.FilePowerpointO;} }

        /// <summary>
        /// An Index outside 0 to 4 matches no case and returns an empty list, not an exception. A
        /// new list is built on each call, so a caller can change the result without affecting
        /// later calls.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
        var __ = new List<IVElement>();
        switch(Index)
            {
            // Page border spanning x 7.1 to 92.9 and y 0 to 100, with curve pairs rounding each
            // corner; the corner between (62.5, 0) and (92.9, 30.4) is cut on a diagonal.
            case 0:

                __.Add(new VMove(89.1, 21.2));
                __.Add(new VCurve(91.7, 25.4, -7.0, 9.7));
                __.Add(new VCurve(92.9, 30.4, 6.8, 9.8));
                __.Add(new VLine(92.9, 94.6));
                __.Add(new VCurve(91.3, 98.4, 0.3, 20.7));
                __.Add(new VCurve(87.5, 100.0, -0.3, 20.7));
                __.Add(new VLine(12.5, 100.0));
                __.Add(new VCurve(8.7, 98.4, 0.3, 20.7));
                __.Add(new VCurve(7.1, 94.6, -0.3, 20.7));
                __.Add(new VLine(7.1, 5.4));
                __.Add(new VCurve(8.7, 1.6, 0.3, 20.7));
                __.Add(new VCurve(12.5, 0.0, -0.3, 20.7));
                __.Add(new VLine(62.5, 0.0));
                __.Add(new VCurve(67.4, 1.1, -6.8, 9.8));
                __.Add(new VCurve(71.7, 3.8, 7.0, 9.7));
                __.Add(new VClose());
                break;
            // Small closed shape in the cut corner, spanning x 64.3 to 85.3 and y 7.6 to 28.6.
            case  1:

                __.Add(new VMove(64.3, 7.6));
                __.Add(new VLine(64.3, 28.6));
                __.Add(new VLine(85.3, 28.6));
                __.Add(new VCurve(84.0, 26.3, 15.1, -10.5));
                __.Add(new VLine(66.6, 8.8));
                __.Add(new VCurve(64.3, 7.6, -15.1, -10.5));
                __.Add(new VClose());
                break;
            // Inner border about 7 units inside piece 0 (x 14.3 to 85.7, y 7.1 to 92.9), notched
            // from x 57.1 to 85.7 above y 35.7 to clear piece 1; pieces 0 to 2 match the other
            // outlined file icons in this document.
            case  2:

                __.Add(new VMove(85.7, 92.9));
                __.Add(new VLine(85.7, 35.7));
                __.Add(new VLine(62.5, 35.7));
                __.Add(new VCurve(58.7, 34.2, 0.3, 20.7));
                __.Add(new VCurve(57.1, 30.4, -0.3, 20.7));
                __.Add(new VLine(57.1, 7.1));
                __.Add(new VLine(14.3, 7.1));
                __.Add(new VLine(14.3, 92.9));
                __.Add(new VLine(85.7, 92.9));
                __.Add(new VClose());
                break;
            // Main symbol on the page, spanning x 30.4 to 65.8 and y 42.9 to 85.7: straight runs
            // on the left and a chain of curves on the right between y 42.9 and 70.5.
            case  3:

                __.Add(new VMove(30.4, 79.8));
                __.Add(new VLine(30.4, 85.7));
                __.Add(new VLine(48.6, 85.7));
                __.Add(new VLine(48.6, 79.8));
                __.Add(new VLine(43.4, 79.8));
                __.Add(new VLine(43.4, 70.5));
                __.Add(new VLine(51.1, 70.5));
                __.Add(new VCurve(57.6, 69.6, 13.4, -8.1));
                __.Add(new VCurve(63.6, 64.8, -1.7, -17.9));
                __.Add(new VCurve(65.8, 56.6, -2.3, -14.2));
                __.Add(new VCurve(63.7, 48.8, 3.7, -14.1));
                __.Add(new VCurve(58.1, 43.9, 0.8, -15.8));
                __.Add(new VCurve(50.9, 42.9, -11.8, -9.0));
                __.Add(new VLine(30.4, 42.9));
                __.Add(new VLine(30.4, 48.8));
                __.Add(new VLine(35.5, 48.8));
                __.Add(new VLine(35.5, 79.8));
                __.Add(new VLine(30.4, 79.8));
                __.Add(new VClose());
                break;
            // Spans x 43.4 to 57.9 and y 49.2 to 64.2, inside the curved region of piece 3; how
            // the overlap looks depends on how the caller fills the two pieces.
            case  4:

                __.Add(new VMove(50.1, 64.2));
                __.Add(new VLine(43.4, 64.2));
                __.Add(new VLine(43.4, 49.2));
                __.Add(new VLine(50.1, 49.2));
                __.Add(new VCurve(54.7, 50.2, 9.8, 13.0));
                __.Add(new VCurve(57.9, 56.6, -7.6, 28.1));
                __.Add(new VCurve(54.4, 63.3, 8.5, 30.2));
                __.Add(new VCurve(50.1, 64.2, -8.1, 11.2));
                __.Add(new VClose());
                break;
            }
        return __;
        }
        /// <summary>
        /// Has to match the cases 0 to 4 in Vectors and change with them whenever a case is added
        /// or removed.
        /// </summary>
        public override int Count { get { return 5; } }
    }
}
