/*
 * Draws an ascending alphabetical sort symbol as four outlines on a 0 to 100 grid, one for each
 * index of Vectors, with Count giving how many. Index 1 is a downward arrow on the left and index
 * 3 an A-shaped letter at the top right. Index 0 is the small triangular hole inside that letter,
 * and index 2 is a Z-shaped letter at the bottom right. Each call to Vectors builds a new list for
 * one index, and no state is shared between calls.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Class for creating a vector Alphabetical Sort Ascending symbol.
    /// </summary>
    public class SortAlphaAscSymbol : AVSymbol
    {
        #region Properties

        /// <summary>
        /// Returns SymbolCategories.
        /// </summary>
        public override SymbolCategories Category
        {
            get { return SymbolCategories.SortIcons; }
        }

        /// <summary>
        /// Returns Symbols.
        /// </summary>
        public override Symbols Name
        {
            get { return Symbols.SortAlphaAsc; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns the vector List for the symbol according to the index.
        /// </summary>
        /// <param name="Index">The index of the vector List to return.</param>
        /// <param name="Options">The icon's options.</param>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A new list is built on each call; indices outside 0 to 3 match no case and the list
            // comes back empty.
            List<IVElement> vector = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // Triangle inside the letter of index 3: its base runs from (69.4, 22.8) to
                    // (79.3, 22.8) and its apex is near (74.3, 6.9). It lies between that letter's
                    // crossbar at y 28.9 and its top at y 0.
                    vector.Add(new VMove(69.4, 22.8));
                    vector.Add(new VLine(79.3, 22.8));
                    vector.Add(new VLine(75.3, 10.6));
                    vector.Add(new VLine(74.6, 8));
                    vector.Add(new VCurve(74.5, 6.9, 30.2, 2));
                    vector.Add(new VLine(74.2, 6.9));
                    vector.Add(new VLine(74.1, 8));
                    vector.Add(new VCurve(73.9, 9, -44.6, 1));
                    vector.Add(new VCurve(73.5, 10.6, 7.9, 2.9));
                    vector.Add(new VClose());
                    break;


                case 1:
                    // Downward arrow: the path begins at the right end of the head, (44, 80.4),
                    // runs to the tip (24.4, 100) and back along the left side of the head. It
                    // then goes up the shaft from y 78.6 to y 0 and back down its right side.
                    vector.Add(new VMove(44, 80.4));
                    vector.Add(new VCurve(43.4, 81.7, -7.4, 17.8));
                    vector.Add(new VLine(25.6, 99.5));
                    vector.Add(new VCurve(24.4, 100, 1, 19.2));
                    vector.Add(new VCurve(23.1, 99.5, -4.8, 17.7));
                    vector.Add(new VLine(5.2, 81.6));
                    vector.Add(new VCurve(4.8, 79.7, 2.2, 32.4));
                    vector.Add(new VCurve(6.5, 78.6, -0.8, 33.8));
                    vector.Add(new VLine(17.2, 78.6));
                    // The shaft is 31.5 minus 17.2, or 14.3 wide; each top corner is rounded by
                    // two curves that cover 1.8 units from y 1.8 to y 0.
                    vector.Add(new VLine(17.2, 1.8));
                    vector.Add(new VCurve(17.7, 0.5, 2.8, 20.7));
                    vector.Add(new VCurve(19d, 0, -2.8, 20.7));
                    vector.Add(new VLine(29.7, 0));
                    vector.Add(new VCurve(31, 0.5, 2.8, 20.7));
                    vector.Add(new VCurve(31.5, 1.8, -2.8, 20.7));
                    vector.Add(new VLine(31.5, 78.6));
                    vector.Add(new VLine(42.2, 78.6));
                    vector.Add(new VCurve(43.5, 79.1, 2.8, 20.7));
                    vector.Add(new VCurve(44, 80.4, -2.8, 20.7));
                    vector.Add(new VClose());
                    break;

                case 2:
                    // Z-shaped letter between y 57.1 and y 100, with its top bar at y 57.1 and its
                    // bottom bar at y 100. The diagonal joins them from (78.7, 65.5) to (69.4,
                    // 91.7). The top bar has a tab at x 58.3 to 65 that reaches y 69.9.
                    vector.Add(new VMove(90.7, 87));
                    vector.Add(new VLine(90.7, 100));
                    vector.Add(new VLine(58.1, 100));
                    vector.Add(new VLine(58.1, 95));
                    vector.Add(new VLine(78.7, 65.5));
                    vector.Add(new VCurve(79.8, 64, 13.1, 4.6));
                    vector.Add(new VLine(80.4, 63.4));
                    vector.Add(new VLine(80.4, 63.3));
                    vector.Add(new VCurve(80.1, 63.3, -19.4, -2.4));
                    vector.Add(new VCurve(79.7, 63.3, 10.2, 2.7));
                    vector.Add(new VCurve(78, 63.5, -9.4, 5.9));
                    vector.Add(new VLine(65, 63.5));
                    vector.Add(new VLine(65, 69.9));
                    vector.Add(new VLine(58.3, 69.9));
                    vector.Add(new VLine(58.3, 57.1));
                    vector.Add(new VLine(90, 57.1));
                    vector.Add(new VLine(90, 62.1));
                    vector.Add(new VLine(69.4, 91.7));
                    vector.Add(new VCurve(68.2, 93.1, -20.1, 1.1));
                    vector.Add(new VLine(67.6, 93.7));
                    vector.Add(new VLine(67.6, 93.9));
                    vector.Add(new VLine(68.4, 93.7));
                    vector.Add(new VCurve(70.1, 93.6, -19.7, 4.6));
                    vector.Add(new VLine(83.9, 93.6));
                    // Bottom-right tab: the edge turns at y 87 between x 83.9 and 90.7, mirroring
                    // the top-left tab.
                    vector.Add(new VLine(83.9, 87));
                    vector.Add(new VLine(90.7, 87));
                    vector.Add(new VClose());
                    break;

                case 3:
                    // A-shaped letter between y 0 and y 42.9. It has feet from x 53.1 to 69.1 and
                    // from 79.5 to 95.6, legs rising to a flat top from x 69.8 to 78.9, and the
                    // underside of its crossbar at y 28.9 from x 67.6 to 81.1.
                    vector.Add(new VMove(95.6, 36.9));
                    vector.Add(new VLine(95.6, 42.9));
                    vector.Add(new VLine(79.5, 42.9));
                    vector.Add(new VLine(79.5, 36.9));
                    vector.Add(new VLine(83.7, 36.9));
                    vector.Add(new VLine(81.1, 28.9));
                    vector.Add(new VLine(67.6, 28.9));
                    vector.Add(new VLine(64.9, 36.9));
                    vector.Add(new VLine(69.1, 36.9));
                    vector.Add(new VLine(69.1, 42.9));
                    vector.Add(new VLine(53.1, 42.9));
                    vector.Add(new VLine(53.1, 36.9));
                    vector.Add(new VLine(57, 36.9));
                    vector.Add(new VLine(69.8, 0));
                    vector.Add(new VLine(78.9, 0));
                    vector.Add(new VLine(91.7, 36.9));
                    vector.Add(new VLine(95.6, 36.9));
                    vector.Add(new VClose());
                    break;
            }

            return vector;
        }

        /// <summary>
        /// Returns the vectors Count.
        /// </summary>
        public override int Count
        {
            // Four, one for each of cases 0 to 3 in Vectors.
            get { return 4; }
        }

        #endregion Methods

        #region Constructors

        #endregion Constructors
    }
}
