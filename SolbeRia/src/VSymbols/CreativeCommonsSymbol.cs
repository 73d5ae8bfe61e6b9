/*
 * Builds the CreativeCommons text symbol as four closed paths: two near-identical outlines side by
 * side and two rings of points around the centre (50, 50). Vectors selects one path by index
 * through a switch and returns its move, line and curve elements in a new list. All point
 * coordinates lie between 0 and 100. Count tells how many indices produce a path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
    #region "Common  Text Icons"
    #region "CreativeCommons" CreativeCommons
    /// <summary>
    /// The outlines at indices 0 and 1 lie inside the ring at index 2, which lies inside the ring
    /// at index 3.
    /// </summary>
    public  class CreativeCommonsSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.TextIcons;

        public override Symbols Name => Symbols.CreativeCommons;

        /// <summary>
        /// Each call builds a fresh list; an index with no case returns it empty instead of
        /// throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> _Elements = new List<IVElement>();
            switch (Index)
            {
                // Left outline, starting and ending at (33.8, 68.8) and spanning x 14.6 to 48.3, y
                // 31.2 to 68.8. The stretch from (42.7, 56.2) through (24.5, 49.9) back to (40.8,
                // 42.5) traces its inner edge, 9.9 units in from the outer edge at (14.6, 50).
                case 0:
                    _Elements.Add(new VMove(33.8, 68.8));
                    _Elements.Add(new VCurve(48.1, 63, 1.2, -20.7));
                    _Elements.Add(new VCurve(48.3, 61, 2.9, -34.5));
                    _Elements.Add(new VLine(45.8, 56.4));
                    _Elements.Add(new VCurve(44.4, 55.5, -7.8, -24.3));
                    _Elements.Add(new VCurve(42.9, 56.1, -1.8, -27.1));
                    _Elements.Add(new VLine(42.7, 56.2));
                    _Elements.Add(new VCurve(42, 56.8, -13, 2.6));
                    _Elements.Add(new VCurve(41.1, 57.5, -6, 1.6));
                    _Elements.Add(new VCurve(39.8, 58.3, -5.9, 2.6));
                    _Elements.Add(new VCurve(38.2, 59.1, -1.1, 3.2));
                    _Elements.Add(new VCurve(36.3, 59.6, -3.9, 4.8));
                    _Elements.Add(new VCurve(34.2, 59.8, -0.2, 4.7));
                    _Elements.Add(new VCurve(27.2, 57, 2.4, 21));
                    _Elements.Add(new VCurve(24.5, 49.9, -2.8, 20.4));
                    _Elements.Add(new VCurve(27.2, 42.9, 2.8, 20.2));
                    _Elements.Add(new VCurve(34, 40.2, -2.1, 21.1));
                    _Elements.Add(new VCurve(38, 41, -0.2, 9.8));
                    _Elements.Add(new VCurve(40.8, 42.5, 14, 7.8));
                    _Elements.Add(new VLine(41.7, 43.3));
                    _Elements.Add(new VCurve(43.1, 43.9, 1, -22.7));
                    _Elements.Add(new VCurve(44.5, 43.1, 3.4, -22.8));
                    _Elements.Add(new VLine(47.4, 38.7));
                    _Elements.Add(new VCurve(47.3, 36.6, -0.6, -35.9));
                    _Elements.Add(new VCurve(46.7, 35.9, -19.4, -3));
                    _Elements.Add(new VCurve(45, 34.6, -20.5, -3.6));
                    _Elements.Add(new VCurve(42.3, 33, -2.1, -4.3));
                    _Elements.Add(new VCurve(38.6, 31.8, -9.1, -4.9));
                    _Elements.Add(new VCurve(33.8, 31.2, -1.6, -6));
                    _Elements.Add(new VCurve(20, 36.6, 2.1, -20.5));
                    _Elements.Add(new VCurve(14.6, 50, -1.3, -20.9));
                    _Elements.Add(new VCurve(20, 63.5, 2.1, -20.9));
                    _Elements.Add(new VCurve(33.8, 68.8, -2.8, -20.4));
                    _Elements.Add(new VClose());
                    break;

                // Right outline: the same shape moved about 35.1 units right, e.g. 33.8 → 68.9 and
                // 14.6 → 49.7. A few curve arguments differ slightly from index 0, as in (83.5,
                // 61, 3.7, −32.9) against (48.3, 61, 2.9, −34.5).
                case 1:
                    _Elements.Add(new VMove(68.9, 68.8));
                    _Elements.Add(new VCurve(83.3, 63, 1.2, -20.7));
                    _Elements.Add(new VCurve(83.5, 61, 3.7, -32.9));
                    _Elements.Add(new VLine(81, 56.4));
                    _Elements.Add(new VCurve(79.6, 55.5, -2.1, -23.4));
                    _Elements.Add(new VCurve(78.1, 56.1, -1.8, -27.1));
                    _Elements.Add(new VLine(77.8, 56.2));
                    _Elements.Add(new VCurve(77.2, 56.8, -13, 2.6));
                    _Elements.Add(new VCurve(76.2, 57.5, -6, 1.6));
                    _Elements.Add(new VCurve(74.9, 58.3, -5.9, 2.6));
                    _Elements.Add(new VCurve(73.3, 59.1, -1.1, 3.2));
                    _Elements.Add(new VCurve(71.5, 59.6, -3.9, 4.8));
                    _Elements.Add(new VCurve(69.4, 59.8, -0.2, 4.7));
                    _Elements.Add(new VCurve(62.4, 57, 2.4, 21));
                    _Elements.Add(new VCurve(59.7, 49.9, -2.8, 20.4));
                    _Elements.Add(new VCurve(62.3, 42.9, 2.8, 20.2));
                    _Elements.Add(new VCurve(69.1, 40.2, -2.1, 21.1));
                    _Elements.Add(new VCurve(73.1, 41, -0.2, 9.8));
                    _Elements.Add(new VCurve(75.9, 42.5, 14, 7.8));
                    _Elements.Add(new VLine(76.8, 43.3));
                    _Elements.Add(new VCurve(78.3, 43.9, 1, -22.7));
                    _Elements.Add(new VCurve(79.6, 43.1, 3.4, -22.8));
                    _Elements.Add(new VLine(82.6, 38.7));
                    _Elements.Add(new VCurve(82.5, 36.6, -0.6, -35.9));
                    _Elements.Add(new VCurve(81.9, 35.9, -19.4, -3));
                    _Elements.Add(new VCurve(80.2, 34.6, -20.5, -3.6));
                    _Elements.Add(new VCurve(77.5, 33, -2.1, -4.3));
                    _Elements.Add(new VCurve(73.7, 31.8, -9.1, -4.9));
                    _Elements.Add(new VCurve(68.9, 31.2, -1.6, -6));
                    _Elements.Add(new VCurve(55.2, 36.6, 1.9, -20.4));
                    _Elements.Add(new VCurve(49.7, 50, -1.3, -21));
                    _Elements.Add(new VCurve(55.1, 63.5, 2.1, -20.9));
                    _Elements.Add(new VCurve(68.9, 68.8, -2.8, -20.4));
                    _Elements.Add(new VClose());
                    break;

                // Inner ring of 16 points, 41.1 units from (50, 50) along each axis (8.9 to 91.1
                // in both x and y), traced from the top toward the left. Together with index 3 it
                // outlines a band 8.9 units wide.
                case 2:
                    _Elements.Add(new VMove(50, 8.9));
                    _Elements.Add(new VCurve(34, 12.2, 0.3, -10.3));
                    _Elements.Add(new VCurve(21, 21, 1.6, -9.6));
                    _Elements.Add(new VCurve(12.2, 34, -1.6, -9.6));
                    _Elements.Add(new VCurve(8.9, 50, -0.3, -10.3));
                    _Elements.Add(new VCurve(12.2, 66, 0.3, -10.3));
                    _Elements.Add(new VCurve(21, 79, 1.6, -9.6));
                    _Elements.Add(new VCurve(34, 87.8, -1.6, -9.6));
                    _Elements.Add(new VCurve(50, 91.1, -0.3, -10.3));
                    _Elements.Add(new VCurve(66, 87.8, 0.3, -10.3));
                    _Elements.Add(new VCurve(79, 79, 1.6, -9.6));
                    _Elements.Add(new VCurve(87.8, 66, -1.6, -9.6));
                    _Elements.Add(new VCurve(91.1, 50, -0.3, -10.3));
                    _Elements.Add(new VCurve(87.8, 34, 0.3, -10.3));
                    _Elements.Add(new VCurve(79, 21, 1.6, -9.6));
                    _Elements.Add(new VCurve(66, 12.2, -1.6, -9.6));
                    _Elements.Add(new VCurve(50, 8.9, -0.3, -10.3));
                    _Elements.Add(new VClose());
                    break;

                // Outer ring of 16 points, 50 units from (50, 50) along each axis, filling the
                // full 0 to 100 square. It runs from the top toward the right, the opposite way
                // round from index 2.
                case 3:
                    _Elements.Add(new VMove(50, 0));
                    _Elements.Add(new VCurve(69.4, 4, 0.2, 10.2));
                    _Elements.Add(new VCurve(85.4, 14.6, 1.6, 9.6));
                    _Elements.Add(new VCurve(96, 30.6, -1.6, 9.6));
                    _Elements.Add(new VCurve(100, 50, -0.2, 10.2));
                    _Elements.Add(new VCurve(96, 69.4, 0.2, 10.2));
                    _Elements.Add(new VCurve(85.4, 85.4, 1.6, 9.6));
                    _Elements.Add(new VCurve(69.4, 96, -1.6, 9.6));
                    _Elements.Add(new VCurve(50, 100, -0.2, 10.2));
                    _Elements.Add(new VCurve(30.6, 96, 0.2, 10.2));
                    _Elements.Add(new VCurve(14.6, 85.4, 1.6, 9.6));
                    _Elements.Add(new VCurve(4, 69.4, -1.6, 9.6));
                    _Elements.Add(new VCurve(0, 50, -0.2, 10.2));
                    _Elements.Add(new VCurve(4, 30.6, 0.2, 10.2));
                    _Elements.Add(new VCurve(14.6, 14.6, 1.6, 9.6));
                    _Elements.Add(new VCurve(30.6, 4, -1.6, 9.6));
                    _Elements.Add(new VCurve(50, 0, -0.2, 10.2));
                    _Elements.Add(new VClose());
                    break;
            }
            return _Elements;
        }

        /// <summary>
        /// Matches the four cases 0 to 3 in Vectors; any other index falls through the switch and
        /// yields an empty list.
        /// </summary>
        public override int Count => 4;
    }
    #endregion
    #endregion
}
