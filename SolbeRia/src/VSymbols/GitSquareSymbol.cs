/*
 * Supplies one icon as seven closed outlines, and the value of Index picks which outline Vectors
 * builds. Each call builds a new list: a start point, a run of straight and curved segments, then
 * a close. All start and end points fall inside a square from 0 to 100 on both axes. Count reports
 * how many indices give an outline, and Category and Name return constants. The class has no
 * fields, so its members can be called in any order.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class GitSquareSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }
        public override Symbols Name { get { return Symbols.GitSquare; } }
        /// <summary>
        /// Each call allocates its own list, so a caller can change the result without affecting
        /// later calls. An Index outside 0 to 6, negatives included, falls to default and gets an
        /// empty list rather than an exception.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> s = new List<IVElement>();
            switch (Index)
            {
                // Oval about 13 wide and 8 tall, centred near (31.4,77). It lies inside the lower
                // part of the area outlined by case 2.
                case 0:
                    s.Add(new VMove(37.9, 76.8)); //37.9, 76.8
                    s.Add(new VCurve(31.8, 81.1, -16.5, 47.2)); //31.8, 81.1, -16.5, 47.2
                    s.Add(new VCurve(24.9, 77, 24.3, 43.7)); //24.9, 77, 24.3, 43.7
                    s.Add(new VCurve(31.3, 72.9, -20.1, 45.8)); //31.3, 72.9, -20.1, 45.8
                    // The last curve ends on the VMove point, so the outline meets itself before
                    // VClose. Moving a start point means changing the final end point to match, in
                    // every case.
                    s.Add(new VCurve(37.9, 76.8, 23.7, 44)); //37.9, 76.8, 23.7, 44
                    s.Add(new VClose());
                    break;
                // Oval about 10 wide and 11 tall, centred near (30.6,46.4), drawn with five
                // curves. It lies inside the upper part of the case 2 outline.
                case 1:
                    s.Add(new VMove(35.5, 46.5)); //35.5, 46.5
                    s.Add(new VCurve(30.7, 52, 6.9, 49.5));//30.7, 52, 6.9, 49.5
                    s.Add(new VCurve(25.7, 46.5, -4.3, 49.8)); //25.7, 46.5, -4.3, 49.8
                    s.Add(new VCurve(30.7, 40.7, 7.7, 49.4)); //30.7, 40.7, 7.7, 49.4
                    s.Add(new VCurve(34.3, 42.4, 3.9, 25)); //34.3,42.4,3.9,25
                    s.Add(new VCurve(35.5, 46.5, -4.9, 16.4)); //35.5,46.5,-4.9,16.4
                    s.Add(new VClose());
                    break;
                // The largest shape here spans x 16.7 to 46.4 and y 33.5 to 88.1. An upper lobe
                // holds the case 1 oval and a lower lobe holds the case 0 oval, and a narrower
                // neck joins them near y 57 to 68.
                case 2:
                    s.Add(new VMove(46.4, 41.6)); //46.4,41.6
                    // Straight right edge at x 46.4, running from y 41.6 to 33.5.
                    s.Add(new VLine(46.4, 33.5)); //46.4,33.5
                    s.Add(new VCurve(37.6, 35.4, 9.6, 8.7)); //37.6, 35.4, 9.6, 8.7
                    s.Add(new VCurve(30.4, 33.5, -1, -13.4)); //30.4, 33.5, -1, -13.4
                    s.Add(new VCurve(21, 37.2, 1.4, -20.2)); //21, 37.2, 1.4, -20.2
                    s.Add(new VCurve(17.1, 46.5, -1.4, -21.2)); //17.1, 46.5, -1.4, -21.2
                    s.Add(new VCurve(19, 53.1, -4.8, -13.1)); //19, 53.1, -4.8, -13.1
                    s.Add(new VCurve(23.8, 57.5, 7.1, -18.7)); //23.8, 57.5, 7.1, -18.7
                    // A 0.2-unit straight step; the neck's left side joins its curves with two
                    // such steps, here and at x 24.
                    s.Add(new VLine(23.8, 57.7)); //23.8,57.7
                    s.Add(new VCurve(21.4, 63.2, -16.7, -29.8)); //21.4, 63.2, -16.7, -29.8
                    s.Add(new VCurve(24, 68.2, 3.6, -28.6)); //24, 68.2, 3.6, -28.6
                    s.Add(new VLine(24, 68.4)); //24, 68.4
                    s.Add(new VCurve(16.7, 77.5, 5.8, -35.9)); //16.7, 77.5, 5.8, -35.9
                    s.Add(new VCurve(18, 82.6, 3.8, -13.7)); //18, 82.6, 3.8, -13.7
                    s.Add(new VCurve(21.5, 85.9, 0.5, -14.3)); //21.5, 85.9, 0.5, -14.3
                    s.Add(new VCurve(26.2, 87.6, -0.4, -6.7)); //26.2, 87.6, -0.4, -6.7
                    s.Add(new VCurve(31.4, 88.1, -2.6, -5.2)); //31.4, 88.1, -2.6, -5.2
                    s.Add(new VCurve(46, 75.8, 8.7, -49.2)); //46, 75.8, 8.7, -49.2
                    s.Add(new VCurve(42.9, 69.4, 4.8, -26.6)); //42.9, 69.4, 4.8, -26.6
                    s.Add(new VCurve(34.7, 66.4, -8.2, -10.1)); //34.7, 66.4, -8.2, -10.1
                    s.Add(new VCurve(31.3, 65.1, -1.4, 9.6)); //31.3, 65.1, -1.4, 9.6
                    s.Add(new VCurve(29.8, 62.5, 6.1, 27.2)); //29.8, 62.5, 6.1, 27.2
                    s.Add(new VCurve(32.9, 59.1, -5.2, 42.2)); //32.9, 59.1, -5.2, 42.2
                    s.Add(new VCurve(40.9, 54.6, 2.8, -18)); //40.9, 54.6, 2.8, -18
                    s.Add(new VCurve(43.8, 45.8, -3, -17.8)); //43.8, 45.8, -3, -17.8
                    s.Add(new VCurve(43.2, 42.4, -5.5, -8.6)); //43.2, 42.4, -5.5, -8.6
                    s.Add(new VCurve(46.4, 41.6, 25.1, -1.6)); //46.4, 41.6, 25.1, -1.6
                    s.Add(new VClose());
                    break;
                // Tall bar about 9 wide. Straight sides at x 59 and x 50.4 run from about y 38 to
                // 64, and short curves finish its ends at y 33.9 and 68.9.
                case 3:
                    s.Add(new VMove(50.2, 68.9)); //50.2, 68.9
                    s.Add(new VLine(59.1, 68.9)); //59.1, 68.9
                    s.Add(new VCurve(59, 63.5, -17, 1.6)); //59, 63.5, -17, 1.6
                    s.Add(new VLine(59, 38.3)); //59, 38.3
                    s.Add(new VCurve(59.1, 33.9, 16.6, 1.9)); //59.1, 33.9, 16.6, 1.9
                    s.Add(new VLine(50.2, 33.9)); //50.2, 33.9
                    s.Add(new VCurve(50.4, 38.5, -17.5, 2.9)); //50.4, 38.5, -17.5, 2.9
                    s.Add(new VLine(50.4, 64)); //50.4, 64
                    s.Add(new VCurve(50.2, 68.9, 16.6, 2.7)); //50.2, 68.9, 16.6, 2.7
                    s.Add(new VClose());
                    break;
                // Stem between x 66.7 and 75.5 reaching y 27.2, with a crossbar from x 62.9 to
                // 82.3 between y 33.9 and about 41.5. The lower end curves right to the straight
                // edge at x 83.3, from y 60 to 67.8.
                case 4:
                    s.Add(new VMove(83.3, 67.8)); //83.3, 67.8
                    s.Add(new VLine(83.3, 60)); //83.3, 60
                    s.Add(new VCurve(78.9, 61.3, -1, 15.8)); //78.9, 61.3, -1, 15.8
                    s.Add(new VCurve(75.5, 56, -20.5, 45.6));//75.5, 56, -20.5, 45.6
                    s.Add(new VLine(75.5, 41.3)); //75.5, 41.3
                    s.Add(new VLine(78.8, 41.3)); //78.8, 41.3
                    s.Add(new VCurve(80.6, 41.4, -16.1, 1.3)); //80.6, 41.4, -16.1, 1.3
                    s.Add(new VCurve(82.3, 41.5, 16.1, -1.3)); //82.3, 41.5, 16.1, -1.3
                    s.Add(new VLine(82.3, 33.9)); //82.3, 33.9
                    s.Add(new VLine(75.5, 33.9)); //75.5, 33.9
                    s.Add(new VCurve(75.7, 27.2, 30.3, 2.4)); //75.7, 27.2, 30.3, 2.4
                    s.Add(new VLine(66.5, 27.2)); //66.5, 27.2
                    s.Add(new VCurve(66.8, 30.8, -6.1, 4.1)); //66.8, 30.8, -6.1, 4.1
                    s.Add(new VLine(66.8, 33.9)); //66.8, 33.9
                    s.Add(new VLine(62.9, 33.9)); //62.9, 33.9
                    s.Add(new VLine(62.9, 41.5)); //62.9, 41.5
                    s.Add(new VCurve(65.3, 41.3, 47.3, 0.2)); //65.3, 41.3, 47.3, 0.2
                    s.Add(new VCurve(66, 41.3, -22.8, 1.2)); //66, 41.3, -22.8, 1.2
                    s.Add(new VCurve(66.8, 41.3, 16.7, -1.4)); //66.8, 41.3, 16.7, -1.4
                    // These two tiny steps, to (66.8,41.5) and then (66.7,41.5), shift the stem's
                    // left edge from x 66.8 to 66.7.
                    s.Add(new VLine(66.8, 41.5)); //66.8, 41.5
                    s.Add(new VLine(66.7, 41.5)); //66.7, 41.5
                    s.Add(new VLine(66.7, 55.6)); //66.7, 55.6
                    s.Add(new VCurve(66.8, 59.8, 7.7, -2.3)); //66.8, 59.8, 7.7, -2.3
                    s.Add(new VCurve(67.6, 63.4, -3.2, -5.1)); //67.6, 63.4, -3.2, -5.1
                    s.Add(new VCurve(69.2, 66.6, 5.9, -9.7)); //69.2, 66.6, 5.9, -9.7
                    s.Add(new VCurve(72, 68.6, -5.7, -12.1)); //72, 68.6, -5.7, -12.1
                    s.Add(new VCurve(76.3, 69.4, -5.7, -10.1)); //76.3, 69.4, -5.7, -10.1
                    s.Add(new VCurve(83.3, 67.8, 6.5, -12.5)); //83.3, 67.8, 6.5, -12.5
                    s.Add(new VClose());
                    break;
                // Round dot about 11 wide and 11.7 tall, centred near (54.7,21.9) and made of
                // eight curves. Its x range of 49.2 to 60.2 roughly matches the case 3 bar (50.2
                // to 59.1), and its edge at y 27.7 is 6.2 from the bar's end at y 33.9.
                case 5:
                    s.Add(new VMove(60.2, 21.9)); //60.2, 21.9
                    s.Add(new VCurve(58.6, 17.7, -0.4, -18.7)); //58.6, 17.7, -0.4, -18.7
                    s.Add(new VCurve(54.7, 16, 0.4, -22.7)); //54.7, 16, 0.4, -22.7
                    s.Add(new VCurve(50.7, 17.7, -0.4, -22.1)); //50.7, 17.7, -0.4, -22.1
                    s.Add(new VCurve(49.2, 21.9, -0.4, -19.3)); //49.2, 21.9, -0.4, -19.3
                    s.Add(new VCurve(50.8, 25.9, -0.3, -19.9)); //50.8, 25.9, -0.3, -19.9
                    s.Add(new VCurve(54.7, 27.7, 1.2, -21.6)); //54.7, 27.7, 1.2, -21.6
                    s.Add(new VCurve(58.6, 25.9, -1.2, -22.1)); //58.6, 25.9, -1.2, -22.1
                    s.Add(new VCurve(60.2, 21.9, 1.2, -19.3)); //60.2, 21.9, 1.2, -19.3
                    s.Add(new VClose());
                    break;
                // Rounded square border. The straight edges along x 100, y 100, x 0 and y 0 run
                // between about 18.7 and 81.2. Each corner is two curves through a point 5.5 in
                // from both sides, for example (94.5,94.5).
                case 6:
                    s.Add(new VMove(100, 18.7)); //100, 18.7
                    s.Add(new VLine(100, 81.2)); //100, 81.2
                    // All eight corner curves carry the same trailing pairs, -0.1, 20.7 and then
                    // 0.1, 20.7, so reshaping the corners means editing all of them alike.
                    // GithubSquareSymbol's border repeats these values.
                    s.Add(new VCurve(94.5, 94.5, -0.1, 20.7)); //94.5, 94.5, -0.1, 20.7
                    s.Add(new VCurve(81.2, 100, 0.1, 20.7)); //81.2, 100, 0.1, 20.7
                    s.Add(new VLine(18.8, 100)); //18.8, 100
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
        /// Must equal the number of cases: with 7, indices 0 to 6 each return an outline and index
        /// 7 returns an empty list.
        /// </summary>
        public override int Count
        {
            get
            {
                return 7;
            }
        }
    }

}
