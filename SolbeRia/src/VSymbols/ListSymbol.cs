/*
 * Supplies the vector outline of the List symbol as eight closed rounded rectangles, one per index
 * from 0 to Count - 1. Vectors returns each one as a new list of path elements, with coordinates
 * from 0 to 100. Four are squares of side 14.3 along x 0 to 14.3, and four are bars from x 21.4 to
 * 100. They share four rows spaced about 21.4 apart in y. Every shape uses the same element order
 * and the same corner parameters, so the cases differ only in coordinates.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class ListSymbol : AVSymbol
    {
        /// <summary>
        /// The same grouping constant as the other list symbols.
        /// </summary>
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TextEditorIcons; }
        }

        /// <summary>
        /// Fixed value tying this class to Symbols.List.
        /// </summary>
        public override Symbols Name
        {
            get { return Symbols.List; }
        }

        /// <summary>
        /// Returns a new list each call. Any Index outside 0 to 7 matches no case and yields an
        /// empty list instead of an exception.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var elms = new List<IVElement>();
            switch (Index)
            {
                // Square in the row y 75 to 89.3. The path begins at (14.3, 76.8), traces the x =
                // 14.3 side first and returns to that point before the close.
                case 0:
                    elms.Add(new VMove(14.3, 76.8));
                    elms.Add(new VLine(14.3, 87.5));
                    elms.Add(new VCurve(13.8, 88.8, -1, 20.7));
                    elms.Add(new VCurve(12.5, 89.3, 1, 20.7));
                    elms.Add(new VLine(1.8, 89.3));
                    elms.Add(new VCurve(0.5, 88.8, -1, 20.7));
                    elms.Add(new VCurve(0, 87.5, 1, 20.7));
                    elms.Add(new VLine(0, 76.8));
                    elms.Add(new VCurve(0.5, 75.5, -1, 20.7));
                    elms.Add(new VCurve(1.8, 75, 1, 20.7));
                    elms.Add(new VLine(12.5, 75));
                    elms.Add(new VCurve(13.8, 75.5, -1, 20.7));
                    elms.Add(new VCurve(14.3, 76.8, 1, 20.7));
                    elms.Add(new VClose());
                    break;

                // The next square, 21.4 lower in y (75 - 53.6).
                case 1:
                    elms.Add(new VMove(14.3, 55.4));
                    elms.Add(new VLine(14.3, 66.1));
                    elms.Add(new VCurve(13.8, 67.3, -1, 20.7));
                    elms.Add(new VCurve(12.5, 67.9, 1, 20.7));
                    elms.Add(new VLine(1.8, 67.9));
                    elms.Add(new VCurve(0.5, 67.3, -1, 20.7));
                    elms.Add(new VCurve(0, 66.1, 1, 20.7));
                    elms.Add(new VLine(0, 55.4));
                    elms.Add(new VCurve(0.5, 54.1, -1, 20.7));
                    elms.Add(new VCurve(1.8, 53.6, 1, 20.7));
                    elms.Add(new VLine(12.5, 53.6));
                    elms.Add(new VCurve(13.8, 54.1, -1, 20.7));
                    elms.Add(new VCurve(14.3, 55.4, 1, 20.7));
                    elms.Add(new VClose());
                    break;

                // The third square, y 32.1 to 46.4, 21.5 lower than case 1.
                case 2:
                    elms.Add(new VMove(14.3, 33.9));
                    elms.Add(new VLine(14.3, 44.6));
                    elms.Add(new VCurve(13.8, 45.9, -1, 20.7));
                    elms.Add(new VCurve(12.5, 46.4, 1, 20.7));
                    elms.Add(new VLine(1.8, 46.4));
                    elms.Add(new VCurve(0.5, 45.9, -1, 20.7));
                    elms.Add(new VCurve(0, 44.6, 1, 20.7));
                    elms.Add(new VLine(0, 33.9));
                    elms.Add(new VCurve(0.5, 32.7, -1, 20.7));
                    elms.Add(new VCurve(1.8, 32.1, 1, 20.7));
                    elms.Add(new VLine(12.5, 32.1));
                    elms.Add(new VCurve(13.8, 32.7, -1, 20.7));
                    elms.Add(new VCurve(14.3, 33.9, 1, 20.7));
                    elms.Add(new VClose());
                    break;

                // Bar in case 0's row, from x 21.4 to 100: 78.6 long, with a 7.1 gap after the
                // square's edge at 14.3. Indices do not follow rows here, since this bar comes
                // before the last square.
                case 3:
                    elms.Add(new VMove(100, 76.8));
                    elms.Add(new VLine(100, 87.5));
                    elms.Add(new VCurve(99.5, 88.8, -1, 20.7));
                    elms.Add(new VCurve(98.2, 89.3, 1, 20.7));
                    elms.Add(new VLine(23.2, 89.3));
                    elms.Add(new VCurve(22, 88.8, -1, 20.7));
                    elms.Add(new VCurve(21.4, 87.5, 1, 20.7));
                    elms.Add(new VLine(21.4, 76.8));
                    elms.Add(new VCurve(22, 75.5, -1, 20.7));
                    elms.Add(new VCurve(23.2, 75, 1, 20.7));
                    elms.Add(new VLine(98.2, 75));
                    elms.Add(new VCurve(99.5, 75.5, -1, 20.7));
                    elms.Add(new VCurve(100, 76.8, 1, 20.7));
                    elms.Add(new VClose());
                    break;

                // The fourth square, in the lowest row, y 10.7 to 25.
                case 4:
                    elms.Add(new VMove(14.3, 12.5));
                    elms.Add(new VLine(14.3, 23.2));
                    elms.Add(new VCurve(13.8, 24.5, -1, 20.7));
                    elms.Add(new VCurve(12.5, 25, 1, 20.7));
                    elms.Add(new VLine(1.8, 25));
                    elms.Add(new VCurve(0.5, 24.5, -1, 20.7));
                    elms.Add(new VCurve(0, 23.2, 1, 20.7));
                    elms.Add(new VLine(0, 12.5));
                    elms.Add(new VCurve(0.5, 11.2, -1, 20.7));
                    elms.Add(new VCurve(1.8, 10.7, 1, 20.7));
                    elms.Add(new VLine(12.5, 10.7));
                    elms.Add(new VCurve(13.8, 11.2, -1, 20.7));
                    elms.Add(new VCurve(14.3, 12.5, 1, 20.7));
                    elms.Add(new VClose());
                    break;

                // Bar in case 1's row, y 53.6 to 67.9.
                case 5:
                    elms.Add(new VMove(100, 55.4));
                    elms.Add(new VLine(100, 66.1));
                    elms.Add(new VCurve(99.5, 67.3, -1, 20.7));
                    elms.Add(new VCurve(98.2, 67.9, 1, 20.7));
                    elms.Add(new VLine(23.2, 67.9));
                    elms.Add(new VCurve(22, 67.3, -1, 20.7));
                    elms.Add(new VCurve(21.4, 66.1, 1, 20.7));
                    elms.Add(new VLine(21.4, 55.4));
                    elms.Add(new VCurve(22, 54.1, -1, 20.7));
                    elms.Add(new VCurve(23.2, 53.6, 1, 20.7));
                    elms.Add(new VLine(98.2, 53.6));
                    elms.Add(new VCurve(99.5, 54.1, -1, 20.7));
                    elms.Add(new VCurve(100, 55.4, 1, 20.7));
                    elms.Add(new VClose());
                    break;

                // Bar in case 2's row, y 32.1 to 46.4.
                case 6:
                    elms.Add(new VMove(100, 33.9));
                    elms.Add(new VLine(100, 44.6));
                    elms.Add(new VCurve(99.5, 45.9, -1, 20.7));
                    elms.Add(new VCurve(98.2, 46.4, 1, 20.7));
                    elms.Add(new VLine(23.2, 46.4));
                    elms.Add(new VCurve(22, 45.9, -1, 20.7));
                    elms.Add(new VCurve(21.4, 44.6, 1, 20.7));
                    elms.Add(new VLine(21.4, 33.9));
                    elms.Add(new VCurve(22, 32.7, -1, 20.7));
                    elms.Add(new VCurve(23.2, 32.1, 1, 20.7));
                    elms.Add(new VLine(98.2, 32.1));
                    elms.Add(new VCurve(99.5, 32.7, -1, 20.7));
                    elms.Add(new VCurve(100, 33.9, 1, 20.7));
                    elms.Add(new VClose());
                    break;

                // Bar in case 4's row, y 10.7 to 25, which completes the four rows.
                case 7:
                    elms.Add(new VMove(100, 12.5));
                    elms.Add(new VLine(100, 23.2));
                    elms.Add(new VCurve(99.5, 24.5, -1, 20.7));
                    elms.Add(new VCurve(98.2, 25, 1, 20.7));
                    elms.Add(new VLine(23.2, 25));
                    elms.Add(new VCurve(22, 24.5, -1, 20.7));
                    elms.Add(new VCurve(21.4, 23.2, 1, 20.7));
                    elms.Add(new VLine(21.4, 12.5));
                    elms.Add(new VCurve(22, 11.2, -1, 20.7));
                    elms.Add(new VCurve(23.2, 10.7, 1, 20.7));
                    elms.Add(new VLine(98.2, 10.7));
                    elms.Add(new VCurve(99.5, 11.2, -1, 20.7));
                    elms.Add(new VCurve(100, 12.5, 1, 20.7));
                    elms.Add(new VClose());
                    break;
            }
            // The elements keep the order they were added in, from move to close.
            return elms;
        }

        /// <summary>
        /// Matches the eight cases, 0 to 7; keep it equal to the number of switch cases.
        /// </summary>
        public override int Count
        {
            get { return 8; }
        }
    }
}
