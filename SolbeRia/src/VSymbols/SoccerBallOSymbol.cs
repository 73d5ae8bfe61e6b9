/*
 * Describes a soccer ball as three outlines on a 0 to 100 grid, one for each index that Vectors
 * accepts, with Count giving the number of indices. Index 1 is the outer circle and index 0 a
 * pentagon at the centre. Index 2 is a single outline that follows an inner circle but turns
 * inward in straight runs around the panels. Each call builds a new list for one index and keeps
 * no state.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Class for creating a vector Soccer Ball (o) symbol.
    /// </summary>
    public class SoccerBallOSymbol : AVSymbol
    {
        #region Properties

        /// <summary>
        /// Returns SymbolCategories.
        /// </summary>
        public override SymbolCategories Category
        {
            get { return SymbolCategories.MiscIcons; }
        }

        /// <summary>
        /// Returns Symbols.
        /// </summary>
        public override Symbols Name
        {
            get { return Symbols.SoccerBallO; }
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
            // A new list is built on each call; an index other than 0, 1 or 2 matches no case and
            // comes back empty.
            List<IVElement> vector = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // Central pentagon with its top vertex at (50, 33.9), side vertices at y 45.5
                    // and bottom vertices at y 64.3. The fifth edge, back to (34, 45.5), has no
                    // VLine of its own.
                    vector.Add(new VMove(34, 45.5));
                    vector.Add(new VLine(50, 33.9));
                    vector.Add(new VLine(66, 45.5));
                    vector.Add(new VLine(59.9, 64.3));
                    vector.Add(new VLine(40.1, 64.3));
                    vector.Add(new VClose());
                    break;

                case 1:
                    // Outer circle centred at (50, 50) with radius 50, starting at the top point
                    // (50, 0) and drawn as sixteen curves that end back at (50, 0).
                    vector.Add(new VMove(50, 0));
                    vector.Add(new VCurve(69.4, 4, 0.2, 10.2));
                    vector.Add(new VCurve(85.4, 14.6, 1.6, 9.6));
                    vector.Add(new VCurve(96, 30.6, -1.6, 9.6));
                    vector.Add(new VCurve(100, 50, -0.2, 10.2));
                    vector.Add(new VCurve(96, 69.4, 0.2, 10.2));
                    vector.Add(new VCurve(85.4, 85.4, 1.6, 9.6));
                    vector.Add(new VCurve(69.4, 96, -1.6, 9.6));
                    vector.Add(new VCurve(50, 100, -0.2, 10.2));
                    vector.Add(new VCurve(30.6, 96, 0.2, 10.2));
                    vector.Add(new VCurve(14.6, 85.4, 1.6, 9.6));
                    vector.Add(new VCurve(4, 69.4, -1.6, 9.6));
                    vector.Add(new VCurve(0, 50, -0.2, 10.2));
                    vector.Add(new VCurve(4, 30.6, 0.2, 10.2));
                    vector.Add(new VCurve(14.6, 14.6, 1.6, 9.6));
                    vector.Add(new VCurve(30.6, 4, -1.6, 9.6));
                    vector.Add(new VCurve(50, 0, -0.2, 10.2));
                    vector.Add(new VClose());
                    break;

                case 2:
                    // Inner outline: its curved stretches lie on a circle of radius about 42.9,
                    // through points such as (92.9, 50) and (50, 92.9). Between them, straight
                    // runs cut in around the panels and reach inward to points such as (73.8,
                    // 42.3), (50, 25) and (35.3, 70.2).
                    vector.Add(new VMove(84.5, 75.3));
                    vector.Add(new VCurve(92.9, 50, 0.1, -16.4));
                    // This line moves only 0.2 from (92.9, 50); the same short step appears
                    // mirrored at x 7.1 on the left side.
                    vector.Add(new VLine(92.9, 49.8));
                    vector.Add(new VLine(87.2, 54.8));
                    vector.Add(new VLine(73.8, 42.3));
                    vector.Add(new VLine(77.3, 24.3));
                    vector.Add(new VLine(84.8, 24.9));
                    vector.Add(new VCurve(63.1, 9.2, 0.4, -16.4));
                    vector.Add(new VLine(66, 16.1));
                    vector.Add(new VLine(50, 25));
                    vector.Add(new VLine(34, 16.1));
                    vector.Add(new VLine(36.9, 9.2));
                    vector.Add(new VCurve(15.2, 24.9, -0.4, -16.4));
                    vector.Add(new VLine(22.8, 24.3));
                    vector.Add(new VLine(26.2, 42.3));
                    vector.Add(new VLine(12.8, 54.8));
                    vector.Add(new VLine(7.1, 49.8));
                    vector.Add(new VLine(7.1, 50));
                    vector.Add(new VCurve(15.5, 75.3, -0.1, -16.4));
                    vector.Add(new VLine(17.1, 68));
                    vector.Add(new VLine(35.3, 70.2));
                    vector.Add(new VLine(43.1, 86.8));
                    vector.Add(new VLine(36.6, 90.7));
                    // These two curves span the bottom of the inner circle from (36.6, 90.7)
                    // through (50, 92.9) to (63.4, 90.7).
                    vector.Add(new VCurve(50, 92.9, 0.1, -8.1));
                    vector.Add(new VCurve(63.4, 90.7, -0.1, -8.1));
                    vector.Add(new VLine(56.9, 86.8));
                    vector.Add(new VLine(64.7, 70.2));
                    vector.Add(new VLine(82.9, 68));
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
            // Three, one for each of cases 0 to 2 in Vectors.
            get { return 3; }
        }

        #endregion Methods

        #region Constructors

        #endregion Constructors
    }
}
