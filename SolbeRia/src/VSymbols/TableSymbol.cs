/*
 * Supplies the Table symbol as ten closed paths. Indexes 0 to 8 are identical small rounded
 * rectangles placed on a three-by-three grid, and index 9 is a larger rounded frame around them.
 * Vectors builds a fresh list for one index per call, Count reports ten indexes, and Category and
 * Name return fixed values. Every path starts with a VMove and ends with a VClose at its start
 * point. Each cell repeats the same sequence of four lines and eight VCurve corners, differing
 * only by offset.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class TableSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TextEditorIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Table; }
        }

        /// <summary>
        /// Indexes outside 0 to 9 match no case and return an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var bag = new List<IVElement>();
            switch (Index)
            {
                // Cases 0 to 8 share one cell shape, about 23.1 wide (here 7.7 to 30.8) and 15.4
                // tall (69.2 to 84.6). Rounding leaves some cells at 23.0 or 15.3. Each corner is
                // cut in by about 2 on both axes, e.g. 30.8 to 28.8 and 69.2 to 71.2. Each cell
                // has thirteen points, so moving one means shifting all thirteen.
                case 0:
                    bag.Add(new VMove(30.8, 82.7));
                    bag.Add(new VLine(30.8, 71.2));
                    bag.Add(new VCurve(30.2, 69.8, 2.8, -20.7));
                    bag.Add(new VCurve(28.8, 69.2, -2.8, -20.7));
                    bag.Add(new VLine(9.6, 69.2));
                    bag.Add(new VCurve(8.2, 69.8, 2.8, -20.7));
                    bag.Add(new VCurve(7.7, 71.2, -2.8, -20.7));
                    bag.Add(new VLine(7.7, 82.7));
                    bag.Add(new VCurve(8.2, 84.1, 2.8, -20.7));
                    bag.Add(new VCurve(9.6, 84.6, -2.8, -20.7));
                    bag.Add(new VLine(28.8, 84.6));
                    bag.Add(new VCurve(30.2, 84.1, 2.8, -20.7));
                    bag.Add(new VCurve(30.8, 82.7, -2.8, -20.7));
                    bag.Add(new VClose());
                    break;
                // Same cell shape at y 46.2 to 61.5 in the first column. The index does not run
                // row by row. In columns starting at x 7.7, 38.5 and 69.2, cases 0, 2 and 5 sit at
                // y 69.2, cases 1, 4 and 7 at y 46.2, and cases 3, 6 and 8 at y 23.1.
                case 1:
                    bag.Add(new VMove(30.8, 59.6));
                    bag.Add(new VLine(30.8, 48.1));
                    bag.Add(new VCurve(30.2, 46.7, 2.8, -20.7));
                    bag.Add(new VCurve(28.8, 46.2, -2.8, -20.7));
                    bag.Add(new VLine(9.6, 46.2));
                    bag.Add(new VCurve(8.2, 46.7, 2.8, -20.7));
                    bag.Add(new VCurve(7.7, 48.1, -2.8, -20.7));
                    bag.Add(new VLine(7.7, 59.6));
                    bag.Add(new VCurve(8.2, 61, 2.8, -20.7));
                    bag.Add(new VCurve(9.6, 61.5, -2.8, -20.7));
                    bag.Add(new VLine(28.8, 61.5));
                    bag.Add(new VCurve(30.2, 61, 2.8, -20.7));
                    bag.Add(new VCurve(30.8, 59.6, -2.8, -20.7));
                    bag.Add(new VClose());
                    break;
                // Shifted 30.8 in x from case 0 (7.7 becomes 38.5, 30.8 becomes 61.5), with the
                // same y values.
                case 2:
                    bag.Add(new VMove(61.5, 82.7));
                    bag.Add(new VLine(61.5, 71.2));
                    bag.Add(new VCurve(61, 69.8, 2.8, -20.7));
                    bag.Add(new VCurve(59.6, 69.2, -2.8, -20.7));
                    bag.Add(new VLine(40.4, 69.2));
                    bag.Add(new VCurve(39, 69.8, 2.8, -20.7));
                    bag.Add(new VCurve(38.5, 71.2, -2.8, -20.7));
                    bag.Add(new VLine(38.5, 82.7));
                    bag.Add(new VCurve(39, 84.1, 2.8, -20.7));
                    bag.Add(new VCurve(40.4, 84.6, -2.8, -20.7));
                    bag.Add(new VLine(59.6, 84.6));
                    bag.Add(new VCurve(61, 84.1, 2.8, -20.7));
                    bag.Add(new VCurve(61.5, 82.7, -2.8, -20.7));
                    bag.Add(new VClose());
                    break;
                // First column again, shifted 46.1 down in y from case 0 (69.2 becomes 23.1). Its
                // edge at 23.1 is 15.4 from the frame's edge at y 7.7.
                case 3:
                    bag.Add(new VMove(30.8, 36.5));
                    bag.Add(new VLine(30.8, 25));
                    bag.Add(new VCurve(30.2, 23.6, 2.8, -20.7));
                    bag.Add(new VCurve(28.8, 23.1, -2.8, -20.7));
                    bag.Add(new VLine(9.6, 23.1));
                    bag.Add(new VCurve(8.2, 23.6, 2.8, -20.7));
                    bag.Add(new VCurve(7.7, 25, -2.8, -20.7));
                    bag.Add(new VLine(7.7, 36.5));
                    bag.Add(new VCurve(8.2, 37.9, 2.8, -20.7));
                    bag.Add(new VCurve(9.6, 38.5, -2.8, -20.7));
                    bag.Add(new VLine(28.8, 38.5));
                    bag.Add(new VCurve(30.2, 37.9, 2.8, -20.7));
                    bag.Add(new VCurve(30.8, 36.5, -2.8, -20.7));
                    bag.Add(new VClose());
                    break;
                // The centre cell, x 38.5 to 61.5 and y 46.2 to 61.5.
                case 4:
                    bag.Add(new VMove(61.5, 59.6));
                    bag.Add(new VLine(61.5, 48.1));
                    bag.Add(new VCurve(61, 46.7, 2.8, -20.7));
                    bag.Add(new VCurve(59.6, 46.2, -2.8, -20.7));
                    bag.Add(new VLine(40.4, 46.2));
                    bag.Add(new VCurve(39, 46.7, 2.8, -20.7));
                    bag.Add(new VCurve(38.5, 48.1, -2.8, -20.7));
                    bag.Add(new VLine(38.5, 59.6));
                    bag.Add(new VCurve(39, 61, 2.8, -20.7));
                    bag.Add(new VCurve(40.4, 61.5, -2.8, -20.7));
                    bag.Add(new VLine(59.6, 61.5));
                    bag.Add(new VCurve(61, 61, 2.8, -20.7));
                    bag.Add(new VCurve(61.5, 59.6, -2.8, -20.7));
                    bag.Add(new VClose());
                    break;
                // Third column, x 69.2 to 92.3, at y 69.2 to 84.6. Its edge at 92.3 leaves 7.7 to
                // the frame's edge at x 100.
                case 5:
                    bag.Add(new VMove(92.3, 82.7));
                    bag.Add(new VLine(92.3, 71.2));
                    bag.Add(new VCurve(91.8, 69.8, 2.8, -20.7));
                    bag.Add(new VCurve(90.4, 69.2, -2.8, -20.7));
                    bag.Add(new VLine(71.2, 69.2));
                    bag.Add(new VCurve(69.8, 69.8, 2.8, -20.7));
                    bag.Add(new VCurve(69.2, 71.2, -2.8, -20.7));
                    bag.Add(new VLine(69.2, 82.7));
                    bag.Add(new VCurve(69.8, 84.1, 2.8, -20.7));
                    bag.Add(new VCurve(71.2, 84.6, -2.8, -20.7));
                    bag.Add(new VLine(90.4, 84.6));
                    bag.Add(new VCurve(91.8, 84.1, 2.8, -20.7));
                    bag.Add(new VCurve(92.3, 82.7, -2.8, -20.7));
                    bag.Add(new VClose());
                    break;
                // Middle column, y 23.1 to 38.5.
                case 6:
                    bag.Add(new VMove(61.5, 36.5));
                    bag.Add(new VLine(61.5, 25));
                    bag.Add(new VCurve(61, 23.6, 2.8, -20.7));
                    bag.Add(new VCurve(59.6, 23.1, -2.8, -20.7));
                    bag.Add(new VLine(40.4, 23.1));
                    bag.Add(new VCurve(39, 23.6, 2.8, -20.7));
                    bag.Add(new VCurve(38.5, 25, -2.8, -20.7));
                    bag.Add(new VLine(38.5, 36.5));
                    bag.Add(new VCurve(39, 37.9, 2.8, -20.7));
                    bag.Add(new VCurve(40.4, 38.5, -2.8, -20.7));
                    bag.Add(new VLine(59.6, 38.5));
                    bag.Add(new VCurve(61, 37.9, 2.8, -20.7));
                    bag.Add(new VCurve(61.5, 36.5, -2.8, -20.7));
                    bag.Add(new VClose());
                    break;
                // Third column, middle row, y 46.2 to 61.5.
                case 7:
                    bag.Add(new VMove(92.3, 59.6));
                    bag.Add(new VLine(92.3, 48.1));
                    bag.Add(new VCurve(91.8, 46.7, 2.8, -20.7));
                    bag.Add(new VCurve(90.4, 46.2, -2.8, -20.7));
                    bag.Add(new VLine(71.2, 46.2));
                    bag.Add(new VCurve(69.8, 46.7, 2.8, -20.7));
                    bag.Add(new VCurve(69.2, 48.1, -2.8, -20.7));
                    bag.Add(new VLine(69.2, 59.6));
                    bag.Add(new VCurve(69.8, 61, 2.8, -20.7));
                    bag.Add(new VCurve(71.2, 61.5, -2.8, -20.7));
                    bag.Add(new VLine(90.4, 61.5));
                    bag.Add(new VCurve(91.8, 61, 2.8, -20.7));
                    bag.Add(new VCurve(92.3, 59.6, -2.8, -20.7));
                    bag.Add(new VClose());
                    break;
                // Third column, y 23.1 to 38.5. This is the last of the nine cells before the
                // frame.
                case 8:
                    bag.Add(new VMove(92.3, 36.5));
                    bag.Add(new VLine(92.3, 25));
                    bag.Add(new VCurve(91.8, 23.6, 2.8, -20.7));
                    bag.Add(new VCurve(90.4, 23.1, -2.8, -20.7));
                    bag.Add(new VLine(71.2, 23.1));
                    bag.Add(new VCurve(69.8, 23.6, 2.8, -20.7));
                    bag.Add(new VCurve(69.2, 25, -2.8, -20.7));
                    bag.Add(new VLine(69.2, 36.5));
                    bag.Add(new VCurve(69.8, 37.9, 2.8, -20.7));
                    bag.Add(new VCurve(71.2, 38.5, -2.8, -20.7));
                    bag.Add(new VLine(90.4, 38.5));
                    bag.Add(new VCurve(91.8, 37.9, 2.8, -20.7));
                    bag.Add(new VCurve(92.3, 36.5, -2.8, -20.7));
                    bag.Add(new VClose());
                    break;
                // The outer frame spans x 0 to 100 and y 7.7 to 92.3. Each corner spans 9.6 on
                // both axes, e.g. from (100, 82.7) to (90.4, 92.3). It surrounds all nine cells
                // with 7.7 of space at x 0, at x 100 and at y 92.3, but 15.4 at y 7.7 (7.7 to
                // 23.1).
                case 9:
                    bag.Add(new VMove(100, 17.3));
                    bag.Add(new VLine(100, 82.7));
                    bag.Add(new VCurve(97.2, 89.5, -0.2, 20.7));
                    bag.Add(new VCurve(90.4, 92.3, 0.2, 20.7));
                    bag.Add(new VLine(9.6, 92.3));
                    bag.Add(new VCurve(2.8, 89.5, -0.2, 20.7));
                    bag.Add(new VCurve(0, 82.7, 0.2, 20.7));
                    bag.Add(new VLine(0, 17.3));
                    bag.Add(new VCurve(2.8, 10.5, -0.2, 20.7));
                    bag.Add(new VCurve(9.6, 7.7, 0.2, 20.7));
                    bag.Add(new VLine(90.4, 7.7));
                    bag.Add(new VCurve(97.2, 10.5, -0.2, 20.7));
                    bag.Add(new VCurve(100, 17.3, 0.2, 20.7));
                    bag.Add(new VClose());
                    break;
            }
            return bag;
        }

        /// <summary>
        /// Ten means nine cells plus the frame. This value must stay one above the highest case in
        /// Vectors.
        /// </summary>
        public override int Count
        {
            get { return 10; }
        }

    }

}
