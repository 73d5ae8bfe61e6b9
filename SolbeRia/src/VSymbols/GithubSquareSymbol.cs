/*
 * Supplies one icon as eight closed outlines chosen by Index: seven tiny loops and one large
 * outline that joins a rounded square border with an inner figure. Vectors builds a new list on
 * each call, holding the start point, segments and close for that index. Count reports 8 to match
 * indices 0 to 7. Nothing is stored between calls, and every start and end point stays inside a
 * square from 0 to 100.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class GithubSquareSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }
        public override Symbols Name { get { return Symbols.GithubSquare; } }
        /// <summary>
        /// An Index outside 0 to 7 reaches default and yields an empty list, not an exception. Each
        /// call allocates its own list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> s = new List<IVElement>();
            switch (Index)
            {
                // Cases 0 to 6 are loops only about 1 to 2 units across, placed in a chain from
                // near (17.6,71) to (37.2,82). They lie between two passes of case 7's outline.
                // They are not listed in spatial order: case 2, near x 18, comes before case 3,
                // near x 21. This loop spans x 24.1 to 25.7 and y 78.3 to 79.7.
                case 0:
                    s.Add(new VMove(25.7, 79.7));//25.7, 79.7
                    s.Add(new VCurve(24.3, 79.5, -17.5, 49.9)); //24.3, 79.5, -17.5, 49.9
                    s.Add(new VCurve(24.1, 78.3, 19.2, 53.8)); //24.1, 78.3, 19.2, 53.8
                    s.Add(new VCurve(25.4, 78.5, -17.5, 49.9)); //25.4, 78.5, -17.5, 49.9
                    // As in every case here, the final curve ends on the VMove point, so changing
                    // a start point requires changing the last end point too.
                    s.Add(new VCurve(25.7, 79.7, 18.2, 48.8)); //25.7, 79.7, 18.2, 48.8
                    s.Add(new VClose());
                    break;
                // Loop spanning x 21.8 to 22.9 and y 75.3 to 77.
                case 1:
                    s.Add(new VMove(22.9, 75.7)); //22.9, 75.7
                    s.Add(new VCurve(22.9, 77, 13.2, 47.4)); //22.9, 77, 13.2, 47.4
                    s.Add(new VCurve(21.8, 76.5, -22.2, 46.7)); //21.8, 76.5, -22.2, 46.7
                    s.Add(new VCurve(21.8, 75.3, 22.2, 50)); //21.8, 75.3, 22.2, 50
                    s.Add(new VCurve(22.9, 75.7, -15.8, 53.2)); //22.9, 75.7, -15.8, 53.2
                    s.Add(new VClose());
                    break;
                // Loop spanning x 17.6 to 18.9 and y 71 to 71.9, the leftmost of the seven.
                case 2:
                    s.Add(new VMove(18.9, 71.8));//18.9, 71.8
                    s.Add(new VCurve(18.1, 71.9, -4.3, 46.8)); //18.1, 71.9, -4.3, 46.8
                    s.Add(new VCurve(17.6, 71.2, 17.4, 44)); //17.6, 71.2, 17.4, 44
                    s.Add(new VCurve(18.5, 71, -21.7, 34.1)); //18.5, 71, -21.7, 34.1
                    s.Add(new VCurve(18.9, 71.8, 17.4, 44)); //18.9, 71.8, 17.4, 44
                    s.Add(new VClose());
                    break;
                // Loop spanning x 19.8 to 21 and y 72.8 to 74.
                case 3:
                    s.Add(new VMove(21, 74));//21, 74
                    s.Add(new VCurve(19.9, 73.8, -21.7, 49.1)); //19.9, 73.8, -21.7, 49.1
                    s.Add(new VCurve(19.8, 72.8, 24.6, 46.9)); //19.8, 72.8, 24.6, 46.9
                    s.Add(new VCurve(20.8, 73, -20.6, 43)); //20.8, 73, -20.6, 43
                    s.Add(new VCurve(21, 74, 24.6, 46.9)); //21, 74, 24.6, 46.9
                    s.Add(new VClose());
                    break;
                // Loop spanning x 27.3 to 29.4 and y 80.3 to 81.7.
                case 4:
                    s.Add(new VMove(29.4, 81.3)); //29.4, 81.3
                    s.Add(new VCurve(28.1, 81.7, -12.7, 51.4)); //28.1, 81.7, -12.7, 51.4
                    s.Add(new VCurve(27.3, 80.7, 21.3, 51.5)); //27.3, 80.7, 21.3, 51.5
                    s.Add(new VCurve(28.5, 80.3, -12.7, 44.1)); //28.5, 80.3, -12.7, 44.1
                    s.Add(new VCurve(29.4, 81.3, 17.8, 44.9)); //29.4, 81.3, 17.8, 44.9
                    s.Add(new VClose());
                    break;
                // Loop spanning x 31.3 to 33.5 and y 80.9 to 82.4. Its points sit evenly about x
                // 32.4, and its two trailing pairs alternate between curves.
                case 5:
                    s.Add(new VMove(33.5, 81.6)); //33.5, 81.6
                    s.Add(new VCurve(32.4, 82.4, -17.9, 46.7)); //32.4, 82.4, -17.9, 46.7
                    s.Add(new VCurve(31.3, 81.6, 15.1, 53.9)); //31.3, 81.6, 15.1, 53.9
                    s.Add(new VCurve(32.4, 80.9, -17.9, 46.7));//32.4, 80.9, -17.9, 46.7
                    s.Add(new VCurve(33.5, 81.6, 15.1, 53.9));//33.5, 81.6, 15.1, 53.9
                    s.Add(new VClose());
                    break;
                // Loop spanning x 35.2 to 37.2 and y 80.4 to 81.9, the rightmost of the seven.
                case 6:
                    s.Add(new VMove(37.2, 81)); //37.2, 81
                    s.Add(new VCurve(36.3, 81.9, -21.4, 42.9));//36.3, 81.9, -21.4, 42.9
                    s.Add(new VCurve(35.2, 81.4, 16, 51.5)); //35.2, 81.4, 16, 51.5
                    s.Add(new VCurve(36.1, 80.4, -13.9, 47)); //36.1, 80.4, -13.9, 47
                    s.Add(new VCurve(37.2, 81, 16.7, 44.4)); //37.2, 81, 16.7, 44.4
                    s.Add(new VClose());
                    break;
                // One outline holds both the border and the figure. From (100,18.7) it runs down
                // the x 100 edge and round a corner, then leaves the y 100 edge at x 66.7. It
                // traces the figure, rejoins that edge at x 33.3, and finishes the border back at
                // the start.
                case 7:
                    s.Add(new VMove(100, 18.7)); //100, 18.7
                    s.Add(new VLine(100, 81.2)); //100, 81.2
                    s.Add(new VCurve(94.5, 94.5, -0.1, 20.7)); //94.5, 94.5, -0.1, 20.7
                    s.Add(new VCurve(81.2, 100, 0.1, 20.7)); //81.2, 100, 0.1, 20.7
                    // The y 100 edge stops here instead of running on to 18.8. The gap from x 66.7
                    // to 33.3 is where the figure meets the border.
                    s.Add(new VLine(66.7, 100)); //66.7,100
                    s.Add(new VCurve(65.1, 99.9, 15.2, 2.7)); //65.1,99.9,15.2,2.7
                    s.Add(new VCurve(63.8, 99.6, -7.9, 5.7)); //63.8,99.6,-7.9,5.7
                    s.Add(new VCurve(62.8, 98.7, 0.2, 20.5)); //62.8,98.7,0.2,20.5
                    s.Add(new VCurve(62.4, 96.9, -9.8, 10.9)); //62.4,96.9,-9.8,10.9
                    // From here to (37.6,85.7), the figure's points match GithubSymbol's outline
                    // with y smaller by 1.1. For example, (62.4,81.3) here pairs with (62.4,82.4)
                    // there.
                    s.Add(new VLine(62.4, 81.3)); //62.4,81.3
                    s.Add(new VCurve(59, 72.1, 10.2, -22.1)); //59,72.1,10.2,-22.1
                    s.Add(new VCurve(65.7, 70.9, 4.9, -3.8)); //65.7,70.9,4.9,-3.8
                    s.Add(new VCurve(71.8, 68.4, -4.2, -6.2)); //71.8,68.4,-4.2,-6.2
                    s.Add(new VCurve(77.1, 64, 2.1, -9.5)); //77.1,64,2.1,-9.5
                    s.Add(new VCurve(80.6, 57.2, -7.6, -9.5)); //80.6,57.2,-7.6,-9.5
                    s.Add(new VCurve(81.9, 47.4, -5.4, -7.6)); //81.9,47.4,-5.4,-7.6
                    s.Add(new VCurve(76.8, 34, 1.2, -19.6)); //76.8,34,1.2,-19.6
                    s.Add(new VCurve(76.2, 20.7, -6.2, -19.9)); //76.2,20.7,-6.2,-19.9
                    s.Add(new VCurve(71, 21.4, -17.5, -15.5)); //71,21.4,-17.5,-15.5
                    s.Add(new VCurve(65, 24.3, 5.3, -4.7)); //65,24.3,5.3,-4.7
                    s.Add(new VLine(62.5, 25.8)); //62.5,25.8
                    // (62.5,25.8) and (37.5,25.8) sit 12.5 either side of x 50. Most points from
                    // (62.4,81.3) to (40.9,72.1) nearly mirror across x 50, their x values summing
                    // to about 100, as with (76.8,34) and (23.2,34).
                    s.Add(new VCurve(50, 24.2, -0.6, -6.9)); //50,24.2,-0.6,-6.9
                    s.Add(new VCurve(37.5, 25.8, 0.6, -6.9)); //37.5,25.8,0.6,-6.9
                    s.Add(new VCurve(34.7, 24.1, -11.5, -1.4)); //34.7,24.1,-11.5,-1.4
                    s.Add(new VCurve(29.3, 21.6, -16.5, -3.7)); //29.3,21.6,-16.5,-3.7
                    s.Add(new VCurve(23.7, 20.7, 18.7, -15.4)); //23.7,20.7,18.7,-15.4
                    s.Add(new VCurve(23.2, 34, 6.1, -19.6)); //23.2,34,6.1,-19.6
                    s.Add(new VCurve(18.1, 47.4, -1.2, -19.6)); //18.1,47.4,-1.2,-19.6
                    s.Add(new VCurve(19.4, 57.2, 5.6, -7.6)); //19.4,57.2,5.6,-7.6
                    s.Add(new VCurve(22.9, 64, 7.3, -9.1)); //22.9,64,7.3,-9.1
                    s.Add(new VCurve(28.1, 68.4, -2.1, -9.8)); //28.1,68.4,-2.1,-9.8
                    s.Add(new VCurve(34.2, 70.9, 4.2, -6.2)); //34.2,70.9,4.2,-6.2
                    s.Add(new VCurve(40.9, 72.1, -4.9, -3.8)); //40.9, 72.1, -4.9, -3.8
                    // From here the left side no longer mirrors the right. It runs out through
                    // (26.8,78.7) to (13.3,70.5), then comes back through (20.7,79.8) to
                    // (37.6,85.7). The loops of cases 0 to 6 lie between these two passes.
                    s.Add(new VCurve(37.7, 78.8, -6.4, -18.1)); //37.7, 78.8, -6.4, -18.1
                    s.Add(new VCurve(34.8, 79.8, -1.3, 6)); //34.8, 79.8, -1.3, 6
                    s.Add(new VCurve(31.1, 80.1, -7.5, 5)); //31.1, 80.1, -7.5, 5
                    s.Add(new VCurve(26.8, 78.7, -4.5, 14.9)); //26.8, 78.7, -4.5, 14.9
                    s.Add(new VCurve(23.2, 74.6, -4.9, 12)); //23.2, 74.6, -4.9, 12
                    s.Add(new VCurve(20, 71.2, 1.1, -11.2)); //20, 71.2, 1.1, -11.2
                    s.Add(new VCurve(16.8, 69.7, 14.1, -9.3)); //16.8, 69.7, 14.1, -9.3
                    s.Add(new VLine(15.5, 69.5)); //15.5, 69.5
                    s.Add(new VCurve(13.6, 69.8, 20.7, -11)); //13.6, 69.8, 20.7, -11
                    s.Add(new VCurve(13.3, 70.5, 8.3, -44.2)); //13.3, 70.5, 8.3, -44.2
                    s.Add(new VCurve(13.9, 71.4, -4.9, -7.6)); //13.9, 71.4, -4.9, -7.6
                    s.Add(new VCurve(14.7, 72.2, 1.8, -6.1)); //14.7, 72.2, 1.8, -6.1
                    s.Add(new VLine(15.2, 72.5)); //15.2, 72.5
                    s.Add(new VCurve(18, 75, -9.9, 12)); //18, 75, -9.9, 12
                    s.Add(new VCurve(20.1, 78.3, 8.6, 6)); //20.1, 78.3, 8.6, 6
                    s.Add(new VLine(20.7, 79.8)); //20.7, 79.8
                    s.Add(new VCurve(23.6, 83.8, 0.9, -15.3)); //23.6, 83.8, 0.9, -15.3
                    s.Add(new VCurve(27.9, 85.8, 1.6, -12)); //27.9, 85.8, 1.6, -12
                    s.Add(new VCurve(32.5, 86.2, 2.2, -4.1)); //32.5, 86.2, 2.2, -4.1
                    s.Add(new VCurve(36.1, 86, 10.1, -4.7)); //36.1, 86, 10.1, -4.7
                    s.Add(new VLine(37.6, 85.7)); //37.6, 85.7
                    // Drops down x 37.6 to the bottom edge, reaching it at (33.3,100), where the
                    // border resumes.
                    s.Add(new VCurve(37.6, 92.4, -13.1, -0.2)); //37.6, 92.4, -13.1, -0.2
                    s.Add(new VCurve(37.6, 96.9, 45.6, 0)); //37.6, 96.9, 45.6, 0
                    s.Add(new VCurve(36.9, 99.1, 9.3, 19.5)); //36.9, 99.1, 9.3, 19.5
                    s.Add(new VCurve(35.5, 99.9, 10, 16.8)); //35.5, 99.9, 10, 16.8
                    s.Add(new VCurve(33.3, 100, -16.5, 3)); //33.3, 100, -16.5, 3
                    s.Add(new VLine(18.8, 100)); //18.8, 100
                    // The remaining corners reuse the corner curves and trailing pairs of
                    // GitSquareSymbol's border, so a corner change there should be mirrored here.
                    s.Add(new VCurve(5.5, 94.5, -0.1, 20.7)); //5.5, 94.5, -0.1, 20.7
                    s.Add(new VCurve(0, 81.2, 0.1, 20.7)); //0, 81.2, 0.1, 20.7
                    s.Add(new VLine(0, 18.7)); //0, 18.7
                    s.Add(new VCurve(5.5, 5.5, -0.1, 20.7)); //5.5, 5.5, -0.1, 20.7
                    s.Add(new VCurve(18.8, 0, 0.1, 20.7)); //18.8, 0, 0.1, 20.7
                    s.Add(new VLine(81.2, 0)); //81.2, 0
                    s.Add(new VCurve(94.5, 5.5, -0.1, 20.7)); //94.5, 5.5, -0.1, 20.7
                    s.Add(new VCurve(100, 18.7, 0.1, 20.7)); //100, 18.7, 0.1, 20.7
                    s.Add(new VClose());
                    break;
                default:
                    break;
            }
            return s;
        }

        /// <summary>
        /// 8 matches cases 0 to 7, and Index 8 already returns an empty list, so a new case must
        /// raise this value.
        /// </summary>
        public override int Count
        {
            get
            {
                return 8;
            }
        }
    }

}
