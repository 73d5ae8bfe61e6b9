/*
 * Supplies an outlined text-file icon as six vector pieces, fetched one at a time by index through
 * Vectors and counted by Count. Pieces 0 to 2 draw the page and are identical to those of the
 * other outlined file icons in this document. Pieces 3 to 5 are three bars of the same shape, each
 * 7.1 units tall and spaced 14.2 to 14.3 units apart. Every piece is a single path from VMove to
 * VClose.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Category and Name return constants, and the shapes use no fields.
    /// </summary>
    public class FileTextOSymbol:AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.TextEditorIcons;} }
        public override Symbols Name { get { return Symbols.FileTextO;} }

        /// <summary>
        /// A new list is built on each call. An Index outside 0 to 5 matches no case, and the list
        /// comes back empty.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
        var __ = new List<IVElement>();
        switch(Index)
            {
            // Page border, x 7.1 to 92.9 and y 0 to 100, corners rounded by pairs of curves, with
            // a diagonal cut from (62.5, 0) to (92.9, 30.4).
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
            // Fills that cut corner within x 64.3 to 85.3 and y 7.6 to 28.6.
            case  1:

                __.Add(new VMove(64.3, 7.6));
                __.Add(new VLine(64.3, 28.6));
                __.Add(new VLine(85.3, 28.6));
                __.Add(new VCurve(84.0, 26.3, 15.1, -10.5));
                __.Add(new VLine(66.6, 8.8));
                __.Add(new VCurve(64.3, 7.6, -15.1, -10.5));
                __.Add(new VClose());
                break;
            // Inner border about 7 units inside piece 0, with a notch from x 57.1 to 85.7 above y
            // 35.7.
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
            // First bar: x 28.6 to 71.4, y 42.9 to 50.0. Each corner uses two curves over about
            // 1.3 units, for example (28.6, 44.6) to (29.1, 43.4) to (30.4, 42.9).
            case  3:

                __.Add(new VMove(28.6, 44.6));
                __.Add(new VCurve(29.1, 43.4, 2.8, 20.7));
                __.Add(new VCurve(30.4, 42.9, -2.8, 20.7));
                __.Add(new VLine(69.6, 42.9));
                __.Add(new VCurve(70.9, 43.4, 2.8, 20.7));
                __.Add(new VCurve(71.4, 44.6, -2.8, 20.7));
                __.Add(new VLine(71.4, 48.2));
                __.Add(new VCurve(70.9, 49.5, 2.8, 20.7));
                __.Add(new VCurve(69.6, 50.0, -2.8, 20.7));
                __.Add(new VLine(30.4, 50.0));
                __.Add(new VCurve(29.1, 49.5, 2.8, 20.7));
                __.Add(new VCurve(28.6, 48.2, -2.8, 20.7));
                __.Add(new VLine(28.6, 44.6));
                __.Add(new VClose());
                break;
            // Second bar, same size, at y 57.1 to 64.3. It is traced from its right edge (69.6,
            // 57.1), while piece 3 starts at the left edge.
            case  4:

                __.Add(new VMove(69.6, 57.1));
                __.Add(new VCurve(70.9, 57.6, 2.8, 20.7));
                __.Add(new VCurve(71.4, 58.9, -2.8, 20.7));
                __.Add(new VLine(71.4, 62.5));
                __.Add(new VCurve(70.9, 63.8, 2.8, 20.7));
                __.Add(new VCurve(69.6, 64.3, -2.8, 20.7));
                __.Add(new VLine(30.4, 64.3));
                __.Add(new VCurve(29.1, 63.8, 2.8, 20.7));
                __.Add(new VCurve(28.6, 62.5, -2.8, 20.7));
                __.Add(new VLine(28.6, 58.9));
                __.Add(new VCurve(29.1, 57.6, 2.8, 20.7));
                __.Add(new VCurve(30.4, 57.1, -2.8, 20.7));
                __.Add(new VLine(69.6, 57.1));
                __.Add(new VClose());
                break;
            // Third bar at y 71.4 to 78.6, 14.3 units below the second; it is traced in the same
            // order as piece 4.
            case  5:

                __.Add(new VMove(69.6, 71.4));
                __.Add(new VCurve(70.9, 71.9, 2.8, 20.7));
                __.Add(new VCurve(71.4, 73.2, -2.8, 20.7));
                __.Add(new VLine(71.4, 76.8));
                __.Add(new VCurve(70.9, 78.1, 2.8, 20.7));
                __.Add(new VCurve(69.6, 78.6, -2.8, 20.7));
                __.Add(new VLine(30.4, 78.6));
                __.Add(new VCurve(29.1, 78.1, 2.8, 20.7));
                __.Add(new VCurve(28.6, 76.8, -2.8, 20.7));
                __.Add(new VLine(28.6, 73.2));
                __.Add(new VCurve(29.1, 71.9, 2.8, 20.7));
                __.Add(new VCurve(30.4, 71.4, -2.8, 20.7));
                __.Add(new VLine(69.6, 71.4));
                __.Add(new VClose());
                break;
            }
        return __;
        }
        /// <summary>
        /// Equals the number of cases in Vectors (0 to 5).
        /// </summary>
        public override int Count { get { return 6; } }
    }
}
