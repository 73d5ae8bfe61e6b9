/*
 * Describes five icons as outlines made of path elements, one AVSymbol subclass per icon, each
 * giving a category, a symbol name, a part count and the elements of each part. A caller passes a
 * part index to Vectors, and a switch picks the matching case. Every case starts a fresh list with
 * one VMove, adds VLine and VCurve elements in drawing order, and ends with VClose. No state is
 * kept between calls, so each call builds new element objects. The first two arguments of every
 * VMove, VLine and VCurve here lie between 0 and 100.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{



    /// <summary>
    /// Three parts. Part 0 is a small ring centered at (25, 79.2), part 1 an outline that loops
    /// around that same center, and part 2 a round head. Part 1's first six points match UserSymbol
    /// part 0, and part 2 is element for element the same as UserSymbol part 1, so editing one copy
    /// without the other makes the two icons differ in those parts.
    /// </summary>
    public class UserMdSymbol : AVSymbol
    {
        /// <summary>
        /// The other four classes here report PeopleIcons; this one alone is filed under
        /// MedicalIcons.
        /// </summary>
        public override SymbolCategories Category => SymbolCategories.MedicalIcons;
        public override Symbols Name => Symbols.UserMd;

        /// <summary>
        /// Index picks the part; the Options argument does not change the output of any case here.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var elements = new List<IVElement>();
            switch (Index)
            {
                // The points sit 4.2 units left and right of x = 25 (29.2 and 20.8) and about 4.1
                // above and below y = 79.2 (83.3 and 75). The path ends on its start point (29.2,
                // 79.2) before VClose.
                case 0: // round circle
                    elements.Add(new VMove(29.2, 79.2));
                    elements.Add(new VCurve(27.9, 82.1, -1, 20.7));
                    elements.Add(new VCurve(25, 83.3, 1, 20.7));
                    elements.Add(new VCurve(22.1, 82.1, -1, 20.7));
                    elements.Add(new VCurve(20.8, 79.2, 1, 20.7));
                    elements.Add(new VCurve(22.1, 76.2, -1, 20.7));
                    elements.Add(new VCurve(25, 75, 1, 20.7));
                    elements.Add(new VCurve(27.9, 76.2, -1, 20.7));
                    elements.Add(new VCurve(29.2, 79.2, 1, 20.7));
                    elements.Add(new VClose());
                    break;
                // The outer edge mirrors about x = 50, with each pair of x values summing to 100:
                // 95.8 with 4.2, 91.1 with 8.9, 78.5 with 21.5. Likewise (22.3, 46.4) on the left
                // pairs with (77.7, 46.4) on the right.
                case 1: // shield
                    elements.Add(new VMove(95.8, 83.1));
                    elements.Add(new VCurve(91.1, 95.5, 5.5, 21.3));
                    elements.Add(new VCurve(78.5, 100, -5.4, 19.7));
                    elements.Add(new VLine(21.5, 100));
                    elements.Add(new VCurve(8.9, 95.5, 5.4, 19.7));
                    elements.Add(new VCurve(4.2, 83.1, -5.5, 21.3));
                    elements.Add(new VCurve(4.5, 74.6, 1.8, 2.2));
                    elements.Add(new VCurve(6.1, 65.6, -5, 3.8));
                    elements.Add(new VCurve(9.2, 57, 4.6, 5.6));
                    elements.Add(new VCurve(14.5, 50.3, -1.8, 9.7));
                    elements.Add(new VCurve(22.3, 46.4, -0.2, 12.8));
                    elements.Add(new VCurve(20.8, 54.2, -4.8, -10.1));
                    elements.Add(new VLine(20.8, 67.4));

                    // From (20.8, 67.4) the edge swings around (25, 79.2) at radius 12.5, reaching
                    // x = 12.5 and 37.5 and y = 91.7, then climbs back at x = 29.2. That encloses
                    // part 0's ring with a gap of 12.5 − 4.2 = 8.3 units.
                    elements.Add(new VCurve(14.8, 71.9, 0.1, -16.2));
                    elements.Add(new VCurve(12.5, 79.2, 0, -15.8));
                    elements.Add(new VCurve(16.1, 88, 0.3, -20.7));
                    elements.Add(new VCurve(25, 91.7, -0.3, -20.7));
                    elements.Add(new VCurve(33.9, 88, 0.3, -20.7));
                    elements.Add(new VCurve(37.5, 79.2, -0.3, -20.7));
                    elements.Add(new VCurve(35.2, 71.9, -0.1, -15.9));
                    elements.Add(new VCurve(29.2, 67.4, 0.4, -15.9));

                    elements.Add(new VLine(29.2, 54.2));
                    elements.Add(new VCurve(30.8, 48.1, 12.2, 16.7));
                    // (50, 54.9) is the middle top of the outline, 4.9 units below the lowest
                    // point (50, 50) of part 2's circle, which keeps head and outline apart.
                    elements.Add(new VCurve(50, 54.9, 0.9, -17.3));
                    elements.Add(new VCurve(69.2, 48.1, -0.9, -17.3));
                    elements.Add(new VCurve(70.8, 54.2, -12.2, 16.7));
                    elements.Add(new VLine(70.8, 58.3));
                    // From here the right side stops mirroring the left. It loops around about
                    // (58.3, 85.4) at radius about 6.25 (52.1 to 64.6), arches over (70.8, 66.7)
                    // between x = 62.5 and 79.2, and loops around about (83.3, 85.4), 25 units to
                    // the right of the first loop.
                    elements.Add(new VCurve(59, 63.2, 0, -20.7));
                    elements.Add(new VCurve(54.2, 75, 0, -20.7));
                    elements.Add(new VLine(54.2, 80.8));
                    elements.Add(new VCurve(52.1, 85.4, 0.8, -22.2));
                    elements.Add(new VCurve(53.9, 89.8, 0.3, -20.7));
                    elements.Add(new VCurve(58.3, 91.7, -0.3, -20.7));
                    elements.Add(new VCurve(62.8, 89.8, 0.3, -20.7));
                    elements.Add(new VCurve(64.6, 85.4, -0.3, -20.7));
                    elements.Add(new VCurve(62.5, 80.8, -0.8, -22.2));
                    elements.Add(new VLine(62.5, 75));
                    elements.Add(new VCurve(65, 69.1, -1, 20.7));
                    elements.Add(new VCurve(70.8, 66.7, 1, 20.7));
                    elements.Add(new VCurve(76.7, 69.1, -1, 20.7));
                    elements.Add(new VCurve(79.2, 75, 1, 20.7));
                    elements.Add(new VLine(79.2, 80.8));
                    elements.Add(new VCurve(77.1, 85.4, 0.8, -22.2));
                    elements.Add(new VCurve(78.9, 89.8, 0.3, -20.7));
                    elements.Add(new VCurve(83.3, 91.7, -0.3, -20.7));
                    elements.Add(new VCurve(87.8, 89.8, 0.3, -20.7));
                    elements.Add(new VCurve(89.6, 85.4, -0.3, -20.7));
                    elements.Add(new VCurve(87.5, 80.8, -0.8, -22.2));
                    elements.Add(new VLine(87.5, 75));
                    // From (87.5, 75) the edge rises through short curves near x = 79 to (77.7,
                    // 46.4). From there it resumes mirroring the left side and ends on its start
                    // point (95.8, 83.1).
                    elements.Add(new VCurve(85.3, 66.7, -0.3, -13.4));
                    elements.Add(new VCurve(79.2, 60.6, 0.3, -13.4));
                    elements.Add(new VCurve(79.2, 57.8, -26.5, 0.3));
                    elements.Add(new VCurve(79.2, 54.7, 17.7, -1));
                    elements.Add(new VCurve(79, 52, -12.7, -1));
                    elements.Add(new VCurve(78.6, 49, 4.7, -3.9));
                    elements.Add(new VCurve(77.7, 46.4, 1.2, -4.1)); 
                    elements.Add(new VCurve(85.5, 50.3, 0.2, 12.8));
                    elements.Add(new VCurve(90.8, 57, 1.8, 9.7));
                    elements.Add(new VCurve(93.9, 65.6, -4.6, 5.6));
                    elements.Add(new VCurve(95.5, 74.6, 5, 3.8));
                    elements.Add(new VCurve(95.8, 83.1, -1.8, 2.2));
                    elements.Add(new VClose());
                    break;
                // Center (50, 25) and radius 25, spanning x = 25 to 75 and y = 0 to 50. The eight
                // curve end points are 45 degrees apart; for example, 67.7 − 50 = 17.7 ≈ 25 ×
                // 0.707.
                case 2: // Circle
                    elements.Add(new VMove(75, 25));
                    elements.Add(new VCurve(67.7, 42.7, 0, 20.7));
                    elements.Add(new VCurve(50, 50, 0, 20.7));
                    elements.Add(new VCurve(32.3, 42.7, 0, 20.7));
                    elements.Add(new VCurve(25, 25, 0, 20.7));
                    elements.Add(new VCurve(32.3, 7.3, 0, 20.7));
                    elements.Add(new VCurve(50, 0, 0, 20.7));
                    elements.Add(new VCurve(67.7, 7.3, 0, 20.7));
                    elements.Add(new VCurve(75, 25, 0, 20.7));
                    elements.Add(new VClose());
                    break;
            }

            // If no case matched, the empty list is still returned, so an index outside 0 to 2
            // gives zero elements rather than an exception.
            return elements;
        }
        /// <summary>
        /// Matches the three cases 0 to 2; raising it without adding a case makes the extra index
        /// return an empty list.
        /// </summary>
        public override int Count => 3;
    }

    /// <summary>
    /// Three parts: a round head at upper left, a plus sign at lower right, and a body whose right
    /// edge is cut back to leave a margin around the plus.
    /// </summary>
    public class UserPlusSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.PeopleIcons;
        public override Symbols Name => Symbols.UserPlus;

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var elements = new List<IVElement>();
            switch (Index)
            {
                // Center about (34.4, 31.3) and radius about 18.75: 53.1 − 34.4 = 18.7 across and
                // 50 − 31.3 = 18.7 down. The body's middle curve point (34.4, 53.7) lies 3.7 below
                // the bottom at y = 50.
                case 0: // round circle
                    elements.Add(new VMove(34.4, 50));
                    elements.Add(new VCurve(21.1, 44.5, 0, 20.7));
                    elements.Add(new VCurve(15.6, 31.3, 0, 20.7));
                    elements.Add(new VCurve(21.1, 18, 0, 20.7));
                    elements.Add(new VCurve(34.4, 12.5, 0, 20.7));
                    elements.Add(new VCurve(47.6, 18, 0, 20.7));
                    elements.Add(new VCurve(53.1, 31.3, 0, 20.7));
                    elements.Add(new VCurve(47.6, 44.5, 0, 20.7));
                    elements.Add(new VCurve(34.4, 50, 0, 20.7));
                    elements.Add(new VClose());
                    break;
                // Both bars are 12.5 thick. The horizontal bar spans y = 56.3 to 68.8 from x = 50
                // to 100, and the vertical bar spans x = 68.8 to 81.3 from y = 37.5 to 87.5. Both
                // arms are therefore 50 long and cross near (75, 62.5). Each corner is rounded by
                // a pair of short curves about 1.1 units long.
                case 1: // plus sign
                    elements.Add(new VMove(81.3, 56.3));
                    elements.Add(new VLine(98.4, 56.3));
                    elements.Add(new VCurve(99.5, 56.7, -1, 20.7));
                    elements.Add(new VCurve(100, 57.8, 1, 20.7));
                    elements.Add(new VLine(100, 67.2));
                    elements.Add(new VCurve(99.5, 68.3, -1, 20.7));
                    elements.Add(new VCurve(98.4, 68.8, 1, 20.7));
                    elements.Add(new VLine(81.3, 68.8));
                    elements.Add(new VLine(81.3, 85.9));
                    elements.Add(new VCurve(80.8, 87, -1, 20.7));
                    elements.Add(new VCurve(79.7, 87.5, 1, 20.7));
                    elements.Add(new VLine(70.3, 87.5));
                    elements.Add(new VCurve(69.2, 87, -1, 20.7));
                    elements.Add(new VCurve(68.8, 85.9, 1, 20.7));
                    elements.Add(new VLine(68.8, 68.8));
                    elements.Add(new VLine(51.6, 68.8));
                    elements.Add(new VCurve(50.5, 68.3, -1, 20.7));
                    elements.Add(new VCurve(50, 67.2, 1, 20.7));
                    elements.Add(new VLine(50, 57.8));
                    elements.Add(new VCurve(50.5, 56.7, -1, 20.7));
                    elements.Add(new VCurve(51.6, 56.3, 1, 20.7));
                    elements.Add(new VLine(68.8, 56.3));
                    elements.Add(new VLine(68.8, 39.1));
                    elements.Add(new VCurve(69.2, 38, -1, 20.7));
                    elements.Add(new VCurve(70.3, 37.5, 1, 20.7));
                    elements.Add(new VLine(79.7, 37.5));
                    elements.Add(new VCurve(80.8, 38, -1, 20.7));
                    elements.Add(new VCurve(81.3, 39.1, 1, 20.7));
                    elements.Add(new VLine(81.3, 56.3));
                    elements.Add(new VClose());
                    break;
                // The right edge is notched. It runs in at x = 45.3 between y = 51.6 and 73.4,
                // then steps out to x = 64.1 below that. This leaves a 4.6 to 4.7 unit gap to the
                // plus on each side: 50 − 45.3, 56.3 − 51.6, 73.4 − 68.8 and 68.8 − 64.1. Moving
                // or resizing the plus without moving these points changes that gap.
                case 2: // body
                    elements.Add(new VMove(45.3, 67.2));
                    elements.Add(new VCurve(47.2, 71.6, -1, -20.7));
                    elements.Add(new VCurve(51.6, 73.4, 1, -20.7));
                    elements.Add(new VLine(64.1, 73.4));
                    elements.Add(new VLine(64.1, 85.1));
                    elements.Add(new VCurve(55.7, 87.5, -5.5, 16.2));
                    elements.Add(new VLine(13, 87.5));
                    elements.Add(new VCurve(3.6, 84.1, 5.4, 19.7));
                    elements.Add(new VCurve(0, 74.9, -5.5, 21.3));
                    elements.Add(new VCurve(0.2, 69.8, 1.1, 1.7));
                    elements.Add(new VCurve(0.9, 64.5, -4, 2.7));
                    elements.Add(new VCurve(2.1, 59.2, 3.1, 3.3));
                    elements.Add(new VCurve(4.2, 54.4, -1, 5.2));
                    elements.Add(new VCurve(7.3, 50.5, 3.1, 7.3));
                    elements.Add(new VCurve(11.5, 47.9, -3, 9.7));
                    elements.Add(new VCurve(16.9, 46.9, -3, 9.5));
                    elements.Add(new VCurve(18.8, 47.7, -9.1, 17.8));
                    elements.Add(new VCurve(26.3, 52.2, 5.2, -6.8));
                    elements.Add(new VCurve(34.4, 53.7, -2.3, -9.7));
                    elements.Add(new VCurve(42.4, 52.2, 2.3, -9.7));
                    elements.Add(new VCurve(50, 47.7, -5.2, -6.8));
                    elements.Add(new VCurve(51.9, 46.9, 9.1, 17.8));
                    elements.Add(new VCurve(62.5, 51.6, 0.9, 22.5));
                    elements.Add(new VLine(51.6, 51.6));
                    elements.Add(new VCurve(47.2, 53.4, -1, -20.7));
                    elements.Add(new VCurve(45.3, 57.8, 1, -20.7));
                    elements.Add(new VLine(45.3, 67.2));
                    elements.Add(new VClose());
                    break;
            }

            return elements;
        }
        /// <summary>
        /// Three cases, indexes 0 to 2.
        /// </summary>
        public override int Count => 3;
    }

    /// <summary>
    /// Four parts: two straight-line pieces mirrored about x = 50, a thin band in part 2, and an
    /// outer outline in part 3 that reaches from y = 0 to y = 100.
    /// </summary>
    public class UserSecretSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.PeopleIcons;
        public override Symbols Name => Symbols.UserSecret;

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var elements = new List<IVElement>();
            switch (Index)
            {
                // Only straight lines are used. The last point (34.6, 53.8) is not the start point
                // (42.3, 92.3), unlike the curved outlines, which repeat their start before
                // VClose.
                case 0:
                    elements.Add(new VMove(42.3, 92.3));
                    elements.Add(new VLine(48.1, 65.4));
                    elements.Add(new VLine(42.3, 57.7));
                    elements.Add(new VLine(34.6, 53.8));
                    elements.Add(new VClose());
                    break;
                // Mirror of part 0 about x = 50 (42.3 with 57.7, 48.1 with 51.9, 34.6 with 65.4).
                // The points are visited in the opposite rotation: the start, then the mirror of
                // part 0's last point, then the rest backwards.
                case 1:
                    elements.Add(new VMove(57.7, 92.3));
                    elements.Add(new VLine(65.4, 53.8));
                    elements.Add(new VLine(57.7, 57.7));
                    elements.Add(new VLine(51.9, 65.4));
                    elements.Add(new VClose());
                    break;
                // A band between x = 32.7 and 67.3 and between y = 30.8 and 41.8. The upper edge
                // runs right to left through (50, 32), and the lower edge runs back left to right.
                // Each point on one half has a partner at the same y whose x sums to 100 with its
                // own, for example (45.1, 41.1) and (54.9, 41.1).
                case 2: // Hat
                    elements.Add(new VMove(67.3, 31.6));
                    elements.Add(new VCurve(67.1, 31.2, 11.5, -7.7));
                    elements.Add(new VCurve(61.3, 30.8, -39, -7.4));
                    elements.Add(new VCurve(51.3, 31.9, -8.6, -4.7));
                    elements.Add(new VCurve(50, 32, -16.1, 6.3));
                    elements.Add(new VCurve(48.7, 31.9, 16.1, 6.3));
                    elements.Add(new VCurve(38.7, 30.8, 8.6, -4.7));
                    elements.Add(new VCurve(32.9, 31.2, 39, -7.4));
                    elements.Add(new VCurve(32.7, 31.6, -11.5, -7.7));
                    elements.Add(new VCurve(32.9, 33.2, 16.3, -2.4));
                    elements.Add(new VCurve(33.4, 33.6, -15, -9.6));
                    elements.Add(new VCurve(33.8, 34.3, -3.2, 18.9));
                    elements.Add(new VCurve(34.3, 35.5, -29.6, 2.3));
                    elements.Add(new VCurve(34.7, 36.7, 30.3, -0.6));
                    elements.Add(new VCurve(35.2, 37.7, -27, -1.3));
                    elements.Add(new VCurve(35.7, 38.8, 25.3, -2.4));
                    elements.Add(new VCurve(36.2, 39.6, -21.7, -0.4));
                    elements.Add(new VCurve(36.9, 40.4, 15.3, -9.9));
                    elements.Add(new VCurve(37.8, 41, -11.5, 1.1));
                    elements.Add(new VCurve(38.8, 41.5, 3.1, -10));
                    elements.Add(new VCurve(40.1, 41.7, -5.9, -1.1));
                    elements.Add(new VCurve(41.5, 41.8, -2.7, -4.3));
                    elements.Add(new VCurve(45.1, 41.1, 8.4, -12.4));
                    elements.Add(new VCurve(47, 39.3, 7.4, -14.5));
                    elements.Add(new VCurve(47.9, 37.2, 2.9, -5.3));
                    elements.Add(new VCurve(48.6, 35.4, 5.8, 4.8));
                    elements.Add(new VCurve(49.6, 34.7, 8.4, 29.7));
                    // The band's only straight segment, 0.8 wide, joins the two mirrored halves at
                    // y = 34.7.
                    elements.Add(new VLine(50.4, 34.7));
                    elements.Add(new VCurve(51.4, 35.4, -8.4, 29.7));
                    elements.Add(new VCurve(52.1, 37.2, -5.8, 4.8));
                    elements.Add(new VCurve(53, 39.3, -2.9, -5.3));
                    elements.Add(new VCurve(54.9, 41.1, -7.4, -14.5));
                    elements.Add(new VCurve(58.5, 41.8, -8.4, -12.4));
                    elements.Add(new VCurve(59.9, 41.7, 2.7, -4.3));
                    elements.Add(new VCurve(61.2, 41.5, 5.9, -1.1));
                    elements.Add(new VCurve(62.2, 41, -3.1, -10));
                    elements.Add(new VCurve(63.1, 40.4, 11.5, 1.1));
                    elements.Add(new VCurve(63.8, 39.6, -15.3, -9.9));
                    elements.Add(new VCurve(64.3, 38.8, 21.7, -0.4));
                    elements.Add(new VCurve(64.8, 37.7, -25.3, -2.4));
                    elements.Add(new VCurve(65.3, 36.7, 27, -1.3));
                    elements.Add(new VCurve(65.7, 35.5, -30.3, -0.6));
                    elements.Add(new VCurve(66.2, 34.3, 29.6, 2.3));
                    elements.Add(new VCurve(66.6, 33.6, 3.2, 18.9));
                    elements.Add(new VCurve(67.1, 33.2, 15, -9.6));
                    elements.Add(new VCurve(67.3, 31.6, -16.3, -2.4));
                    elements.Add(new VClose());

                    break;
                case 3: 
                    // The outline pairs x values about x = 50: 23.7 with 76.3, 28.2 with 71.8, and
                    // 15.4 with 84.6 at y = 23.1. The top edge peaks at y = 0 at (39.9, 0) and
                    // (60.1, 0) and dips to (50, 3.7) between them.
                    elements.Add(new VMove(92.3, 84.4));

                    elements.Add(new VCurve(87.9, 95.9, 5.5, 21.3));
                    elements.Add(new VCurve(76.3, 100, -5.4, 19.7));
                    elements.Add(new VLine(23.7, 100));
                    elements.Add(new VCurve(12.1, 95.9, 5.4, 19.7));
                    elements.Add(new VCurve(7.7, 84.4, -5.5, 21.3));
                    elements.Add(new VCurve(8, 77.3, 1.6, 2));
                    elements.Add(new VCurve(9.1, 69.8, -5.1, 3.2));
                    elements.Add(new VCurve(11.4, 62.4, 4, 4.7));
                    elements.Add(new VCurve(15.2, 56.2, -1.5, 7.5));
                    elements.Add(new VCurve(20.8, 51.7, 1.8, 10.6));
                    // From (20.8, 51.7) straight lines go out to (15.4, 38.5) and back in along y
                    // = 38.5 to (28.2, 38.5). The right side repeats this from (71.8, 38.5) to
                    // (84.6, 38.5) and then down to (79.7, 52).
                    elements.Add(new VLine(15.4, 38.5));
                    elements.Add(new VLine(28.2, 38.5));
                    elements.Add(new VCurve(26.9, 30.8, 1.4, 8.3));
                    elements.Add(new VCurve(27, 28.8, -12.6, 2.3));

                    elements.Add(new VCurve(15.4, 23.1, 38.5, 23.2));
                    elements.Add(new VCurve(28, 17.1, -39.5, 22.2));
                    elements.Add(new VCurve(31.1, 9.1, -5.4, 4.4));
                    elements.Add(new VCurve(35.3, 2.2, 9.2, 6.4));
                    elements.Add(new VCurve(39.9, 0, 3.2, 22.8));
                    elements.Add(new VCurve(45, 1.9, -18.6, 11.6));
                    elements.Add(new VCurve(50, 3.7, 18.6, -11.6));
                    elements.Add(new VCurve(55, 1.9, -18.6, -11.6));
                    elements.Add(new VCurve(60.1, 0, 18.6, 11.6));
                    elements.Add(new VCurve(64.7, 2.2, -3.2, 22.8));
                    elements.Add(new VCurve(68.9, 9.1, -9.2, 6.4));
                    elements.Add(new VCurve(72, 17.1, 5.4, 4.4));
                    elements.Add(new VCurve(84.6, 23.1, 39.5, 22.2));
                    elements.Add(new VCurve(73, 28.8, -38.5, 23.2));
                    elements.Add(new VCurve(71.8, 38.5, -0.7, 10.5));
                    elements.Add(new VLine(84.6, 38.5));
                    elements.Add(new VLine(79.7, 52));
                    elements.Add(new VCurve(86.1, 57.8, -2.3, 12.1));
                    elements.Add(new VCurve(90.1, 66.4, -1.7, 8.9));
                    elements.Add(new VCurve(91.8, 75.5, 3.5, 3.6));
                    elements.Add(new VCurve(92.3, 84.4, -1.7, 2.8));
                    elements.Add(new VClose());
                    break;
            }

            return elements;
        }
        /// <summary>
        /// Four cases, indexes 0 to 3.
        /// </summary>
        public override int Count => 4;
    }

    /// <summary>
    /// Two parts, in the reverse order of UserMdSymbol: index 0 is the body outline and index 1 the
    /// head circle. The same index therefore picks a different part in these two classes.
    /// </summary>
    public class UserSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.PeopleIcons;
        public override Symbols Name => Symbols.User;

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var elements = new List<IVElement>();
            switch (Index)
            {
                // Every point pairs with one at the same y whose x sums to 100, for example (29.4,
                // 47.2) with (70.6, 47.2). The top middle (50, 54.9) lies 4.9 below the head's
                // lowest point (50, 50).
                case 0:
                    elements.Add(new VMove(95.8, 83.1)); 
                    elements.Add(new VCurve(91.1, 95.5, 5.1, 21.2));
                    elements.Add(new VCurve(78.5, 100, -5.3, 19.8));
                    elements.Add(new VLine(21.5, 100));
                    elements.Add(new VCurve(8.9, 95.5, 5.3, 19.8));
                    elements.Add(new VCurve(4.2, 83.1, -5.1, 21.2));
                    elements.Add(new VCurve(4.4, 76.4, 1.1, 1.7));
                    elements.Add(new VCurve(5.3, 69.3, -4, 2.7));
                    elements.Add(new VCurve(7, 62.2, 3.1, 3.3));
                    elements.Add(new VCurve(9.8, 55.9, -1, 5.2));
                    elements.Add(new VCurve(13.9, 50.6, 3.1, 7.3));
                    elements.Add(new VCurve(19.4, 47.1, -3, 9.7));
                    elements.Add(new VCurve(26.7, 45.8, -3, 9.5));
                    elements.Add(new VCurve(29.4, 47.2, -33, 8.7));
                    elements.Add(new VCurve(34.3, 50.4, -5.6, -0.2));
                    elements.Add(new VCurve(41.3, 53.5, -8.8, -6.2));
                    elements.Add(new VCurve(50, 54.9, 1.1, -7.9));
                    elements.Add(new VCurve(58.7, 53.5, -1.1, -7.9));
                    elements.Add(new VCurve(65.7, 50.4, 8.8, -6.2));
                    elements.Add(new VCurve(70.6, 47.2, 5.6, -0.2));
                    elements.Add(new VCurve(73.3, 45.8, 33, 8.7));
                    elements.Add(new VCurve(80.6, 47.1, 3, 9.5));
                    elements.Add(new VCurve(86.1, 50.6, 3, 9.7));
                    elements.Add(new VCurve(90.2, 55.9, -3.1, 7.3));
                    elements.Add(new VCurve(93, 62.2, 1, 5.2));
                    elements.Add(new VCurve(94.7, 69.3, -3.1, 3.3));
                    elements.Add(new VCurve(95.6, 76.4, 4, 2.7));
                    elements.Add(new VCurve(95.8, 83.1, -1.1, 1.7));
                    elements.Add(new VClose());
                    break;
                // Same circle as UserMdSymbol part 2: center (50, 25), radius 25.
                case 1:
                    elements.Add(new VMove(75, 25));
                    elements.Add(new VCurve(67.7, 42.7, 0, 20.7));
                    elements.Add(new VCurve(50, 50, 0, 20.7));
                    elements.Add(new VCurve(32.3, 42.7, 0, 20.7));
                    elements.Add(new VCurve(25, 25, 0, 20.7));
                    elements.Add(new VCurve(32.3, 7.3, 0, 20.7));
                    elements.Add(new VCurve(50, 0, 0, 20.7));
                    elements.Add(new VCurve(67.7, 7.3, 0, 20.7));
                    elements.Add(new VCurve(75, 25, 0, 20.7));
                    elements.Add(new VClose());
                    break;
            }

            return elements;
        }
        /// <summary>
        /// Two cases, indexes 0 and 1.
        /// </summary>
        public override int Count => 2;
    }

    /// <summary>
    /// Three parts in the same order as UserPlusSymbol, with an X in place of the plus: a head, an
    /// X at lower right, and a body cut back along the X's left side.
    /// </summary>
    public class UserTimesSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.PeopleIcons;
        public override Symbols Name => Symbols.UserTimes;

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var elements = new List<IVElement>();
            switch (Index)
            {
                // Center about (34.5, 31.2) and radius about 18.8 (53.4 − 34.5 = 18.9, 50 − 31.2 =
                // 18.8), a tenth of a unit off from UserPlusSymbol's head at (34.4, 31.3).
                case 0: // round circle
                    elements.Add(new VMove(34.5, 50));
                    elements.Add(new VCurve(21.2, 44.5, 0, 20.7));
                    elements.Add(new VCurve(15.7, 31.2, 0, 20.7));
                    elements.Add(new VCurve(21.2, 17.9, 0, 20.7));
                    elements.Add(new VCurve(34.5, 12.3, 0, 20.7));
                    elements.Add(new VCurve(47.8, 17.9, 0, 20.7));
                    elements.Add(new VCurve(53.4, 31.2, 0, 20.7));
                    elements.Add(new VCurve(47.8, 44.5, 0, 20.7));
                    elements.Add(new VCurve(34.5, 50, 0, 20.7));
                    elements.Add(new VClose());
                    break;
                // The X is centered at (78.5, 65.7), halfway between its extremes x = 56.9 and 100
                // and y = 44.2 and 87.2. Its four inner corners, (87.3, 65.7), (78.5, 74.6),
                // (69.6, 65.7) and (78.5, 56.8), lie 8.8 to 8.9 units from that center. Each arm
                // tip is a pair of short curves.
                case 1: //X sign
                    elements.Add(new VMove(87.3, 65.7));
                    elements.Add(new VLine(99.6, 77.9));
                    elements.Add(new VCurve(100, 79, -2.8, 20.7));
                    elements.Add(new VCurve(99.6, 80.1, 0.6, 20.7));
                    elements.Add(new VLine(92.9, 86.8));
                    elements.Add(new VCurve(91.8, 87.2, -0.6, 20.7));
                    elements.Add(new VCurve(90.7, 86.8, 2.8, 20.7));
                    elements.Add(new VLine(78.5, 74.6));
                    elements.Add(new VLine(66.3, 86.8));
                    elements.Add(new VCurve(65.1, 87.2, -2.8, 20.7));
                    elements.Add(new VCurve(64.1, 86.8, 0.6, 20.7));
                    elements.Add(new VLine(57.4, 80.1));
                    elements.Add(new VCurve(56.9, 79, -0.6, 20.7));
                    elements.Add(new VCurve(57.4, 77.9, 2.8, 20.7));
                    elements.Add(new VLine(69.6, 65.7));
                    elements.Add(new VLine(57.4, 53.5));
                    elements.Add(new VCurve(56.9, 52.4, -2.8, 20.7));
                    elements.Add(new VCurve(57.4, 51.3, 0.6, 20.7));
                    elements.Add(new VLine(64.1, 44.6));
                    elements.Add(new VCurve(65.1, 44.2, -0.6, 20.7));
                    elements.Add(new VCurve(66.3, 44.6, 2.8, 20.7));
                    elements.Add(new VLine(78.5, 56.8));
                    elements.Add(new VLine(90.7, 44.6));
                    elements.Add(new VCurve(91.8, 44.2, -2.8, 20.7));
                    elements.Add(new VCurve(92.9, 44.6, 0.6, 20.7));
                    elements.Add(new VLine(99.6, 51.3));
                    elements.Add(new VCurve(100, 52.4, -0.6, 20.7));
                    elements.Add(new VCurve(99.6, 53.5, 2.8, 20.7));
                    elements.Add(new VClose());
                    break;
                // From (62.9, 65.7) the edge runs down-left to (54, 74.6), moving 8.9 on each
                // axis. That is parallel to the X arm from (69.6, 65.7) to (57.4, 77.9), which
                // moves 12.2 on each axis, and it starts 6.7 units left of the X's inner corner.
                case 2: // body
                    elements.Add(new VMove(62.9, 65.7));
                    elements.Add(new VLine(54, 74.6));
                    elements.Add(new VCurve(52.2, 79, -0.9, -20.7));
                    elements.Add(new VCurve(54, 83.4, 0.4, -20.7));
                    elements.Add(new VLine(58.1, 87.5));
                    elements.Add(new VCurve(56, 87.7, -2, 3.5));
                    elements.Add(new VLine(13.1, 87.7));
                    elements.Add(new VCurve(3.6, 84.3, 5.4, 19.7));
                    elements.Add(new VCurve(0, 75, -5.5, 21.3));
                    elements.Add(new VCurve(0.2, 69.9, 1.1, 1.7));
                    elements.Add(new VCurve(0.9, 64.5, -4, 2.7));
                    elements.Add(new VCurve(2.2, 59.2, 3.1, 3.3));
                    elements.Add(new VCurve(4.3, 54.4, -1, 5.2));
                    elements.Add(new VCurve(7.3, 50.5, 3.1, 7.3));
                    elements.Add(new VCurve(11.5, 47.8, -3, 9.7));
                    elements.Add(new VCurve(17, 46.9, -3, 9.5));
                    elements.Add(new VCurve(18.9, 47.7, -9.1, 17.8));
                    // (34.5, 53.7) is under the head's center x, 3.7 below the head's bottom at y
                    // = 50.
                    elements.Add(new VCurve(34.5, 53.7, 4.9, -17.3));
                    elements.Add(new VCurve(50.2, 47.7, -4.9, -17.3));
                    elements.Add(new VCurve(52.1, 46.9, 9.1, 17.8));

                    elements.Add(new VCurve(54.9, 47.2, -1.4, 5.1));
                    elements.Add(new VCurve(52.9, 49.6, 9.7, -7));
                    elements.Add(new VCurve(52.2, 52.4, -5.9, -13));
                    // The last point (54, 56.8) is 8.9 left of and 8.9 above the start (62.9,
                    // 65.7). That is the same diagonal as the X arm from (57.4, 53.5) to (69.6,
                    // 65.7). Unlike the other curved outlines, the path does not repeat its start
                    // before VClose.
                    elements.Add(new VCurve(54, 56.8, 0.9, -20.7));
                    elements.Add(new VClose());
                    break;
            }

            return elements;
        }
        /// <summary>
        /// Three cases, indexes 0 to 2.
        /// </summary>
        public override int Count => 3;
    }

}
