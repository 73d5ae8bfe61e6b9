/*
 * Supplies four closed paths that form a two-by-two grid of equal rounded tiles, with coordinates
 * from 0 to 100. Count reports the four paths, and Vectors builds the one for a given index into a
 * new list. Category and Name return constants.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class ThLargeSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.TextEditorIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.ThLarge;
            }
        }

        /// <summary>
        /// Each case traces one tile in the same order: an x edge, a corner, a y edge and so on.
        /// Every corner covers 7.7 units on both axes through two VCurve steps, e.g. (46.2, 84.6)
        /// to (38.5, 92.3). An index outside 0 to 3 returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Vectors = new List<IVElement>();

            switch (Index)
            {
                // Tile at x 0 to 46.2 and y 53.8 to 92.3. All tiles are 46.2 wide and 38.5 tall,
                // with a gap of 7.6 between them in both directions.
                case 0:
                    Vectors.Add(new VMove(46.2, 61.5));
                    Vectors.Add(new VLine(46.2, 84.6));
                    Vectors.Add(new VCurve(43.9, 90d, -1d, 20.7));
                    Vectors.Add(new VCurve(38.5, 92.3, 1d, 20.7));
                    Vectors.Add(new VLine(7.7, 92.3));
                    Vectors.Add(new VCurve(2.3, 90d, -1d, 20.7));
                    Vectors.Add(new VCurve(0d, 84.6, 1d, 20.7));
                    Vectors.Add(new VLine(0d, 61.5));
                    Vectors.Add(new VCurve(2.3, 56.1, -1d, 20.7));
                    Vectors.Add(new VCurve(7.7, 53.8, 1d, 20.7));
                    Vectors.Add(new VLine(38.5, 53.8));
                    Vectors.Add(new VCurve(43.9, 56.1, -1d, 20.7));
                    // Lands back on the VMove point, so VClose closes a zero-length gap.
                    Vectors.Add(new VCurve(46.2, 61.5, 1d, 20.7));
                    Vectors.Add(new VClose());
                    break;

                // Case 0 moved by -46.1 in y: 61.5 becomes 15.4 and 92.3 becomes 46.2, while x is
                // unchanged.
                case 1:
                    Vectors.Add(new VMove(46.2, 15.4));
                    Vectors.Add(new VLine(46.2, 38.5));
                    Vectors.Add(new VCurve(43.9, 43.9, -1d, 20.7));
                    Vectors.Add(new VCurve(38.5, 46.2, 1d, 20.7));
                    Vectors.Add(new VLine(7.7, 46.2));
                    Vectors.Add(new VCurve(2.3, 43.9, -1d, 20.7));
                    Vectors.Add(new VCurve(0d, 38.5, 1d, 20.7));
                    Vectors.Add(new VLine(0d, 15.4));
                    Vectors.Add(new VCurve(2.3, 10d, -1d, 20.7));
                    Vectors.Add(new VCurve(7.7, 7.7, 1d, 20.7));
                    Vectors.Add(new VLine(38.5, 7.7));
                    Vectors.Add(new VCurve(43.9, 10d, -1d, 20.7));
                    Vectors.Add(new VCurve(46.2, 15.4, 1d, 20.7));
                    Vectors.Add(new VClose());
                    break;

                // Case 0 moved by +53.8 in x, so its far edge lands on 100.
                case 2:
                    Vectors.Add(new VMove(100, 61.5));
                    Vectors.Add(new VLine(100, 84.6));
                    Vectors.Add(new VCurve(97.7, 90d, -1d, 20.7));
                    Vectors.Add(new VCurve(92.3, 92.3, 1d, 20.7));
                    Vectors.Add(new VLine(61.5, 92.3));
                    Vectors.Add(new VCurve(56.1, 90d, -1d, 20.7));
                    Vectors.Add(new VCurve(53.8, 84.6, 1d, 20.7));
                    Vectors.Add(new VLine(53.8, 61.5));
                    Vectors.Add(new VCurve(56.1, 56.1, -1d, 20.7));
                    Vectors.Add(new VCurve(61.5, 53.8, 1d, 20.7));
                    Vectors.Add(new VLine(92.3, 53.8));
                    Vectors.Add(new VCurve(97.7, 56.1, -1d, 20.7));
                    Vectors.Add(new VCurve(100d, 61.5, 1d, 20.7));
                    Vectors.Add(new VClose());
                    break;

                // Case 1 moved by +53.8 in x, which is also case 2 moved by -46.1 in y. This
                // completes the grid.
                case 3:
                    Vectors.Add(new VMove(100, 15.4));
                    Vectors.Add(new VLine(100, 38.5));
                    Vectors.Add(new VCurve(97.7, 43.9, -1d, 20.7));
                    Vectors.Add(new VCurve(92.3, 46.2, 1d, 20.7));
                    Vectors.Add(new VLine(61.5, 46.2));
                    Vectors.Add(new VCurve(56.1, 43.9, -1d, 20.7));
                    Vectors.Add(new VCurve(53.8, 38.5, 1d, 20.7));
                    Vectors.Add(new VLine(53.8, 15.4));
                    Vectors.Add(new VCurve(56.1, 10d, -1d, 20.7));
                    Vectors.Add(new VCurve(61.5, 7.7, 1d, 20.7));
                    Vectors.Add(new VLine(92.3, 7.7));
                    Vectors.Add(new VCurve(97.7, 10d, -1d, 20.7));
                    Vectors.Add(new VCurve(100d, 15.4, 1d, 20.7));
                    Vectors.Add(new VClose());
                    break;
            }

            return Vectors;
        }

        /// <summary>
        /// Four, matching cases 0 to 3, so a caller going up to Count gets every tile.
        /// </summary>
        public override int Count
        {
            get { return 4; }
        }
    }
}
