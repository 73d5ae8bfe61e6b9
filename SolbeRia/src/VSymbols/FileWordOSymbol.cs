/*
 * Supplies an outlined file-type icon as four vector pieces. Vectors returns a new path list for
 * one index, and Count reports how many indices exist. Pieces 0 to 2 draw the page, shared with
 * the other outlined file icons in this document. Piece 3 is one long closed outline of the symbol
 * on the page.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class FileWordOSymbol:AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.FileTypeIcons;} }
        public override Symbols Name { get { return Symbols.FileWordO;} }

        /// <summary>
        /// An Index outside 0 to 3 leaves the list empty. Every call builds its own list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
        var __ = new List<IVElement>();
        switch(Index)
            {
            // Page border over x 7.1 to 92.9 and y 0 to 100 with rounded corners, cut on a
            // diagonal from (62.5, 0) to (92.9, 30.4).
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
            // Closed shape filling the cut corner, x 64.3 to 85.3 and y 7.6 to 28.6.
            case  1:

                __.Add(new VMove(64.3, 7.6));
                __.Add(new VLine(64.3, 28.6));
                __.Add(new VLine(85.3, 28.6));
                __.Add(new VCurve(84.0, 26.3, 15.1, -10.5));
                __.Add(new VLine(66.6, 8.8));
                __.Add(new VCurve(64.3, 7.6, -15.1, -10.5));
                __.Add(new VClose());
                break;
            // Inner border about 7 units in from piece 0, notched above y 35.7 between x 57.1 and
            // 85.7.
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
            // One outline for the whole symbol, spanning x 20.1 to 79.9 and y 42.9 to 85.7. Its
            // points mirror about x 50: 20.1 pairs with 79.9, 24.1 with 75.9, 33.2 with 66.8, and
            // 42.1 with 57.9. The slanted strokes meet at short flat tops near y 54.7 and y 77.0.
            case  3:

                __.Add(new VMove(20.1, 42.9));
                __.Add(new VLine(20.1, 48.8));
                __.Add(new VLine(24.1, 48.8));
                __.Add(new VLine(33.2, 85.7));
                __.Add(new VLine(42.1, 85.7));
                __.Add(new VLine(49.2, 58.6));
                __.Add(new VCurve(49.8, 56.1, -5.3, -5.5));
                __.Add(new VCurve(49.9, 54.7, 16.9, -2.8));
                __.Add(new VLine(50.1, 54.7));
                __.Add(new VLine(50.3, 56.1));
                __.Add(new VCurve(50.5, 57.2, -34.6, 2.3));
                __.Add(new VCurve(50.8, 58.6, 14.5, -4.0));
                // Right half of the lower edge: from (57.9, 85.7) to (66.8, 85.7), then up to the
                // serif at y 48.8, mirroring the left half from (42.1, 85.7) to (33.2, 85.7).
                __.Add(new VLine(57.9, 85.7));
                __.Add(new VLine(66.8, 85.7));
                __.Add(new VLine(75.9, 48.8));
                __.Add(new VLine(79.9, 48.8));
                __.Add(new VLine(79.9, 42.9));
                __.Add(new VLine(63.1, 42.9));
                __.Add(new VLine(63.1, 48.8));
                __.Add(new VLine(68.1, 48.8));
                __.Add(new VLine(62.6, 73.3));
                __.Add(new VCurve(62.2, 75.8, -5.9, -4.2));
                __.Add(new VLine(62.1, 77.0));
                __.Add(new VLine(61.9, 77.0));
                __.Add(new VLine(61.7, 75.8));
                __.Add(new VCurve(61.5, 74.7, -26.1, 0.2));
                __.Add(new VCurve(61.2, 73.3, 13.8, -0.8));
                // Inner edge runs from (61.2, 73.3) up to y 42.9 and across the gap from x 53.2 to
                // 46.8, then down to (38.8, 73.3). This cuts the space between the strokes out of
                // the same path instead of using a separate piece.
                __.Add(new VLine(53.2, 42.9));
                __.Add(new VLine(46.8, 42.9));
                __.Add(new VLine(38.8, 73.3));
                __.Add(new VCurve(38.5, 74.6, -13.0, -1.4));
                __.Add(new VCurve(38.3, 75.8, 22.1, 0.1));
                __.Add(new VLine(38.1, 77.0));
                __.Add(new VLine(37.9, 77.0));
                __.Add(new VLine(37.8, 75.8));
                __.Add(new VCurve(37.4, 73.3, 5.9, -4.2));
                __.Add(new VLine(31.9, 48.8));
                __.Add(new VLine(36.9, 48.8));
                __.Add(new VLine(36.9, 42.9));
                __.Add(new VLine(20.1, 42.9));
                __.Add(new VClose());
                break;
            }
        return __;
        }
        /// <summary>
        /// Counts cases 0 to 3 in Vectors and has to change whenever a case is added or removed.
        /// </summary>
        public override int Count { get { return 4; } }
    }
}
