/*
 * Draws an ascending amount sort symbol as five outlines on a 0 to 100 grid, one for each index of
 * Vectors, with Count giving how many. Index 0 is a downward arrow on the left. Indices 1 to 4 are
 * bars with rounded corners stacked on the right, all starting at x 49.3 and getting shorter from
 * the bottom bar to the top one. Each call builds a new list for one index, and no state is kept.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Class for creating a vector Amount Sort Ascending symbol.
    /// </summary>
    public class SortAmountAscSymbol : AVSymbol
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
            get { return Symbols.SortAmountAsc; }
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
            // A new list is built on each call; indices outside 0 to 4 match no case and the list
            // comes back empty.
            List<IVElement> vector = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // Arrow with the same shape as the one in the alphabetical sort symbols, moved
                    // about 3.6 to the left; its shaft runs from x 13.6 to 27.8 and its tip is at
                    // (20.7, 100).
                    vector.Add(new VMove(40.3, 80.4));
                    vector.Add(new VCurve(39.8, 81.7, -7.4, 17.8));
                    vector.Add(new VLine(22d, 99.5));
                    vector.Add(new VCurve(20.7, 100, 1, 19.2));
                    vector.Add(new VCurve(19.4, 99.5, -4.8, 17.7));
                    vector.Add(new VLine(1.6, 81.6));
                    vector.Add(new VCurve(1.2, 79.7, 2.2, 32.4));
                    vector.Add(new VCurve(2.8, 78.6, -0.8, 33.8));
                    vector.Add(new VLine(13.6, 78.6));
                    // The shaft rises from y 78.6 to y 1.8 before the rounded top corners meet the
                    // flat top at y 0.
                    vector.Add(new VLine(13.6, 1.8));
                    vector.Add(new VCurve(14.1, 0.5, 2.8, 20.7));
                    vector.Add(new VCurve(15.3, 0, -2.8, 20.7));
                    vector.Add(new VLine(26.1, 0));
                    vector.Add(new VCurve(27.3, 0.5, 2.8, 20.7));
                    vector.Add(new VCurve(27.8, 1.8, -2.8, 20.7));
                    vector.Add(new VLine(27.8, 78.6));
                    vector.Add(new VLine(38.6, 78.6));
                    vector.Add(new VCurve(39.8, 79.1, 2.8, 20.7));
                    vector.Add(new VCurve(40.3, 80.4, -2.8, 20.7));
                    vector.Add(new VClose());
                    break;

                case 1:
                    // Bottom bar, from x 49.3 to 99.3 and y 85.7 to 100, so 50 long and 14.3 tall.
                    // Its corners are rounded over about 1.8 units, as from (49.3, 87.5) to (51.1,
                    // 85.7).
                    vector.Add(new VMove(99.3, 87.5));
                    vector.Add(new VLine(99.3, 98.2));
                    vector.Add(new VCurve(98.8, 99.5, 2.8, 20.7));
                    vector.Add(new VCurve(97.5, 100, -2.8, 20.7));
                    vector.Add(new VLine(51.1, 100));
                    vector.Add(new VCurve(49.8, 99.5, 2.8, 20.7));
                    vector.Add(new VCurve(49.3, 98.2, -2.8, 20.7));
                    vector.Add(new VLine(49.3, 87.5));
                    vector.Add(new VCurve(49.8, 86.2, 2.8, 20.7));
                    vector.Add(new VCurve(51.1, 85.7, -2.8, 20.7));
                    vector.Add(new VLine(97.5, 85.7));
                    vector.Add(new VCurve(98.8, 86.2, 2.8, 20.7));
                    vector.Add(new VCurve(99.3, 87.5, -2.8, 20.7));
                    vector.Add(new VClose());
                    break;

                case 2:

                    // Second bar, from y 57.1 to 71.4, ending at x 88.6 for a length of 39.3. The
                    // bars start 28.6 apart vertically, at y 85.7, 57.1, 28.6 and 0.
                    vector.Add(new VMove(88.6, 58.9));
                    vector.Add(new VLine(88.6, 69.6));
                    vector.Add(new VCurve(88.1, 70.9, 2.8, 20.7));
                    vector.Add(new VCurve(86.8, 71.4, -2.8, 20.7));
                    vector.Add(new VLine(51.1, 71.4));
                    vector.Add(new VCurve(49.8, 70.9, 2.8, 20.7));
                    vector.Add(new VCurve(49.3, 69.6, -2.8, 20.7));
                    vector.Add(new VLine(49.3, 58.9));
                    vector.Add(new VCurve(49.8, 57.6, 2.8, 20.7));
                    vector.Add(new VCurve(51.1, 57.1, -2.8, 20.7));
                    vector.Add(new VLine(86.8, 57.1));
                    vector.Add(new VCurve(88.1, 57.6, 2.8, 20.7));
                    vector.Add(new VCurve(88.6, 58.9, -2.8, 20.7));
                    vector.Add(new VClose());
                    break;

                case 3:
                    // Third bar, from y 28.6 to 42.9, ending at x 77.8 for a length of 28.5.
                    vector.Add(new VMove(77.8, 30.4));
                    vector.Add(new VLine(77.8, 41.1));
                    vector.Add(new VCurve(77.3, 42.4, 2.8, 20.7));
                    vector.Add(new VCurve(76.1, 42.9, -2.8, 20.7));
                    vector.Add(new VLine(51.1, 42.9));
                    vector.Add(new VCurve(49.8, 42.4, 2.8, 20.7));
                    vector.Add(new VCurve(49.3, 41.1, -2.8, 20.7));
                    vector.Add(new VLine(49.3, 30.4));
                    vector.Add(new VCurve(49.8, 29.1, 2.8, 20.7));
                    vector.Add(new VCurve(51.1, 28.6, -2.8, 20.7));
                    vector.Add(new VLine(76.1, 28.6));
                    vector.Add(new VCurve(77.3, 29.1, 2.8, 20.7));
                    vector.Add(new VCurve(77.8, 30.4, -2.8, 20.7));
                    vector.Add(new VClose());
                    break;

                case 4:
                    // Top bar, from y 0 to 14.3, the shortest at 67.1 minus 49.3, or 17.8 long;
                    // its top edge at y 0 lines up with the top of the arrow shaft.
                    vector.Add(new VMove(67.1, 1.8));
                    vector.Add(new VLine(67.1, 12.5));
                    vector.Add(new VCurve(66.6, 13.8, 2.8, 20.7));
                    vector.Add(new VCurve(65.3, 14.3, -2.8, 20.7));
                    vector.Add(new VLine(51.1, 14.3));
                    vector.Add(new VCurve(49.8, 13.8, 2.8, 20.7));
                    vector.Add(new VCurve(49.3, 12.5, -2.8, 20.7));
                    vector.Add(new VLine(49.3, 1.8));
                    vector.Add(new VCurve(49.8, 0.5, 2.8, 20.7));
                    vector.Add(new VCurve(51.1, 0, -2.8, 20.7));
                    vector.Add(new VLine(65.3, 0));
                    vector.Add(new VCurve(66.6, 0.5, 2.8, 20.7));
                    vector.Add(new VCurve(67.1, 1.8, -2.8, 20.7));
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
            // Five, one for each of cases 0 to 4 in Vectors; the bars are indices 1 to 4.
            get { return 5; }
        }

        #endregion Methods

        #region Constructors

        #endregion Constructors
    }
}
