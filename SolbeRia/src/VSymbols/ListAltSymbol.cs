/*
 * Supplies the vector outline of the ListAlt symbol as eight closed rounded rectangles. A caller
 * reads Count, then asks Vectors for each index from 0 to Count - 1 and gets that shape's path
 * elements, all with coordinates from 0 to 100. Each shape is a move, four straight sides, a pair
 * of curve elements at each corner, and a close. Indices 0 to 2 are small squares, 3 to 5 are long
 * bars in the same rows, 6 is a frame around all rows, and 7 is the outermost frame.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Category and Name are fixed values, while Vectors and Count together carry the geometry and
    /// must stay in step.
    /// </summary>
    public class ListAltSymbol : AVSymbol
    {
        /// <summary>
        /// The same constant as the other list symbols here, so ListAlt is grouped with the text
        /// editor icons.
        /// </summary>
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TextEditorIcons; }
        }

        /// <summary>
        /// Fixed for every instance; it ties this class to the Symbols.ListAlt value.
        /// </summary>
        public override Symbols Name
        {
            get { return Symbols.ListAlt; }
        }

        /// <summary>
        /// Builds a new list on every call, so a caller may keep or change the result without
        /// affecting later calls. An Index outside 0 to 7, including a negative one, matches no
        /// case and returns an empty list rather than throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var elms = new List<IVElement>();
            switch (Index)
            {
                // First square: x from 14.3 to 21.4 and y from 67.9 to 75.0, so 7.1 per side. The
                // path starts at (21.4, 69.6), and its last curve ends on that same point before
                // the close; cases 1 to 5 use the same element order.
                case 0:
                    elms.Add(new VMove(21.4, 69.6));
                    elms.Add(new VLine(21.4, 73.2));
                    elms.Add(new VCurve(20.9, 74.5, -1, 20.7));
                    elms.Add(new VCurve(19.6, 75.0, 1, 20.7));
                    elms.Add(new VLine(16.1, 75.0));
                    elms.Add(new VCurve(14.8, 74.5, -1, 20.7));
                    elms.Add(new VCurve(14.3, 73.2, 1, 20.7));
                    elms.Add(new VLine(14.3, 69.6));
                    elms.Add(new VCurve(14.8, 68.4, -1, 20.7));
                    elms.Add(new VCurve(16.1, 67.9, 1, 20.7));
                    elms.Add(new VLine(19.6, 67.9));
                    elms.Add(new VCurve(20.9, 68.4, -1, 20.7));
                    elms.Add(new VCurve(21.4, 69.6, 1, 20.7));
                    elms.Add(new VClose());
                    break;

                // The same square moved 14.3 lower in y (67.9 - 53.6), which is also the step to
                // case 2.
                case 1:
                    elms.Add(new VMove(21.4, 55.4));
                    elms.Add(new VLine(21.4, 58.9));
                    elms.Add(new VCurve(20.9, 60.2, -1, 20.7));
                    elms.Add(new VCurve(19.6, 60.7, 1, 20.7));
                    elms.Add(new VLine(16.1, 60.7));
                    elms.Add(new VCurve(14.8, 60.2, -1, 20.7));
                    elms.Add(new VCurve(14.3, 58.9, 1, 20.7));
                    elms.Add(new VLine(14.3, 55.4));
                    elms.Add(new VCurve(14.8, 54.1, -1, 20.7));
                    elms.Add(new VCurve(16.1, 53.6, 1, 20.7));
                    elms.Add(new VLine(19.6, 53.6));
                    elms.Add(new VCurve(20.9, 54.1, -1, 20.7));
                    elms.Add(new VCurve(21.4, 55.4, 1, 20.7));
                    elms.Add(new VClose());
                    break;

                case 2:
                    elms.Add(new VMove(21.4, 41.1));
                    elms.Add(new VLine(21.4, 44.6));
                    elms.Add(new VCurve(20.9, 45.9, -1, 20.7));
                    elms.Add(new VCurve(19.6, 46.4, 1, 20.7));
                    elms.Add(new VLine(16.1, 46.4));
                    elms.Add(new VCurve(14.8, 45.9, -1, 20.7));
                    elms.Add(new VCurve(14.3, 44.6, 1, 20.7));
                    elms.Add(new VLine(14.3, 41.1));
                    elms.Add(new VCurve(14.8, 39.8, -1, 20.7));
                    elms.Add(new VCurve(16.1, 39.3, 1, 20.7));
                    elms.Add(new VLine(19.6, 39.3));
                    elms.Add(new VCurve(20.9, 39.8, -1, 20.7));
                    elms.Add(new VCurve(21.4, 41.1, 1, 20.7));
                    elms.Add(new VClose());
                    break;

                // Bar paired with case 0. It has the same y band, 67.9 to 75.0, but runs from x
                // 28.6 to 85.7, a length of 57.1, leaving a 7.2 gap after the square's edge at
                // 21.4.
                case 3:
                    elms.Add(new VMove(85.7, 69.6));
                    elms.Add(new VLine(85.7, 73.2));
                    elms.Add(new VCurve(85.2, 74.5, -1, 20.7));
                    elms.Add(new VCurve(83.9, 75.0, 1, 20.7));
                    elms.Add(new VLine(30.4, 75.0));
                    elms.Add(new VCurve(29.1, 74.5, -1, 20.7));
                    elms.Add(new VCurve(28.6, 73.2, 1, 20.7));
                    elms.Add(new VLine(28.6, 69.6));
                    elms.Add(new VCurve(29.1, 68.4, -1, 20.7));
                    elms.Add(new VCurve(30.4, 67.9, 1, 20.7));
                    elms.Add(new VLine(83.9, 67.9));
                    elms.Add(new VCurve(85.2, 68.4, -1, 20.7));
                    elms.Add(new VCurve(85.7, 69.6, 1, 20.7));
                    elms.Add(new VClose());
                    break;

                case 4:
                    elms.Add(new VMove(85.7, 55.4));
                    elms.Add(new VLine(85.7, 58.9));
                    elms.Add(new VCurve(85.2, 60.2, -1, 20.7));
                    elms.Add(new VCurve(83.9, 60.7, 1, 20.7));
                    elms.Add(new VLine(30.4, 60.7));
                    elms.Add(new VCurve(29.1, 60.2, -1, 20.7));
                    elms.Add(new VCurve(28.6, 58.9, 1, 20.7));
                    elms.Add(new VLine(28.6, 55.4));
                    elms.Add(new VCurve(29.1, 54.1, -1, 20.7));
                    elms.Add(new VCurve(30.4, 53.6, 1, 20.7));
                    elms.Add(new VLine(83.9, 53.6));
                    elms.Add(new VCurve(85.2, 54.1, -1, 20.7));
                    elms.Add(new VCurve(85.7, 55.4, 1, 20.7));
                    elms.Add(new VClose());
                    break;

                case 5:
                    elms.Add(new VMove(85.7, 41.1));
                    elms.Add(new VLine(85.7, 44.6));
                    elms.Add(new VCurve(85.2, 45.9, -1, 20.7));
                    elms.Add(new VCurve(83.9, 46.4, 1, 20.7));
                    elms.Add(new VLine(30.4, 46.4));
                    elms.Add(new VCurve(29.1, 45.9, -1, 20.7));
                    elms.Add(new VCurve(28.6, 44.6, 1, 20.7));
                    elms.Add(new VLine(28.6, 41.1));
                    elms.Add(new VCurve(29.1, 39.8, -1, 20.7));
                    elms.Add(new VCurve(30.4, 39.3, 1, 20.7));
                    elms.Add(new VLine(83.9, 39.3));
                    elms.Add(new VCurve(85.2, 39.8, -1, 20.7));
                    elms.Add(new VCurve(85.7, 41.1, 1, 20.7));
                    elms.Add(new VClose());
                    break;

                // Frame from x 7.1 to 92.9 and y 32.1 to 82.1, enclosing all the rows above (y
                // 39.3 to 75.0). Its first side runs toward lower y, and its curves use -20.7
                // where the smaller shapes use 20.7.
                case 6:
                    elms.Add(new VMove(92.9, 80.4));
                    elms.Add(new VLine(92.9, 33.9));
                    elms.Add(new VCurve(92.3, 32.7, -1, -20.7));
                    elms.Add(new VCurve(91.1, 32.1, 1, -20.7));
                    elms.Add(new VLine(8.9, 32.1));
                    elms.Add(new VCurve(7.7, 32.7, -1, -20.7));
                    elms.Add(new VCurve(7.1, 33.9, 1, -20.7));
                    elms.Add(new VLine(7.1, 80.4));
                    elms.Add(new VCurve(7.7, 81.6, -1, -20.7));
                    elms.Add(new VCurve(8.9, 82.1, 1, -20.7));
                    elms.Add(new VLine(91.1, 82.1));
                    elms.Add(new VCurve(92.3, 81.6, -1, -20.7));
                    elms.Add(new VCurve(92.9, 80.4, 1, -20.7));
                    elms.Add(new VClose());
                    break;

                // Outer frame spanning x 0 to 100 and y 10.7 to 89.3. Each corner pair covers 8.9
                // units (for example 91.1 to 100), against about 1.8 in the smaller shapes, and
                // uses ±0.2 where those use ±1.
                case 7:
                    elms.Add(new VMove(100, 19.6));
                    elms.Add(new VLine(100, 80.4));
                    elms.Add(new VCurve(97.4, 86.7, -0.2, 20.7));
                    elms.Add(new VCurve(91.1, 89.3, 0.2, 20.7));
                    elms.Add(new VLine(8.9, 89.3));
                    elms.Add(new VCurve(2.6, 86.7, -0.2, 20.7));
                    elms.Add(new VCurve(0, 80.4, 0.2, 20.7));
                    elms.Add(new VLine(0, 19.6));
                    elms.Add(new VCurve(2.6, 13.3, -0.2, 20.7));
                    elms.Add(new VCurve(8.9, 10.7, 0.2, 20.7));
                    elms.Add(new VLine(91.1, 10.7));
                    elms.Add(new VCurve(97.4, 13.3, -0.2, 20.7));
                    elms.Add(new VCurve(100, 19.6, 0.2, 20.7));
                    elms.Add(new VClose());
                    break;
            }
            // The elements keep the order they were added in: the move first and, for any valid
            // index, the close last.
            return elms;
        }

        /// <summary>
        /// Matches the eight switch cases, indices 0 to 7. Adding or removing a case means changing
        /// this number too; otherwise indices up to Count will return empty lists or miss shapes.
        /// </summary>
        public override int Count
        {
            get { return 8; }
        }
    }
}
