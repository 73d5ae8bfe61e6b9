/*
 * Builds two chat-category vector symbols, each a set of numbered closed paths made of move, line
 * and curve elements whose point coordinates all fall between 0 and 100. Count gives the number of
 * paths in a symbol. Vectors, given an index from 0 to Count − 1, picks a case in a switch and
 * appends that path's elements to a fresh list in drawing order. The two classes share three dot
 * paths in nearly the same place. They differ mainly in the outer outline, whose tail runs down to
 * the lower left near (7, 91).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
    #region "Common Chat Icons"
    #region "CommentingO" CommentingO
    /// <summary>
    /// Five paths in the ChatIcons category: three small dot outlines in a row at indices 0 to 2,
    /// an inner outline at 3 and the outer outline at 4.
    /// </summary>
    public  class CommentingOSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.ChatIcons;

        public override Symbols Name => Symbols.CommentingO;

        /// <summary>
        /// Returns a new list on every call, so a caller that changes it does not alter later
        /// results. An index with no matching case, such as 5 or −1, falls through the switch and
        /// yields an empty list rather than throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> _Elements = new List<IVElement>();
            switch (Index)
            {
                // Left dot: its eight points sit around the centre (28.6, 42.9), reaching 7.1
                // units out on each side (x 21.4 to 35.7, y 35.7 to 50). The last curve returns to
                // the start (35.7, 42.9) before the path is closed.
                case 0:
                    _Elements.Add(new VMove(35.7, 42.9));
                    _Elements.Add(new VCurve(33.6, 47.9, 0, 20.7));
                    _Elements.Add(new VCurve(28.6, 50, 0, 20.7));
                    _Elements.Add(new VCurve(23.5, 47.9, 0, 20.7));
                    _Elements.Add(new VCurve(21.4, 42.9, 0, 20.7));
                    _Elements.Add(new VCurve(23.5, 37.8, 0, 20.7));
                    _Elements.Add(new VCurve(28.6, 35.7, 0, 20.7));
                    _Elements.Add(new VCurve(33.6, 37.8, 0, 20.7));
                    _Elements.Add(new VCurve(35.7, 42.9, 0, 20.7));
                    _Elements.Add(new VClose());
                    break;

                // Same dot moved 21.4 units right, centred at (50, 42.9), so the middle dot sits
                // on the symbol's vertical centre line.
                case 1:
                    _Elements.Add(new VMove(57.1, 42.9));
                    _Elements.Add(new VCurve(55.1, 47.9, 0, 20.7));
                    _Elements.Add(new VCurve(50, 50, 0, 20.7));
                    _Elements.Add(new VCurve(44.9, 47.9, 0, 20.7));
                    _Elements.Add(new VCurve(42.9, 42.9, 0, 20.7));
                    _Elements.Add(new VCurve(44.9, 37.8, 0, 20.7));
                    _Elements.Add(new VCurve(50, 35.7, 0, 20.7));
                    _Elements.Add(new VCurve(55.1, 37.8, 0, 20.7));
                    _Elements.Add(new VCurve(57.1, 42.9, 0, 20.7));
                    _Elements.Add(new VClose());
                    break;

                // Third dot, another 21.4 units right, centred at (71.4, 42.9); the three dots
                // together span x 21.4 to 78.6, symmetric about x = 50.
                case 2:
                    _Elements.Add(new VMove(78.6, 42.9));
                    _Elements.Add(new VCurve(76.5, 47.9, 0, 20.7));
                    _Elements.Add(new VCurve(71.4, 50, 0, 20.7));
                    _Elements.Add(new VCurve(66.4, 47.9, 0, 20.7));
                    _Elements.Add(new VCurve(64.3, 42.9, 0, 20.7));
                    _Elements.Add(new VCurve(66.4, 37.8, 0, 20.7));
                    _Elements.Add(new VCurve(71.4, 35.7, 0, 20.7));
                    _Elements.Add(new VCurve(76.5, 37.8, 0, 20.7));
                    _Elements.Add(new VCurve(78.6, 42.9, 0, 20.7));
                    _Elements.Add(new VClose());
                    break;

                // Inner outline that starts and ends at top centre (50, 14.3) and spans x 7.1 to
                // 92.9, lying within the extent of index 4 (x 0 to 100, y 7.1 to 92.9). The lines
                // and curves from (27.2, 67.4) to (42.7, 71) dip down to (21.8, 82.3) before the
                // path runs back up the right side.
                case 3:
                    _Elements.Add(new VMove(50, 14.3));
                    _Elements.Add(new VCurve(28.7, 18.2, 1.8, -9.4));
                    _Elements.Add(new VCurve(13, 28.6, 5, -11.9));
                    _Elements.Add(new VCurve(7.1, 42.9, 4, -18.9));
                    _Elements.Add(new VCurve(11.1, 54.8, -2.8, -15.8));
                    _Elements.Add(new VCurve(22.4, 64.6, -4.9, -11.1));
                    _Elements.Add(new VLine(27.2, 67.4));
                    _Elements.Add(new VLine(25.7, 72.7));
                    _Elements.Add(new VCurve(21.8, 82.3, 0.3, 6.5));
                    _Elements.Add(new VCurve(37.2, 72.8, 0.1, -8.3));
                    _Elements.Add(new VLine(39.6, 70.6));
                    _Elements.Add(new VLine(42.7, 71));
                    _Elements.Add(new VCurve(50, 71.4, 3.3, -2.9));
                    _Elements.Add(new VCurve(71.3, 67.6, 1.8, -9.4));
                    _Elements.Add(new VCurve(87, 57.1, 5, -11.9));
                    _Elements.Add(new VCurve(92.9, 42.9, 4, -18.9));
                    _Elements.Add(new VCurve(87, 28.6, -4, -18.9));
                    _Elements.Add(new VCurve(71.3, 18.2, -5, -11.9));
                    _Elements.Add(new VCurve(50, 14.3, -1.8, -9.4));
                    _Elements.Add(new VClose());
                    break;

                // Outer outline from the right edge (100, 42.9) down and around to the tail near
                // (7.2, 90.7), then back up to the left edge (0, 42.9), over the top at (50, 7.1)
                // and back to the start. The elements from (7.2, 90.7) to (8.7, 87.4) each step
                // less than one unit.
                case 4:
                    _Elements.Add(new VMove(100, 42.9));
                    _Elements.Add(new VCurve(93.3, 60.8, -2.5, 17.7));
                    _Elements.Add(new VCurve(75.1, 73.8, -4.2, 12.5));
                    _Elements.Add(new VCurve(50, 78.6, -2.3, 9.9));
                    _Elements.Add(new VCurve(41.9, 78.1, -1.9, 2.7));
                    _Elements.Add(new VCurve(16.2, 91.6, -0.6, 12.1));
                    _Elements.Add(new VCurve(9.9, 92.9, -6.3, 3.8));
                    _Elements.Add(new VLine(9.6, 92.9));
                    _Elements.Add(new VCurve(8.1, 92.3, -1.7, 18.8));
                    _Elements.Add(new VCurve(7.2, 90.7, -2.5, 16));
                    _Elements.Add(new VLine(7.2, 90.7));
                    _Elements.Add(new VCurve(7.2, 90, -15.7, 23.6));
                    _Elements.Add(new VCurve(7.3, 89.5, 31.7, -8.7));
                    _Elements.Add(new VCurve(7.5, 88.9, -34.8, 12.4));
                    _Elements.Add(new VLine(7.9, 88.4));
                    _Elements.Add(new VCurve(8.3, 87.9, -50, 0));
                    _Elements.Add(new VCurve(8.7, 87.4, 41.4, 3.4));
                    _Elements.Add(new VCurve(10.4, 85.5, -27.1, 0.3));
                    _Elements.Add(new VCurve(12.4, 83.4, 19.7, 0.1));
                    _Elements.Add(new VCurve(14.1, 81.2, -19.1, -2.3));
                    _Elements.Add(new VCurve(15.9, 78.3, 7.3, -3.7));
                    _Elements.Add(new VCurve(17.4, 75.1, -10.1, -2.1));
                    _Elements.Add(new VCurve(18.9, 70.8, -1.5, -3.2));
                    _Elements.Add(new VCurve(5.1, 58.5, 3.3, 11.4));
                    _Elements.Add(new VCurve(0, 42.9, 1.6, 15.6));
                    _Elements.Add(new VCurve(4, 29, -1.6, 13.8));
                    _Elements.Add(new VCurve(14.6, 17.6, -1.7, 10.4));
                    _Elements.Add(new VCurve(30.6, 10, -4.1, 8.2));
                    _Elements.Add(new VCurve(50, 7.1, -1.2, 7.4));
                    _Elements.Add(new VCurve(69.4, 10, 1.2, 7.4));
                    _Elements.Add(new VCurve(85.4, 17.6, 4.1, 8.2));
                    _Elements.Add(new VCurve(96, 29, 1.7, 10.4));
                    _Elements.Add(new VCurve(100, 42.9, 1.6, 13.8));
                    _Elements.Add(new VClose());
                    break;
            }
            return _Elements;
        }

        /// <summary>
        /// Matches the five cases 0 to 4 in Vectors; if a case is added or removed this value has
        /// to change with it, since an index past the last case only yields an empty list.
        /// </summary>
        public override int Count => 5;
    }
    #endregion


    #region "Commenting" Commenting
    /// <summary>
    /// Four paths in the ChatIcons category: the same three dots at indices 0 to 2, moved down 0.8
    /// units to centre y 43.7, and one outer outline at index 3 with no separate inner outline.
    /// </summary>
    public  class CommentingSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.ChatIcons;

        public override Symbols Name => Symbols.Commenting;

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> _Elements = new List<IVElement>();
            switch (Index)
            {
                // Traced the opposite vertical way from the matching dot in the other class: from
                // (35.7, 43.7) the first step goes up to y 38.7 rather than down, and each curve's
                // fourth argument is −20.7 instead of 20.7.
                case 0:
                    _Elements.Add(new VMove(35.7, 43.7));
                    _Elements.Add(new VCurve(33.6, 38.7, 0, -20.7));
                    _Elements.Add(new VCurve(28.6, 36.6, 0, -20.7));
                    _Elements.Add(new VCurve(23.5, 38.7, 0, -20.7));
                    _Elements.Add(new VCurve(21.4, 43.7, 0, -20.7));
                    _Elements.Add(new VCurve(23.5, 48.8, 0, -20.7));
                    _Elements.Add(new VCurve(28.6, 50.9, 0, -20.7));
                    _Elements.Add(new VCurve(33.6, 48.8, 0, -20.7));
                    _Elements.Add(new VCurve(35.7, 43.7, 0, -20.7));
                    _Elements.Add(new VClose());
                    break;

                case 1:
                    _Elements.Add(new VMove(57.1, 43.7));
                    _Elements.Add(new VCurve(55.1, 38.7, 0, -20.7));
                    _Elements.Add(new VCurve(50, 36.6, 0, -20.7));
                    _Elements.Add(new VCurve(44.9, 38.7, 0, -20.7));
                    _Elements.Add(new VCurve(42.9, 43.7, 0, -20.7));
                    _Elements.Add(new VCurve(44.9, 48.8, 0, -20.7));
                    _Elements.Add(new VCurve(50, 50.9, 0, -20.7));
                    _Elements.Add(new VCurve(55.1, 48.8, 0, -20.7));
                    _Elements.Add(new VCurve(57.1, 43.7, 0, -20.7));
                    _Elements.Add(new VClose());
                    break;

                case 2:
                    _Elements.Add(new VMove(78.6, 43.7));
                    _Elements.Add(new VCurve(76.5, 38.7, 0, -20.7));
                    _Elements.Add(new VCurve(71.4, 36.6, 0, -20.7));
                    _Elements.Add(new VCurve(66.4, 38.7, 0, -20.7));
                    _Elements.Add(new VCurve(64.3, 43.7, 0, -20.7));
                    _Elements.Add(new VCurve(66.4, 48.8, 0, -20.7));
                    _Elements.Add(new VCurve(71.4, 50.9, 0, -20.7));
                    _Elements.Add(new VCurve(76.5, 48.8, 0, -20.7));
                    _Elements.Add(new VCurve(78.6, 43.7, 0, -20.7));
                    _Elements.Add(new VClose());
                    break;

                // Outer outline from the right edge (100, 43.7) down through (50, 79.4) to the
                // tail near (7.2, 90.6), up the left side to (0, 43.7), over the top at (50, 8)
                // and back to the start. Its top half uses points mirrored about x = 50, such as
                // (6.7, 25.8) and (93.3, 25.8).
                case 3:
                    _Elements.Add(new VMove(100, 43.7));
                    _Elements.Add(new VCurve(93.3, 61.7, -2.5, 17.7));
                    _Elements.Add(new VCurve(75.1, 74.7, -4.2, 12.5));
                    _Elements.Add(new VCurve(50, 79.4, -2.3, 9.9));
                    _Elements.Add(new VCurve(38.2, 78.4, 1.8, 4.4));
                    _Elements.Add(new VCurve(14, 91.2, -2.5, 14.7));
                    _Elements.Add(new VCurve(9.2, 91.9, 10.8, 2.4));
                    _Elements.Add(new VCurve(7.9, 91.6, -0.4, 18.1));
                    _Elements.Add(new VCurve(7.2, 90.6, 1.9, 18.1));
                    _Elements.Add(new VCurve(8.3, 88.5, -23.1, 25.3));
                    _Elements.Add(new VCurve(9.6, 87.3, -27.8, 1));
                    _Elements.Add(new VCurve(11, 86, 21.5, -1.2));
                    _Elements.Add(new VCurve(12.4, 84.6, -21.5, -1.2));
                    _Elements.Add(new VCurve(13.7, 82.8, 12.4, -4.8));
                    _Elements.Add(new VCurve(14.8, 80.8, -14.5, -0.6));
                    _Elements.Add(new VCurve(16, 78.1, 2.2, -5.3));
                    _Elements.Add(new VCurve(16.8, 74.9, -7.9, -1.5));
                    _Elements.Add(new VCurve(17.5, 70.8, -3.4, -2.3));
                    _Elements.Add(new VCurve(4.7, 58.8, 3.2, 11));
                    _Elements.Add(new VCurve(0, 43.7, 1.6, 15));
                    _Elements.Add(new VCurve(6.7, 25.8, -2.5, 17.7));
                    _Elements.Add(new VCurve(24.9, 12.8, -4.2, 12.5));
                    _Elements.Add(new VCurve(50, 8, -2.3, 9.9));
                    _Elements.Add(new VCurve(75.1, 12.8, 2.3, 9.9));
                    _Elements.Add(new VCurve(93.3, 25.8, 4.2, 12.5));
                    _Elements.Add(new VCurve(100, 43.7, 2.5, 17.7));
                    _Elements.Add(new VClose());
                    break;
            }
            return _Elements;
        }

        /// <summary>
        /// Matches the four cases 0 to 3 in Vectors; any other index gives an empty list.
        /// </summary>
        public override int Count => 4;
    }
    #endregion

    #endregion
}
