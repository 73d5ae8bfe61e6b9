/*
 * Supplies a two-group brand icon from fixed coordinates. Vectors returns the elements of one
 * group per call, Count of 2 bounds the indexes callers should use, and Category and Name identify
 * the symbol. Group 0 lies inside the extent of group 1, and each group ends on its own starting
 * point before VClose.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    #region YoutubePlaySymbol
    /// <summary>
    /// Represents the YoutubePlay.
    /// </summary>
    public class YoutubePlaySymbol : AVSymbol
    {
        #region Public Properties
        /// <summary>
        /// Symbol Category.
        /// </summary>
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.BrandIcons;
            }
        }

        /// <summary>
        /// Symbol Name
        /// </summary>
        public override Symbols Name
        {
            get
            {
                return Symbols.YoutubePlay;
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Return a list of vector elements for given index.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Created new on each call. Any index other than 0 or 1 returns this list empty.
            List<IVElement> l_Vectors = new List<IVElement>();
            switch (Index)
            {
                // Group 0 spans x 35.7 to 71.4 and y 29 to 71.4, starting at (71.4, 50). It has
                // three VLine segments, to (41.2, 29.1), (35.7, 67.9) and (69.8, 53), joined by
                // curves.
                case 0:
                    l_Vectors.Add(new VMove(71.4, 50));
                    l_Vectors.Add(new VCurve(69.8, 47, 2.4, -29.1));
                    l_Vectors.Add(new VLine(41.2, 29.1));
                    l_Vectors.Add(new VCurve(37.6, 29, -1.4, -29.3));
                    l_Vectors.Add(new VCurve(35.7, 32.1, -0.4, -29.7));
                    l_Vectors.Add(new VLine(35.7, 67.9));
                    l_Vectors.Add(new VCurve(37.6, 71, 0.4, -29.7));
                    l_Vectors.Add(new VCurve(39.3, 71.4, 4.6, -11.7));
                    l_Vectors.Add(new VCurve(41.2, 70.9, 4.1, -15.9));
                    l_Vectors.Add(new VLine(69.8, 53));
                    l_Vectors.Add(new VCurve(71.4, 50, -2.4, -29.1));
                    l_Vectors.Add(new VClose());
                    break;

                // Group 1 spans the full width 0 to 100 but only y 14.3 to 85.7, and it is built
                // only from curves. Every y value below 50 has a partner above 50 that sums to
                // 100, for example 41.6 and 58.4. Editing the pairs together keeps that symmetry.
                case 1:
                    l_Vectors.Add(new VMove(100, 50));
                    l_Vectors.Add(new VCurve(99.9, 58.4, 14, 0.4));
                    l_Vectors.Add(new VCurve(99.5, 66, -10.5, 1.7));
                    l_Vectors.Add(new VCurve(98.2, 74.2, 5.4, 3.4));
                    l_Vectors.Add(new VCurve(94.4, 81.1, 0.7, 15.4));
                    l_Vectors.Add(new VCurve(87.4, 84.3, 0.5, 16.7));
                    // The points (50, 85.7) and (50, 14.3) are the extremes in y, and both lie on
                    // the line x = 50.
                    l_Vectors.Add(new VCurve(50, 85.7, -16.8, 2.5));
                    l_Vectors.Add(new VCurve(12.6, 84.3, 16.8, 2.5));
                    l_Vectors.Add(new VCurve(5.6, 81.1, -0.7, 16.5));
                    l_Vectors.Add(new VCurve(1.7, 74.2, -0.6, 15.6));
                    l_Vectors.Add(new VCurve(0.5, 66, -5.5, 3));
                    l_Vectors.Add(new VCurve(0.1, 58.4, 10.5, 1.7));
                    l_Vectors.Add(new VCurve(0, 50, -14, 0.4));
                    l_Vectors.Add(new VCurve(0.1, 41.6, 14, 0.4));
                    l_Vectors.Add(new VCurve(0.5, 34, -10.5, 1.7));
                    l_Vectors.Add(new VCurve(1.8, 25.8, 5.4, 3.4));
                    l_Vectors.Add(new VCurve(5.6, 18.9, 0.7, 15.4));
                    l_Vectors.Add(new VCurve(12.6, 15.7, 0.5, 16.7));
                    l_Vectors.Add(new VCurve(50, 14.3, -16.8, 2.5));
                    l_Vectors.Add(new VCurve(87.4, 15.7, 16.8, 2.5));
                    l_Vectors.Add(new VCurve(94.4, 18.9, -0.7, 16.5));
                    l_Vectors.Add(new VCurve(98.3, 25.8, -0.6, 15.6));
                    l_Vectors.Add(new VCurve(99.5, 34, -5.5, 3));
                    l_Vectors.Add(new VCurve(99.9, 41.6, 10.5, 1.7));
                    l_Vectors.Add(new VCurve(100, 50, -14, 0.4));
                    l_Vectors.Add(new VClose());
                    break;
            }
            return l_Vectors;
        }

        /// <summary>
        /// Number of vector groups in this symbol. Usually 1 but could be more. Zero based index.
        /// </summary>
        public override Int32 Count
        {
            get
            {
                // Two groups, indexes 0 and 1, matching the two cases.
                return 2;
            }
        }
        #endregion
    }
    #endregion

}
