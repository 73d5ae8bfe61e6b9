/*
 * Supplies an outlined file icon as six vector pieces. Vectors maps a piece index to a new list
 * that starts with VMove and ends with VClose, and Count gives the number of valid indices. Pieces
 * 0 to 2 draw the page, and pieces 3 to 5 draw a symbol on it. Those three share a middle line
 * near y 64.3, and the first two numbers of every element stay between 0 and 100.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Category and Name are fixed, and no instance state feeds the geometry, so calls on one
    /// instance are independent.
    /// </summary>
    public class FileSoundOSymbol:AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.FileTypeIcons;} }
        public override Symbols Name { get { return Symbols.FileSoundO;} }

        /// <summary>
        /// An Index other than 0 to 5 falls through the switch and gives back an empty list. Each
        /// call allocates its own list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
        var __ = new List<IVElement>();
        switch(Index)
            {
            // Page border from x 7.1 to 92.9 and y 0 to 100 with rounded corners, cut diagonally
            // between (62.5, 0) and (92.9, 30.4).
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
            // Fills the cut corner: x 64.3 to 85.3, y 7.6 to 28.6.
            case  1:

                __.Add(new VMove(64.3, 7.6));
                __.Add(new VLine(64.3, 28.6));
                __.Add(new VLine(85.3, 28.6));
                __.Add(new VCurve(84.0, 26.3, 15.1, -10.5));
                __.Add(new VLine(66.6, 8.8));
                __.Add(new VCurve(64.3, 7.6, -15.1, -10.5));
                __.Add(new VClose());
                break;
            // Inner border inset about 7 units from piece 0 on each side, notched above y 35.7
            // between x 57.1 and 85.7 so it does not run into piece 1.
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
            // Left part of the symbol, spanning x 21.4 to 42.9 and y 47.4 to 81.2. A rounded block
            // from y 57.1 to 71.4 (centre 64.25) widens to the right along the diagonal lines
            // toward x 39.8.
            case  3:

                __.Add(new VMove(41.7, 47.4));
                __.Add(new VCurve(42.9, 49.1, -0.8, 33.8));
                __.Add(new VLine(42.9, 79.5));
                __.Add(new VCurve(41.7, 81.1, 0.8, 33.8));
                __.Add(new VCurve(41.1, 81.2, 17.6, 5.4));
                __.Add(new VCurve(39.8, 80.7, -4.8, 17.7));
                // Diagonal back from (39.8, 80.7) to (30.5, 71.4), mirroring the run from (30.5,
                // 57.1) to (39.8, 47.8) about y 64.25.
                __.Add(new VLine(30.5, 71.4));
                __.Add(new VLine(23.2, 71.4));
                __.Add(new VCurve(21.9, 70.9, 2.8, 20.7));
                __.Add(new VCurve(21.4, 69.6, -2.8, 20.7));
                __.Add(new VLine(21.4, 58.9));
                __.Add(new VCurve(21.9, 57.6, 2.8, 20.7));
                __.Add(new VCurve(23.2, 57.1, -2.8, 20.7));
                __.Add(new VLine(30.5, 57.1));
                __.Add(new VLine(39.8, 47.8));
                __.Add(new VCurve(41.7, 47.4, 2.2, 32.4));
                __.Add(new VClose());
                break;
            // Outer arc, from x 61.5 to 75.0 and y 42.7 to 85.9. Its outer edge peaks at (75.0,
            // 64.3), its inner edge at (67.9, 64.3), and the two are joined by rounded ends.
            case  4:

                __.Add(new VMove(65.0, 85.9));
                __.Add(new VCurve(67.8, 84.5, 0.4, -24.2));
                __.Add(new VCurve(75.0, 64.3, 0.1, -17.7));
                __.Add(new VCurve(67.8, 44.0, -0.1, -17.7));
                __.Add(new VCurve(65.4, 42.7, -0.8, -21.4));
                __.Add(new VCurve(62.8, 43.5, 1.0, -21.6));
                __.Add(new VCurve(61.5, 45.9, 0.4, -21.0));
                __.Add(new VCurve(62.3, 48.5, -0.4, -20.4));
                __.Add(new VCurve(67.9, 64.3, -0.1, 17.8));
                __.Add(new VCurve(62.3, 80.0, 0.1, 17.8));
                __.Add(new VCurve(61.5, 82.7, 0.4, -20.4));
                __.Add(new VCurve(62.8, 85.0, 0.2, -21.9));
                __.Add(new VCurve(65.0, 85.9, 1.8, -18.1));
                __.Add(new VClose());
                break;
            // Inner arc, built like piece 4 but smaller: x 49.7 to 60.7 and y 50.9 to 77.6,
            // peaking at (60.7, 64.3) outside and (53.6, 64.3) inside.
            case  5:

                __.Add(new VMove(53.2, 77.6));
                __.Add(new VCurve(55.9, 76.5, -1.4, -20.7));
                __.Add(new VCurve(60.7, 64.3, 0.3, -19.7));
                __.Add(new VCurve(55.9, 52.1, -0.3, -19.7));
                __.Add(new VCurve(53.3, 50.9, -0.9, -20.4));
                __.Add(new VCurve(50.8, 51.9, 0.9, -21.0));
                __.Add(new VCurve(49.7, 54.4, -0.4, -20.4));
                __.Add(new VCurve(50.7, 57.0, -1.2, -21.1));
                __.Add(new VCurve(53.6, 64.3, 1.2, 19.4));
                __.Add(new VCurve(50.7, 71.6, -1.2, 19.4));
                __.Add(new VCurve(49.7, 74.2, 1.2, -21.1));
                __.Add(new VCurve(50.8, 76.7, 0.4, -20.4));
                __.Add(new VCurve(53.2, 77.6, 2.5, -18.3));
                __.Add(new VClose());
                break;
            }
        return __;
        }
        /// <summary>
        /// Equals the six cases 0 to 5 in Vectors and has to be kept in step with them.
        /// </summary>
        public override int Count { get { return 6; } }
    }
}
