/*
 * Supplies a five-group brand icon whose outlines Vectors builds from hard-coded coordinates, one
 * group per index. Category and Name identify the symbol, and Count of 5 tells callers to request
 * indexes 0 to 4; any other index falls through the switch and yields an empty list. Each group
 * starts with a VMove, continues mostly with VCurve elements, and ends on a point equal to its
 * start before VClose.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    #region YelpSymbol
    /// <summary>
    /// Represents the Yelp.
    /// </summary>
    public class YelpSymbol : AVSymbol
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
                return Symbols.Yelp;
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Return a list of vector elements for given index.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Built fresh per call, so callers may keep or modify the result without affecting
            // later calls.
            List<IVElement> l_Vectors = new List<IVElement>();
            switch (Index)
            {
                // Group 0 lies within x 27.2 to 50.2 and y 69.3 to 99.5. The VLine to (50.2, 80.5)
                // is its only straight segment; every later element is a curve, ending back at
                // (50.2, 73.5).
                case 0:
                    l_Vectors.Add(new VMove(50.2, 73.5));
                    l_Vectors.Add(new VLine(50.2, 80.5));
                    l_Vectors.Add(new VCurve(49.9, 97.3, 45.7, 1.6));
                    l_Vectors.Add(new VCurve(47.1, 99.5, -5, 27.4));
                    l_Vectors.Add(new VCurve(37.1, 97.4, -22.5, 10.7));
                    l_Vectors.Add(new VCurve(28.1, 92.5, 22.5, 10.8));
                    l_Vectors.Add(new VCurve(27.2, 90.5, -2, 13.4));
                    l_Vectors.Add(new VCurve(27.4, 89.1, -5.5, 10.7));
                    l_Vectors.Add(new VCurve(29.3, 86.5, -32, 4.5));
                    l_Vectors.Add(new VCurve(39.3, 74.6, -33.1, 0.3));
                    l_Vectors.Add(new VCurve(42.6, 70.7, -49.3, -0.8));
                    l_Vectors.Add(new VCurve(44.8, 69.3, -1, 17.7));
                    l_Vectors.Add(new VCurve(47.5, 69.5, -1.5, 14.5));
                    l_Vectors.Add(new VCurve(49.6, 71.1, 3, 14.3));
                    l_Vectors.Add(new VCurve(50.2, 73.5, 0.3, 17.2));
                    l_Vectors.Add(new VClose());
                    break;

                // Group 1 spans x 12.5 to 42 and y 46.5 to 70.5. It has two straight segments, to
                // (32.5, 65.6) and (39.4, 55.2), and the rest are curves.
                case 1:
                    l_Vectors.Add(new VMove(42, 59.6));
                    l_Vectors.Add(new VCurve(39.2, 63.5, 2.7, 34.9));
                    l_Vectors.Add(new VLine(32.5, 65.6));
                    l_Vectors.Add(new VCurve(16.4, 70.5, 44.7, 1.6));
                    l_Vectors.Add(new VCurve(13.4, 68.5, -3.4, 27.4));
                    l_Vectors.Add(new VCurve(12.5, 64.3, -14.8, 8.0));
                    l_Vectors.Add(new VCurve(12.6, 55.2, -4.4, 5.1));
                    l_Vectors.Add(new VCurve(14.2, 48.3, 20.3, 9.7));
                    l_Vectors.Add(new VCurve(17.3, 46.5, 4.4, 29.6));
                    l_Vectors.Add(new VCurve(28.4, 50.8, -44.4, 2.1));
                    l_Vectors.Add(new VCurve(34.8, 53.4, 11, -0.3));
                    l_Vectors.Add(new VLine(39.4, 55.2));
                    l_Vectors.Add(new VCurve(41.4, 56.9, -0.2, 17.4));
                    l_Vectors.Add(new VCurve(42, 59.6, -2.2, 14.4));
                    l_Vectors.Add(new VClose());
                    break;

                // Group 2 spans x 58.2 to 87.6 and y 64.9 to 91.9, starting and ending at (87.6,
                // 76).
                case 2:
                    l_Vectors.Add(new VMove(87.6, 76));
                    l_Vectors.Add(new VCurve(82.6, 84.9, -22.8, 11.1));
                    l_Vectors.Add(new VCurve(75.1, 91.9, 22.6, 10.9));
                    l_Vectors.Add(new VCurve(71.6, 91.5, 5.6, 28.4));
                    l_Vectors.Add(new VCurve(61.5, 75.7, -45.3, 1.9));
                    l_Vectors.Add(new VLine(58.9, 71.4));
                    l_Vectors.Add(new VCurve(58.2, 68.9, 0.1, 17.9));
                    l_Vectors.Add(new VCurve(59.3, 66.3, -2.0, 14.9));
                    l_Vectors.Add(new VCurve(63.9, 64.9, 3.2, 35.1));
                    l_Vectors.Add(new VCurve(70.4, 67.1, -49, -0.5));
                    l_Vectors.Add(new VCurve(83.8, 71.5, 33.8, 0.3));
                    l_Vectors.Add(new VCurve(86.4, 72.6, 30.2, 6.3));
                    l_Vectors.Add(new VCurve(87.6, 76, -3.4, 29.1));
                    l_Vectors.Add(new VClose());
                    break;

                // Group 3 is the only group that comes near y 0: it spans y 0.8 to 47.8 and x 20.4
                // to 50.5. Its VLine to (20.4, 10.9) is its single straight segment.
                case 3:
                    l_Vectors.Add(new VMove(50.5, 41.1));
                    l_Vectors.Add(new VCurve(47.5, 47.8, 18.4, 34.4));
                    l_Vectors.Add(new VCurve(41.3, 43.9, -20.0, 33.6));
                    l_Vectors.Add(new VLine(20.4, 10.9));
                    l_Vectors.Add(new VCurve(21.4, 7.5, -2.0, 27.6));
                    l_Vectors.Add(new VCurve(32.9, 2.6, -25.8, 10.3));
                    l_Vectors.Add(new VCurve(45.3, 0.8, 25.6, 10.1));
                    l_Vectors.Add(new VCurve(48.0, 3.3, 4.5, 29.6));
                    l_Vectors.Add(new VCurve(49.2, 20.2, -44.1, 0.6));
                    l_Vectors.Add(new VCurve(50.5, 41.1, 25.8, 0.2));
                    l_Vectors.Add(new VClose());
                    break;

                // Group 4 spans x 57.9 to 87.1 and y 30.3 to 56.3. Its last curve ends at (87.1,
                // 46.9), 0.2 short of the start, so a final VLine to (87.1, 47.1) joins the path
                // before VClose.
                case 4:
                    l_Vectors.Add(new VMove(87.1, 47.1));
                    l_Vectors.Add(new VCurve(85.6, 50.3, 3.5, 28.7));
                    l_Vectors.Add(new VCurve(67.5, 55.1, -45.0, 1.7));
                    l_Vectors.Add(new VCurve(62.4, 56.3, 23.1, -2.0));
                    l_Vectors.Add(new VLine(62.5, 56.2));
                    l_Vectors.Add(new VCurve(60.0, 56.0, -1.5, 17.3));
                    l_Vectors.Add(new VCurve(57.9, 54.2, -1.1, 15.3));
                    l_Vectors.Add(new VCurve(57.9, 49.4, 4, 34.5));
                    l_Vectors.Add(new VCurve(62.1, 43.8, -48.9, -0.2));
                    l_Vectors.Add(new VCurve(70.3, 32.6, 33.7, 0.2));
                    l_Vectors.Add(new VCurve(72.2, 30.4, 29.8, 5.5));
                    l_Vectors.Add(new VCurve(75.8, 30.3, -6.1, 27.9));
                    l_Vectors.Add(new VCurve(82.6, 37.7, -22.8, 10.9));
                    l_Vectors.Add(new VCurve(87.1, 46.9, 21, 10.4));
                    l_Vectors.Add(new VLine(87.1, 47.1));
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
                // Five groups, indexes 0 to 4. Keep this equal to the number of cases so that
                // every index from 0 to Count minus 1 returns a non-empty outline.
                return 5;
            }
        }
        #endregion
    }
    #endregion

}
