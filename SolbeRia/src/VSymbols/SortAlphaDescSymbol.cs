/*
 * Draws a descending alphabetical sort symbol as four outlines on a 0 to 100 grid, one for each
 * index of Vectors, with Count giving how many. The arrow of index 1 matches the ascending symbol
 * point for point. The two letters trade places: the A-shaped letter (index 2) and its inner
 * triangle (index 0) sit at the bottom right, and the Z-shaped letter (index 3) sits at the top.
 * Each call builds a new list for one index and keeps no state.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Class for creating a vector Alphabetical Sort Descending symbol.
    /// </summary>
    public class SortAlphaDescSymbol : AVSymbol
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
            get { return Symbols.SortAlphaDesc; }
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
                    // Triangle inside the A-shaped letter of index 2. Each point is the ascending
                    // symbol's index 0 moved by 57.1 on y; for example, (69.4, 22.8) becomes
                    // (69.4, 79.9).
                    vector.Add(new VMove(69.4, 79.9));
                    vector.Add(new VLine(79.3, 79.9));
                    vector.Add(new VLine(75.3, 67.7));
                    vector.Add(new VLine(74.6, 65.1));
                    vector.Add(new VCurve(74.5, 64, 30.2, 2));
                    vector.Add(new VLine(74.2, 64));
                    vector.Add(new VLine(74.1, 65.1));
                    vector.Add(new VCurve(73.9, 66.1, -44.6, 1));
                    vector.Add(new VCurve(73.5, 67.7, 7.9, 2.9));
                    vector.Add(new VClose());
                    break;


                case 1:
                    // Downward arrow at the left, with the shaft from y 0 to 78.6 and the tip at
                    // (24.4, 100).
                    vector.Add(new VMove(44, 80.4));
                    vector.Add(new VCurve(43.4, 81.7, -7.4, 17.8));
                    vector.Add(new VLine(25.6, 99.5));
                    vector.Add(new VCurve(24.4, 100, 1, 19.2));
                    vector.Add(new VCurve(23.1, 99.5, -4.8, 17.7));
                    vector.Add(new VLine(5.2, 81.6));
                    vector.Add(new VCurve(4.8, 79.7, 2.2, 32.4));
                    vector.Add(new VCurve(6.5, 78.6, -0.8, 33.8));
                    vector.Add(new VLine(17.2, 78.6));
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

                // Here index 2 is the A-shaped letter and index 3 the Z-shaped one, the reverse of
                // their order in the ascending symbol.
                case 2:

                    // A-shaped letter between y 57.1 and y 100, with its flat top from x 69.8 to
                    // 78.9 at y 57.1 and the underside of its crossbar at y 86. Its y values are
                    // the ascending letter's plus about 57.1, so 36.9 becomes 94.1.
                    vector.Add(new VMove(95.6, 94.1));
                    vector.Add(new VLine(95.6, 100));
                    vector.Add(new VLine(79.5, 100));
                    vector.Add(new VLine(79.5, 94.1));
                    vector.Add(new VLine(83.7, 94.1));
                    vector.Add(new VLine(81.1, 86));
                    vector.Add(new VLine(67.6, 86));
                    vector.Add(new VLine(64.9, 94.1));
                    vector.Add(new VLine(69.1, 94.1));
                    vector.Add(new VLine(69.1, 100));
                    vector.Add(new VLine(53.1, 100));
                    vector.Add(new VLine(53.1, 94.1));
                    vector.Add(new VLine(57, 94.1));
                    vector.Add(new VLine(69.8, 57.1));
                    vector.Add(new VLine(78.9, 57.1));
                    vector.Add(new VLine(91.7, 94.1));
                    vector.Add(new VLine(95.6, 94.1));
                    vector.Add(new VClose());
                    break;

                case 3:
                    // Z-shaped letter between y 0 and y 42.9, the ascending symbol's index 2
                    // shifted by 57.1: its bar at y 100 becomes 42.9 and its bar at y 57.1 becomes
                    // 0.
                    vector.Add(new VMove(90.7, 29.9));
                    vector.Add(new VLine(90.7, 42.9));
                    vector.Add(new VLine(58.1, 42.9));
                    vector.Add(new VLine(58.1, 37.8));
                    // The diagonal of the letter runs from (78.7, 8.3) to (69.4, 34.5) and joins
                    // the bar at y 0 to the bar at y 42.9.
                    vector.Add(new VLine(78.7, 8.3));
                    vector.Add(new VCurve(79.8, 6.8, 13.1, 4.6));
                    vector.Add(new VLine(80.4, 6.3));
                    vector.Add(new VLine(80.4, 6.1));
                    vector.Add(new VCurve(80.1, 6.2, -19.4, -2.4));
                    vector.Add(new VCurve(79.7, 6.2, 10.2, 2.7));
                    vector.Add(new VCurve(78, 6.4, -9.4, 5.9));
                    vector.Add(new VLine(65, 6.4));
                    vector.Add(new VLine(65, 12.8));
                    vector.Add(new VLine(58.3, 12.8));
                    vector.Add(new VLine(58.3, 0));
                    vector.Add(new VLine(90, 0));
                    vector.Add(new VLine(90, 5));
                    vector.Add(new VLine(69.4, 34.5));
                    vector.Add(new VCurve(68.2, 36, -20.1, 1.1));
                    vector.Add(new VLine(67.6, 36.6));
                    vector.Add(new VLine(67.6, 36.7));
                    vector.Add(new VLine(68.4, 36.6));
                    vector.Add(new VCurve(70.1, 36.5, -19.9, 2.3));
                    vector.Add(new VLine(83.9, 36.5));
                    vector.Add(new VLine(83.9, 29.9));
                    vector.Add(new VLine(90.7, 29.9));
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
