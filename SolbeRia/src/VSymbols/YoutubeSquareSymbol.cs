/*
 * Supplies a twelve-group brand icon from fixed coordinates. Vectors returns the elements of one
 * group per index, Count of 12 tells callers to request indexes 0 to 11, and any other index
 * yields an empty list. Group 11 is a rounded square over the full 0 to 100 extent that encloses
 * all the others. Groups 6, 8, 9 and 10 lie between y 6.2 and 38.9, and groups 0 to 5 lie inside
 * group 7's outline, which spans x 14.2 to 85.8 and y 42.9 to 92.8. Each group ends on its start
 * point before VClose.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    #region YoutubeSquareSymbol
    /// <summary>
    /// Represents the YoutubeSquare.
    /// </summary>
    public class YoutubeSquareSymbol : AVSymbol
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
                return Symbols.YoutubeSquare;
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Return a list of vector elements for given index.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Built per call, so each caller gets its own list and elements.
            List<IVElement> l_Vectors = new List<IVElement>();
            switch (Index)
            {
                // Group 0 spans x 55.8 to 59.8 and y 63 to 79.7. That falls inside group 4's
                // extent of x 51.4 to 64.1 and y 51.2 to 83.7.
                case 0:
                    l_Vectors.Add(new VMove(59.8, 76.5));
                    l_Vectors.Add(new VLine(59.8, 66.3));
                    l_Vectors.Add(new VCurve(57.9, 63, 24.8, -43.4));
                    l_Vectors.Add(new VCurve(55.8, 64.1, -8.3, -20.2));
                    l_Vectors.Add(new VLine(55.8, 78.6));
                    l_Vectors.Add(new VCurve(57.9, 79.7, 8.3, -20.2));
                    l_Vectors.Add(new VCurve(59.8, 76.5, -24.1, -43.8));
                    l_Vectors.Add(new VClose());
                    break;

                // Group 1 spans x 71.8 to 76.1 and y 63 to 68.6, inside group 5's extent. It has
                // three straight segments and two curves that meet at (74, 63).
                case 1:
                    l_Vectors.Add(new VMove(71.8, 68.6));
                    l_Vectors.Add(new VLine(76.1, 68.6));
                    l_Vectors.Add(new VLine(76.1, 66.3));
                    l_Vectors.Add(new VCurve(74, 63, 20.5, -45.6));
                    l_Vectors.Add(new VCurve(71.8, 66.3, -20.5, -45.6));
                    l_Vectors.Add(new VLine(71.8, 68.6));
                    l_Vectors.Add(new VClose());
                    break;

                // Group 2 uses straight lines only: eight VLine elements trace a polygon within x
                // 19.5 to 34.6 and y 51.2 to 83.3. Its narrow part lies between x 24.6 and 29.4
                // and runs from y 55.8 to 83.3.
                case 2:
                    l_Vectors.Add(new VMove(34.6, 51.2));
                    l_Vectors.Add(new VLine(34.6, 55.8));
                    l_Vectors.Add(new VLine(29.4, 55.8));
                    l_Vectors.Add(new VLine(29.4, 83.3));
                    l_Vectors.Add(new VLine(24.6, 83.3));
                    l_Vectors.Add(new VLine(24.6, 55.8));
                    l_Vectors.Add(new VLine(19.5, 55.8));
                    l_Vectors.Add(new VLine(19.5, 51.2));
                    l_Vectors.Add(new VLine(34.6, 51.2));
                    l_Vectors.Add(new VClose());
                    break;

                // Group 3 spans x 35.3 to 47.7 and y 59.4 to 83.7. Its vertical lines at x 35.3
                // and 39.6, and at x 43.4 and 47.7, form two strokes that are each 4.3 wide.
                // Curves between y 77 and 83.7 join the strokes.
                case 3:
                    l_Vectors.Add(new VMove(47.7, 59.4));
                    l_Vectors.Add(new VLine(47.7, 83.3));
                    l_Vectors.Add(new VLine(43.4, 83.3));
                    l_Vectors.Add(new VLine(43.4, 80.7));
                    l_Vectors.Add(new VCurve(38.4, 83.7, 14, 21.3));
                    l_Vectors.Add(new VCurve(35.7, 81.8, 4.4, 36.3));
                    l_Vectors.Add(new VCurve(35.3, 78.3, -19.5, 7.7));
                    l_Vectors.Add(new VLine(35.3, 59.4));
                    l_Vectors.Add(new VLine(39.6, 59.4));
                    l_Vectors.Add(new VLine(39.6, 77.0));
                    l_Vectors.Add(new VCurve(39.6, 78.7, 42.2, -3.5));
                    l_Vectors.Add(new VCurve(40.6, 79.7, 3.3, -46.7));
                    l_Vectors.Add(new VCurve(43.4, 77.7, -19.2, -22.8));
                    l_Vectors.Add(new VLine(43.4, 59.4));
                    l_Vectors.Add(new VLine(47.7, 59.4));
                    l_Vectors.Add(new VClose());
                    break;

                // Group 4 spans x 51.4 to 64.1 and y 51.2 to 83.7. Its longest straight edge is
                // the VLine at x 51.4, running from y 83.3 to 51.2, a length of 32.1.
                case 4:
                    l_Vectors.Add(new VMove(64.1, 66.7));
                    l_Vectors.Add(new VLine(64.1, 76.2));
                    l_Vectors.Add(new VCurve(63.7, 80.9, 20.6, 6.8));
                    l_Vectors.Add(new VCurve(60.2, 83.7, 2.5, 37.7));
                    l_Vectors.Add(new VCurve(55.8, 81, -12.3, 22.8));
                    l_Vectors.Add(new VLine(55.8, 83.3));
                    l_Vectors.Add(new VLine(51.4, 83.3));
                    l_Vectors.Add(new VLine(51.4, 51.2));
                    l_Vectors.Add(new VLine(55.8, 51.2));
                    l_Vectors.Add(new VLine(55.8, 61.7));
                    l_Vectors.Add(new VCurve(60.2, 59.1, 10.7, 23.1));
                    l_Vectors.Add(new VCurve(63.7, 61.8, -2.5, 37.7));
                    l_Vectors.Add(new VCurve(64.1, 66.7, -21.0, 6.7));
                    l_Vectors.Add(new VClose());
                    break;

                // Group 5 spans x 67.5 to 80.5 and y 59.1 to 83.7, and its extent encloses group
                // 1. The VLine from (80.5, 72.1) to (71.8, 72.1) crosses the interior at y 72.1,
                // and a final VLine brings the path back to (80.5, 75.1).
                case 5:
                    l_Vectors.Add(new VMove(80.5, 75.1));
                    l_Vectors.Add(new VLine(80.5, 75.7));
                    l_Vectors.Add(new VCurve(80.3, 78.5, 17.3, 3.1));
                    l_Vectors.Add(new VCurve(79.4, 81.1, 0.7, 11.5));
                    l_Vectors.Add(new VCurve(74.2, 83.7, -3, 26.5));
                    l_Vectors.Add(new VCurve(68.9, 81.2, 2.6, 24.7));
                    l_Vectors.Add(new VCurve(67.5, 75.6, -14.7, 15.8));
                    l_Vectors.Add(new VLine(67.5, 67.2));
                    l_Vectors.Add(new VCurve(68.8, 61.6, 15.1, 15.1));
                    l_Vectors.Add(new VCurve(74, 59.1, -2, 24.7));
                    l_Vectors.Add(new VCurve(79.1, 61.6, 2.8, 25.7));
                    l_Vectors.Add(new VCurve(80.5, 67.2, -13.6, 15.5));
                    l_Vectors.Add(new VLine(80.5, 72.1));
                    l_Vectors.Add(new VLine(71.8, 72.1));
                    l_Vectors.Add(new VLine(71.8, 76.4));
                    l_Vectors.Add(new VCurve(74, 79.7, 19.2, -46.2));
                    l_Vectors.Add(new VCurve(76, 78, -4.3, -39.6));
                    l_Vectors.Add(new VCurve(76, 77.5, -35.8, 1.0));
                    l_Vectors.Add(new VCurve(76, 76.5, -13.6, -1.9));
                    l_Vectors.Add(new VLine(76, 75.1));
                    l_Vectors.Add(new VLine(80.5, 75.1));
                    l_Vectors.Add(new VClose());
                    break;

                case 6:
                    l_Vectors.Add(new VMove(51.1, 21.4));
                    l_Vectors.Add(new VLine(51.1, 31.6));
                    l_Vectors.Add(new VCurve(49, 34.9, 21.8, 45));
                    l_Vectors.Add(new VCurve(46.9, 31.6, -21.8, 45));
                    l_Vectors.Add(new VLine(46.9, 21.4));
                    l_Vectors.Add(new VCurve(49, 18, 22.5, 44.6));
                    l_Vectors.Add(new VCurve(51.1, 21.4, -22.5, 44.6));
                    l_Vectors.Add(new VClose());
                    break;

                // Group 7 is built only from curves. It passes through (50, 42.9) and (50, 92.8)
                // on the line x = 50, and through (14.2, 67.8) and (85.8, 67.8), whose x values
                // sum to 100.
                case 7:
                    l_Vectors.Add(new VMove(85.8, 67.8));
                    l_Vectors.Add(new VCurve(84.6, 50.9, 17.7, -4.9));
                    l_Vectors.Add(new VCurve(81.8, 46.1, 0.5, -16));
                    l_Vectors.Add(new VCurve(76.8, 43.9, 0.6, -15.8));
                    l_Vectors.Add(new VCurve(50, 42.9, -16.9, -2.4));
                    l_Vectors.Add(new VCurve(23.2, 43.9, 16.8, -2.4));
                    l_Vectors.Add(new VCurve(18.3, 46.1, 0.2, -16.1));
                    l_Vectors.Add(new VCurve(15.5, 50.9, -0.8, -15.7));
                    l_Vectors.Add(new VCurve(14.2, 67.8, -16.1, -5.1));
                    l_Vectors.Add(new VCurve(15.5, 84.8, 17.3, -5.2));
                    l_Vectors.Add(new VCurve(18.3, 89.5, -0.1, -15.4));
                    l_Vectors.Add(new VCurve(23.2, 91.8, 0.6, -16.3));
                    l_Vectors.Add(new VCurve(50, 92.8, -16.7, -2.4));
                    l_Vectors.Add(new VCurve(76.8, 91.8, 16.7, -2.4));
                    l_Vectors.Add(new VCurve(81.7, 89.5, -0.6, -16.3));
                    l_Vectors.Add(new VCurve(84.5, 84.8, 0.1, -15.4));
                    l_Vectors.Add(new VCurve(85.8, 67.8, -17.3, -5.2));
                    l_Vectors.Add(new VClose());
                    break;

                // Group 8 spans x 25.8 to 42.5 and y 6.2 to 38.5. Its stem between x 31.8 and 36.7
                // is 4.9 wide and runs from y 25.5 to 38.5.
                case 8:
                    l_Vectors.Add(new VMove(36.7, 25.5));
                    l_Vectors.Add(new VLine(42.5, 6.2));
                    l_Vectors.Add(new VLine(37.6, 6.2));
                    l_Vectors.Add(new VLine(34.3, 18.9));
                    l_Vectors.Add(new VLine(30.9, 6.2));
                    l_Vectors.Add(new VLine(25.8, 6.2));
                    l_Vectors.Add(new VLine(27.3, 10.7));
                    l_Vectors.Add(new VCurve(28.8, 15.2, -50, 0));
                    l_Vectors.Add(new VCurve(31.8, 25.5, 16, 2.9));
                    l_Vectors.Add(new VLine(31.8, 38.5));
                    l_Vectors.Add(new VLine(36.7, 38.5));
                    l_Vectors.Add(new VLine(36.7, 25.5));
                    l_Vectors.Add(new VClose());
                    break;

                // Group 9 spans x 42.6 to 55.5 and y 14.1 to 38.9. It is two vertical lines at x
                // 55.5 and 42.6 joined by curves, and group 6 lies inside its extent.
                case 9:
                    l_Vectors.Add(new VMove(55.5, 30.7));
                    l_Vectors.Add(new VLine(55.5, 22.3));
                    l_Vectors.Add(new VCurve(54.1, 16.6, 13, -15.2));
                    l_Vectors.Add(new VCurve(49, 14.1, -0.8, -24.7));
                    l_Vectors.Add(new VCurve(43.9, 16.6, 2.8, -25.7));
                    l_Vectors.Add(new VCurve(42.6, 22.3, -13, -15.2));
                    l_Vectors.Add(new VLine(42.6, 30.7));
                    l_Vectors.Add(new VCurve(43.9, 36.4, 13, -15.2));
                    l_Vectors.Add(new VCurve(49, 38.9, -2.8, -25.7));
                    l_Vectors.Add(new VCurve(54.1, 36.4, 0.8, -24.7));
                    l_Vectors.Add(new VCurve(55.5, 30.7, -15.2, -15.7));
                    l_Vectors.Add(new VClose());
                    break;

                // Group 10 spans x 59 to 71.6 and y 14.5 to 38.9. Like group 3, it has two
                // vertical strokes: one 4.3 wide from x 67.3 to 71.6 and one 4.4 wide from x 59 to
                // 63.4.
                case 10:
                    l_Vectors.Add(new VMove(67.3, 38.5));
                    l_Vectors.Add(new VLine(71.6, 38.5));
                    l_Vectors.Add(new VLine(71.6, 14.5));
                    l_Vectors.Add(new VLine(67.3, 14.5));
                    l_Vectors.Add(new VLine(67.3, 32.9));
                    l_Vectors.Add(new VCurve(64.5, 34.9, 19.2, 22.8));
                    l_Vectors.Add(new VCurve(63.5, 33.9, -3.1, 46.9));
                    l_Vectors.Add(new VCurve(63.4, 32.2, -42.2, 3.5));
                    l_Vectors.Add(new VLine(63.4, 14.5));
                    l_Vectors.Add(new VLine(59, 14.5));
                    l_Vectors.Add(new VLine(59, 33.5));
                    l_Vectors.Add(new VCurve(59.4, 37.1, 16.5, -7.3));
                    l_Vectors.Add(new VCurve(62.2, 38.9, -3.4, -33.5));
                    l_Vectors.Add(new VCurve(67.3, 35.9, -15.1, -20.4));
                    l_Vectors.Add(new VLine(67.3, 38.5));
                    l_Vectors.Add(new VClose());
                    break;

                // Group 11 has the same coordinates as YCombinatorSquareSymbol's group 1. It is a
                // rounded outline around the full 0 to 100 extent that encloses groups 0 to 10.
                case 11:
                    l_Vectors.Add(new VMove(100, 18.7));
                    l_Vectors.Add(new VLine(100, 81.2));
                    l_Vectors.Add(new VCurve(94.5, 94.5, -0.1, 20.7));
                    l_Vectors.Add(new VCurve(81.2, 100, 0.1, 20.7));
                    l_Vectors.Add(new VLine(18.8, 100));
                    l_Vectors.Add(new VCurve(5.5, 94.5, -0.1, 20.7));
                    l_Vectors.Add(new VCurve(0, 81.2, 0.1, 20.7));
                    l_Vectors.Add(new VLine(0, 18.7));
                    l_Vectors.Add(new VCurve(5.5, 5.5, -0.1, 20.7));
                    l_Vectors.Add(new VCurve(18.8, 0, 0.1, 20.7));
                    l_Vectors.Add(new VLine(81.2, 0));
                    l_Vectors.Add(new VCurve(94.5, 5.5, -0.1, 20.7));
                    l_Vectors.Add(new VCurve(100, 18.7, 0.1, 20.7));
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
                // Twelve groups, indexes 0 to 11. Adding or removing a case means changing this to
                // match; otherwise callers either miss a group or get an empty list.
                return 12;
            }
        }
        #endregion
    }
    #endregion

}
