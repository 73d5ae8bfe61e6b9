/*
 * Builds a smiley from five outlines whose points lie on a 0 to 100 grid, one outline for each
 * index that Vectors accepts. Count reports how many indices there are. Each call to Vectors
 * builds a new list of path elements for a single index, so nothing is shared or cached between
 * calls. Index 4 is the outer circle and index 3 a smaller circle inside it; indices 1 and 2 are
 * the eyes and index 0 is the mouth.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Class for creating a vector Smiley (o) symbol.
    /// </summary>
    public class SmileOSymbol : AVSymbol
    {
        #region Properties

        /// <summary>
        /// Returns SymbolCategories.
        /// </summary>
        public override SymbolCategories Category
        {
            get { return SymbolCategories.PeopleIcons; }
        }

        /// <summary>
        /// Returns Symbols.
        /// </summary>
        public override Symbols Name
        {
            get { return Symbols.SmileO; }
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
            // A fresh list is created on every call, so a caller may add to or change the returned
            // list without affecting any later call.
            List<IVElement> vector = new List<IVElement>();

            // Only indices 0 through 4 have a case; any other value, including a negative one,
            // matches nothing and the empty list is returned.
            switch (Index)
            {
                case 0:
                    // Mouth: the path starts at the right corner (73.8, 61.7) and follows the
                    // lower edge through the bottom point (50, 79.2) to the left corner (26.2,
                    // 61.7). It turns around the left tip near (28.9, 56.4), runs back along the
                    // upper edge and ends at the starting point again before VClose.
                    vector.Add(new VMove(73.8, 61.7));
                    vector.Add(new VCurve(64.8, 74.3, 0.3, 16.6));
                    vector.Add(new VCurve(50, 79.2, -0.4, 16.4));
                    vector.Add(new VCurve(35.2, 74.3, 0.4, 16.4));
                    vector.Add(new VCurve(26.2, 61.7, -0.3, 16.6));
                    vector.Add(new VCurve(26.4, 58.5, -0.2, 20.6));
                    vector.Add(new VCurve(28.9, 56.4, -0.9, 21.1));
                    vector.Add(new VCurve(32.1, 56.7, -0.2, 20.6));
                    vector.Add(new VCurve(34.1, 59.2, -0.9, 21.1));
                    // Upper edge of the mouth: it passes (50, 70.8), so the mouth is 79.2 minus
                    // 70.8, or 8.4 units thick at its centre.
                    vector.Add(new VCurve(40.1, 67.6, -0, -16.4));
                    vector.Add(new VCurve(50, 70.8, -0.1, -16.4));
                    vector.Add(new VCurve(59.9, 67.6, 0.1, -16.4));
                    vector.Add(new VCurve(65.9, 59.2, -0, -16.4));
                    vector.Add(new VCurve(68, 56.7, 0.4, 21.4));
                    vector.Add(new VCurve(71.2, 56.4, 0.6, 20.4));
                    vector.Add(new VCurve(73.6, 58.5, -0.2, 20.8));
                    vector.Add(new VCurve(73.8, 61.7, 0.2, 20.6));
                    vector.Add(new VClose());
                    break;

                case 1:
                    // Left eye: eight curves around a circle centred at (33.3, 33.3); its points
                    // at 25 and 41.7 on each axis give a radius of about 8.3.
                    vector.Add(new VMove(41.7, 33.3));
                    vector.Add(new VCurve(39.2, 39.2, -0, 20.7));
                    vector.Add(new VCurve(33.3, 41.7, -0, 20.7));
                    vector.Add(new VCurve(27.4, 39.2, -0, 20.7));
                    vector.Add(new VCurve(25, 33.3, -0, 20.7));
                    vector.Add(new VCurve(27.4, 27.4, -0, 20.7));
                    vector.Add(new VCurve(33.3, 25, -0, 20.7));
                    vector.Add(new VCurve(39.2, 27.4, -0, 20.7));
                    vector.Add(new VCurve(41.7, 33.3, -0, 20.7));
                    vector.Add(new VClose());
                    break;

                case 2:
                    // Right eye: the same circle moved 33.4 to the right and centred at (66.7,
                    // 33.3), with the same curve arguments.
                    vector.Add(new VMove(75, 33.3));
                    vector.Add(new VCurve(72.6, 39.2, -0, 20.7));
                    vector.Add(new VCurve(66.7, 41.7, -0, 20.7));
                    vector.Add(new VCurve(60.8, 39.2, -0, 20.7));
                    vector.Add(new VCurve(58.3, 33.3, -0, 20.7));
                    vector.Add(new VCurve(60.8, 27.4, -0, 20.7));
                    vector.Add(new VCurve(66.7, 25, -0, 20.7));
                    vector.Add(new VCurve(72.6, 27.4, -0, 20.7));
                    vector.Add(new VCurve(75, 33.3, -0, 20.7));
                    vector.Add(new VClose());
                    break;

                case 3:
                    // Inner circle centred at (50, 50) with radius 41.7, its points running from
                    // 8.3 to 91.7. Sixteen curves trace it with y falling first, the opposite
                    // direction from the outer circle of index 4.
                    vector.Add(new VMove(91.7, 50));
                    vector.Add(new VCurve(88.3, 33.8, 0.2, -10.3));
                    vector.Add(new VCurve(79.5, 20.5, 1.7, -9.6));
                    vector.Add(new VCurve(66.2, 11.7, -1.7, -9.6));
                    vector.Add(new VCurve(50, 8.3, -0.2, -10.3));
                    vector.Add(new VCurve(33.8, 11.7, 0.2, -10.3));
                    vector.Add(new VCurve(20.5, 20.5, 1.7, -9.6));
                    vector.Add(new VCurve(11.7, 33.8, -1.7, -9.6));
                    vector.Add(new VCurve(8.3, 50, -0.2, -10.3));
                    vector.Add(new VCurve(11.7, 66.2, 0.2, -10.3));
                    vector.Add(new VCurve(20.5, 79.5, 1.7, -9.6));
                    vector.Add(new VCurve(33.8, 88.3, -1.7, -9.6));
                    vector.Add(new VCurve(50, 91.7, -0.2, -10.3));
                    vector.Add(new VCurve(66.2, 88.3, 0.2, -10.3));
                    vector.Add(new VCurve(79.5, 79.5, 1.7, -9.6));
                    vector.Add(new VCurve(88.3, 66.2, -1.7, -9.6));
                    vector.Add(new VCurve(91.7, 50, -0.2, -10.3));
                    vector.Add(new VClose());
                    break;

                case 4:
                    // Outer circle centred at (50, 50) with radius 50, drawn as twelve curves 30
                    // degrees apart. The first end point (93.3, 75.1) is 50 plus 50 times cos 30,
                    // about 93.3, and 50 plus 50 times sin 30, which is 75.
                    vector.Add(new VMove(100, 50));
                    vector.Add(new VCurve(93.3, 75.1, 0.6, 13.5));
                    vector.Add(new VCurve(75.1, 93.3, -0, 13.1));
                    vector.Add(new VCurve(50, 100, -0.6, 13.5));
                    vector.Add(new VCurve(24.9, 93.3, 0.6, 13.5));
                    vector.Add(new VCurve(6.7, 75.1, -0, 13.1));
                    vector.Add(new VCurve(0, 50, -0.6, 13.5));
                    vector.Add(new VCurve(6.7, 24.9, 0.6, 13.5));
                    vector.Add(new VCurve(24.9, 6.7, -0, 13.1));
                    vector.Add(new VCurve(50, 0, -0.6, 13.5));
                    vector.Add(new VCurve(75.1, 6.7, 0.6, 13.5));
                    vector.Add(new VCurve(93.3, 24.9, -0, 13.1));
                    vector.Add(new VCurve(100, 50, -0.6, 13.5));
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
            // Five, one for each of cases 0 to 4 in Vectors; any index from here on yields an
            // empty list.
            get { return 5; }
        }

        #endregion Methods

        #region Constructors

        #endregion Constructors
    }
}
