/*
 * Supplies the vector outline of a card icon as eighteen separate closed subpaths, one for each
 * Index from 0 to 17. Count gives the number of indices, and Vectors rebuilds the requested
 * subpath on every call as a VMove, then VLine and VCurve steps, then a VClose. Index 10 is the
 * card body: a rounded rectangle whose outline detours around two horizontal bands. The other
 * indices are smaller shapes inside those bands. Indices 0 to 6 are each enclosed by one of the
 * larger shapes at indices 7, 8, 11, 12 or 17. All x values lie between 0 and 100 and all y values
 * between 16.7 and 83.3.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// The eighteen cases fall into two bands of y. Cases 0, 5, 6, 7, 9, 12, 14 and 17 lie in the
    /// band y 34 to 45.7. Cases 1 to 4, 8, 11, 13, 15 and 16 lie in the band y 54.3 to 66.
    /// </summary>
    public class CcAmexSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.PaymentIcons;
        public override Symbols Name => Symbols.CcAmex;

        /// <summary>
        /// A new list is built on each call, so callers can change it freely. An Index outside 0 to
        /// 17 matches no case and returns an empty list, because the switch has no default branch.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> vv = new List<IVElement>();
            switch (Index)
            {
                // This is a triangle with only three points. VClose joins (7.1, 36) back to the
                // start. The triangle lies inside the bounds of the outline at case 7, which spans
                // x 0 to 30.3.
                case 0:
                    vv.Add(new VMove(5.2, 40.7));
                    vv.Add(new VLine(9, 40.7));
                    vv.Add(new VLine(7.1, 36));
                    vv.Add(new VClose());
                    break;
                // This shape lies inside case 8, which spans x 22.4 to 54.5 and y 54.3 to 66. The
                // last VLine repeats the start point (32.1, 63.5) before the close.
                case 1:
                    vv.Add(new VMove(32.1, 63.5));
                    vv.Add(new VLine(35.3, 60.1));
                    vv.Add(new VLine(32.3, 56.7));
                    vv.Add(new VLine(25.2, 56.7));
                    vv.Add(new VLine(25.2, 58.8));
                    vv.Add(new VLine(31.4, 58.8));
                    vv.Add(new VLine(31.4, 61.2));
                    vv.Add(new VLine(25.2, 61.2));
                    vv.Add(new VLine(25.2, 63.5));
                    vv.Add(new VLine(32.1, 63.5));
                    vv.Add(new VClose());
                    break;
                // This is another three-point triangle inside the bounds of case 8. Its vertical
                // side runs along x 43.3 from y 64.9 to 55.5.
                case 2:
                    vv.Add(new VMove(39, 60.2));
                    vv.Add(new VLine(43.3, 64.9));
                    vv.Add(new VLine(43.3, 55.5));
                    vv.Add(new VClose());
                    break;
                // This shape also lies inside case 8. It is made of a straight-sided box from x
                // 46.1 to 49.7, with two curves that meet at (51.5, 58.1) on its right.
                case 3:
                    vv.Add(new VMove(51.5, 58.1));
                    vv.Add(new VCurve(49.7, 56.7, -9.5, -49.1));
                    vv.Add(new VLine(46.1, 56.7));
                    vv.Add(new VLine(46.1, 59.7));
                    vv.Add(new VLine(49.7, 59.7));
                    vv.Add(new VCurve(51.5, 58.1, 6.5, -49.6));
                    vv.Add(new VClose());
                    break;
                // This is built the same way as case 3 but lies inside case 11, which spans x 55.8
                // to 67.1. It is 5.4 wide (64 - 58.6). Its first curve uses the arguments (-17.7,
                // -46.8).
                case 4:
                    vv.Add(new VMove(64, 57.9));
                    vv.Add(new VCurve(62.2, 56.7, -17.7, -46.8));
                    vv.Add(new VLine(58.6, 56.7));
                    vv.Add(new VLine(58.6, 59.3));
                    vv.Add(new VLine(62.2, 59.3));
                    vv.Add(new VCurve(64, 57.9, 14.4, -47.9));
                    vv.Add(new VClose());
                    break;
                // This repeats case 4's construction in the upper band and lies inside case 12,
                // which spans x 43.8 to 55.1 and y 34 to 45.7. The first curve keeps case 4's
                // (-17.7, -46.8) arguments, while the second uses (15.8, -47.4).
                case 5:
                    vv.Add(new VMove(52, 37.7));
                    vv.Add(new VCurve(50.1, 36.5, -17.7, -46.8));
                    vv.Add(new VLine(46.6, 36.5));
                    vv.Add(new VLine(46.6, 39.1));
                    vv.Add(new VLine(50.1, 39.1));
                    vv.Add(new VCurve(52, 37.7, 15.8, -47.4));
                    vv.Add(new VClose());
                    break;
                // This is case 0's triangle moved 66.7 to the right; every x differs by 66.7 (71.9
                // - 5.2) and every y is the same. It lies inside the bounds of case 17.
                case 6:
                    vv.Add(new VMove(71.9, 40.7));
                    vv.Add(new VLine(75.7, 40.7));
                    vv.Add(new VLine(73.8, 36));
                    vv.Add(new VClose());
                    break;
                // This closed polygon is built only from straight lines and spans x 0 to 30.3 in
                // the upper band. Its segment from (10, 43.1) to (4.2, 43.1) runs just below the
                // triangle at case 0, which it encloses.
                case 7:
                    vv.Add(new VMove(30.3, 34));
                    vv.Add(new VLine(30.3, 45.7));
                    vv.Add(new VLine(27.5, 45.7));
                    vv.Add(new VLine(27.5, 36.5));
                    vv.Add(new VLine(23.4, 45.7));
                    vv.Add(new VLine(20.9, 45.7));
                    vv.Add(new VLine(16.8, 36.5));
                    vv.Add(new VLine(16.8, 45.7));
                    vv.Add(new VLine(11.1, 45.7));
                    vv.Add(new VLine(10, 43.1));
                    vv.Add(new VLine(4.2, 43.1));
                    vv.Add(new VLine(3.1, 45.7));
                    vv.Add(new VLine(0, 45.7));
                    vv.Add(new VLine(5.1, 34));
                    vv.Add(new VLine(9.2, 34));
                    vv.Add(new VLine(14, 45.1));
                    vv.Add(new VLine(14, 34));
                    vv.Add(new VLine(18.6, 34));
                    vv.Add(new VLine(22.3, 42));
                    vv.Add(new VLine(25.7, 34));
                    vv.Add(new VLine(30.3, 34));
                    vv.Add(new VClose());
                    break;
                // This shape spans x 22.4 to 54.5 in the lower band and encloses cases 1, 2 and 3.
                // Its right side is a run of short curves from (54.5, 58.1) down to (46.1, 62.1),
                // after which straight lines trace the rest.
                case 8:
                    vv.Add(new VMove(54.5, 58.1));
                    vv.Add(new VCurve(54.2, 59.6, 5.8, 8.8));
                    vv.Add(new VCurve(53.6, 60.7, 5.1, 8.8));
                    vv.Add(new VCurve(52.6, 61.4, -4.2, 10.9));
                    vv.Add(new VCurve(51.5, 61.9, 5.3, 3.7));
                    vv.Add(new VCurve(50.2, 62.1, -11.1, 5.6));
                    vv.Add(new VCurve(48.8, 62.1, 11.9, 1.2));
                    vv.Add(new VCurve(47.4, 62.1, -13.1, 0.6));
                    vv.Add(new VCurve(46.1, 62.1, 19.5, -0.5));
                    vv.Add(new VLine(46.1, 66));
                    vv.Add(new VLine(40.6, 66));
                    vv.Add(new VLine(37.2, 62.1));
                    vv.Add(new VLine(33.6, 66));
                    vv.Add(new VLine(22.4, 66));
                    vv.Add(new VLine(22.4, 54.3));
                    vv.Add(new VLine(33.7, 54.3));
                    vv.Add(new VLine(37.2, 58.1));
                    vv.Add(new VLine(40.8, 54.3));
                    vv.Add(new VLine(49.7, 54.3));
                    vv.Add(new VCurve(54.5, 58.1, 10, 49));
                    vv.Add(new VClose());
                    break;
                // This polygon is built only from lines and spans x 32.4 to 41.8. It steps in to x
                // 35.2 three times between y 36.5 and 43.3.
                case 9:
                    vv.Add(new VMove(41.8, 43.3));
                    vv.Add(new VLine(41.8, 45.7));
                    vv.Add(new VLine(32.4, 45.7));
                    vv.Add(new VLine(32.4, 34));
                    vv.Add(new VLine(41.8, 34));
                    vv.Add(new VLine(41.8, 36.5));
                    vv.Add(new VLine(35.2, 36.5));
                    vv.Add(new VLine(35.2, 38.6));
                    vv.Add(new VLine(41.7, 38.6));
                    vv.Add(new VLine(41.7, 41));
                    vv.Add(new VLine(35.2, 41));
                    vv.Add(new VLine(35.2, 43.3));
                    vv.Add(new VLine(41.8, 43.3));
                    vv.Add(new VClose());
                    break;
                // This is the card body, a single outline with rounded corners. The corner curves
                // cut about 5.7 off each edge; for example, 100 - 94.3 = 5.7 and 83.3 - 77.5 =
                // 5.8. The path starts on the right edge at (100, 67.6), goes round the bottom and
                // up the left side, and then detours around both bands before returning to the
                // start.
                case 10:
                    vv.Add(new VMove(100, 67.6));
                    vv.Add(new VLine(100, 77.5));
                    vv.Add(new VCurve(98.3, 81.6, -0.1, 20.3));
                    vv.Add(new VCurve(94.3, 83.3, 0.1, 21.1));
                    vv.Add(new VLine(5.7, 83.3));
                    vv.Add(new VCurve(1.7, 81.6, -0.1, 21.1));
                    vv.Add(new VCurve(0, 77.5, 0.1, 20.3));
                    // The left edge stops at y 48.1. The path then follows the lower edge of the
                    // upper band to the right, with small notches such as (4.8, 48.1) to (5.9,
                    // 45.4), which reach into the band.
                    vv.Add(new VLine(0, 48.1));
                    vv.Add(new VLine(4.8, 48.1));
                    vv.Add(new VLine(5.9, 45.4));
                    vv.Add(new VLine(8.3, 45.4));
                    vv.Add(new VLine(9.4, 48.1));
                    vv.Add(new VLine(18.8, 48.1));
                    vv.Add(new VLine(18.8, 46.1));
                    vv.Add(new VLine(19.7, 48.1));
                    vv.Add(new VLine(24.6, 48.1));
                    vv.Add(new VLine(25.4, 46.1));
                    vv.Add(new VLine(25.4, 48.1));
                    vv.Add(new VLine(48.9, 48.1));
                    vv.Add(new VLine(48.9, 43.8));
                    vv.Add(new VLine(49.3, 43.7));
                    vv.Add(new VCurve(49.8, 44.4, -16.2, 47.3));
                    vv.Add(new VLine(49.8, 48.1));
                    vv.Add(new VLine(61.9, 48.1));
                    vv.Add(new VLine(61.9, 47.1));
                    vv.Add(new VCurve(64.3, 47.9, -5.8, -7.3));
                    vv.Add(new VCurve(66.6, 48.2, 11.4, -3.8));
                    vv.Add(new VCurve(69.3, 48.1, -17.5, -1.1));
                    vv.Add(new VCurve(71.5, 48.1, 32.5, 0.3));
                    vv.Add(new VLine(72.6, 45.4));
                    vv.Add(new VLine(75, 45.4));
                    vv.Add(new VLine(76.1, 48.1));
                    vv.Add(new VLine(86, 48.1));
                    vv.Add(new VLine(86, 45.6));
                    vv.Add(new VLine(87.5, 48.1));
                    vv.Add(new VLine(95.4, 48.1));
                    // At x 95.4 the path climbs to y 31.7 and runs left along the top of the upper
                    // band. This leaves the strip between y 31.7 and 48.1 outside this outline.
                    vv.Add(new VLine(95.4, 31.7));
                    vv.Add(new VLine(87.5, 31.7));
                    vv.Add(new VLine(87.5, 33.6));
                    vv.Add(new VLine(86.5, 31.7));
                    vv.Add(new VLine(78.4, 31.7));
                    vv.Add(new VLine(78.4, 33.6));
                    vv.Add(new VLine(77.4, 31.7));
                    vv.Add(new VLine(66.6, 31.7));
                    vv.Add(new VCurve(61.9, 32.6, 10.8, -12.3));
                    vv.Add(new VLine(61.9, 31.7));
                    vv.Add(new VLine(54.4, 31.7));
                    vv.Add(new VLine(54.4, 32.6));
                    vv.Add(new VCurve(51.3, 31.7, -11.5, -18.5));
                    vv.Add(new VLine(24, 31.7));
                    vv.Add(new VLine(22.1, 35.9));
                    vv.Add(new VLine(20.3, 31.7));
                    vv.Add(new VLine(11.7, 31.7));
                    vv.Add(new VLine(11.7, 33.6));
                    vv.Add(new VLine(10.7, 31.7));
                    vv.Add(new VLine(3.4, 31.7));
                    // The step from (3.4, 31.7) to (0, 39.5) brings the path back to the left
                    // edge. It then resumes upward to y 22.5, where the top-left corner begins.
                    vv.Add(new VLine(0, 39.5));
                    vv.Add(new VLine(0, 22.5));
                    vv.Add(new VCurve(1.7, 18.4, -0.1, 20.3));
                    vv.Add(new VCurve(5.7, 16.7, 0.1, 21.1));
                    vv.Add(new VLine(94.3, 16.7));
                    vv.Add(new VCurve(98.3, 18.4, -0.1, 21.1));
                    vv.Add(new VCurve(100, 22.5, 0.1, 20.3));
                    // The right edge runs down only to y 51.9. From there the path turns left
                    // along the top of the lower band, so the strip from y 51.9 to 68.3 is also
                    // kept outside the outline.
                    vv.Add(new VLine(100, 51.9));
                    vv.Add(new VLine(94.8, 51.9));
                    vv.Add(new VCurve(91.3, 52.9, 8.6, -15.9));
                    vv.Add(new VLine(91.3, 51.9));
                    vv.Add(new VLine(83.6, 51.9));
                    vv.Add(new VCurve(80.2, 52.9, 15.3, -18.4));
                    vv.Add(new VLine(80.2, 51.9));
                    vv.Add(new VLine(66.5, 51.9));
                    vv.Add(new VLine(66.5, 52.9));
                    vv.Add(new VCurve(62.7, 51.9, -10.5, -15.3));
                    vv.Add(new VLine(53.6, 51.9));
                    vv.Add(new VLine(53.6, 52.9));
                    vv.Add(new VCurve(49.7, 51.9, -20.6, -17.1));
                    vv.Add(new VLine(39.5, 51.9));
                    vv.Add(new VLine(37.2, 54.4));
                    vv.Add(new VLine(35, 51.9));
                    vv.Add(new VLine(19.9, 51.9));
                    // The path drops down the left side of the lower band at x 19.9. It then runs
                    // right along y 68.3, with short detours at x 37.2 and from x 48.6 to 61.8.
                    vv.Add(new VLine(19.9, 68.3));
                    vv.Add(new VLine(34.8, 68.3));
                    vv.Add(new VLine(37.2, 65.8));
                    vv.Add(new VLine(39.4, 68.3));
                    vv.Add(new VLine(48.6, 68.3));
                    vv.Add(new VLine(48.6, 64.5));
                    vv.Add(new VLine(49.5, 64.5));
                    vv.Add(new VCurve(53.4, 63.9, 14.2, -9.3));
                    vv.Add(new VLine(53.4, 68.3));
                    vv.Add(new VLine(60.9, 68.3));
                    vv.Add(new VLine(60.9, 64));
                    vv.Add(new VLine(61.3, 64));
                    vv.Add(new VCurve(61.7, 64.1, 26.9, 15.4));
                    vv.Add(new VCurve(61.8, 64.5, -26.9, 15.4));
                    vv.Add(new VLine(61.8, 68.3));
                    vv.Add(new VLine(84.8, 68.3));
                    vv.Add(new VCurve(88.6, 67.3, 10.3, -16.4));
                    vv.Add(new VLine(88.6, 68.3));
                    vv.Add(new VLine(95.9, 68.3));
                    // The last curve meets the start point (100, 67.6) before the close, which
                    // completes the detour around the lower band.
                    vv.Add(new VCurve(100, 67.6, 11.2, -11));
                    vv.Add(new VClose());
                    break;
                // This shape lies in the lower band, spanning x 55.8 to 67.1 and y 54.3 to 66, and
                // encloses case 4. It mixes straight stems at x 55.8, 58.6 and 64.1 with curves on
                // its right.
                case 11:
                    vv.Add(new VMove(67.1, 57.4));
                    vv.Add(new VCurve(66.6, 59.3, -0.4, 13.8));
                    vv.Add(new VCurve(65.1, 60.5, -0.5, 16.6));
                    vv.Add(new VCurve(66.6, 61.7, 9.2, 18.8));
                    vv.Add(new VCurve(67, 63.7, -10.7, 11.9));
                    vv.Add(new VLine(67, 66));
                    vv.Add(new VLine(64.1, 66));
                    vv.Add(new VLine(64.1, 64.1));
                    vv.Add(new VCurve(63.6, 62.2, 20.5, -19.4));
                    vv.Add(new VCurve(61.6, 61.7, -20.3, -16));
                    vv.Add(new VLine(58.6, 61.7));
                    vv.Add(new VLine(58.6, 66));
                    vv.Add(new VLine(55.8, 66));
                    vv.Add(new VLine(55.8, 54.3));
                    vv.Add(new VLine(62.5, 54.3));
                    vv.Add(new VCurve(65.8, 54.9, 10.1, 11.7));
                    vv.Add(new VCurve(67.1, 57.4, -9.3, 29.7));
                    vv.Add(new VClose());
                    break;
                // This has the same layout as case 11 but in the upper band, spanning x 43.8 to
                // 55.1 and y 34 to 45.7, and it encloses case 5.
                case 12:
                    vv.Add(new VMove(55.1, 37.2));
                    vv.Add(new VCurve(54.5, 39.1, 0.5, 14.3));
                    vv.Add(new VCurve(53.1, 40.3, 0.9, 15.7));
                    vv.Add(new VCurve(54.6, 41.4, 11.2, 19.2));
                    vv.Add(new VCurve(54.9, 43.4, -12.4, 11.4));
                    vv.Add(new VLine(54.9, 45.7));
                    vv.Add(new VLine(52.1, 45.7));
                    vv.Add(new VCurve(52.1, 44.6, -16, 0.6));
                    vv.Add(new VCurve(52.1, 43.5, 20, -2));
                    vv.Add(new VCurve(52, 42.7, -10.1, -3.8));
                    vv.Add(new VCurve(51.6, 42, 10.1, -16.3));
                    vv.Add(new VCurve(50.9, 41.6, -11, -9.6));
                    vv.Add(new VCurve(49.6, 41.5, -10.2, -7.1));
                    vv.Add(new VLine(46.6, 41.5));
                    vv.Add(new VLine(46.6, 45.7));
                    vv.Add(new VLine(43.8, 45.7));
                    vv.Add(new VLine(43.8, 34));
                    vv.Add(new VLine(50.4, 34));
                    vv.Add(new VCurve(53.8, 34.7, 10.7, 11.3));
                    vv.Add(new VCurve(55.1, 37.2, -9.6, 30.1));
                    vv.Add(new VClose());
                    break;
                // This polygon is built only from lines. It ends at (71.5, 63.5) rather than at
                // the start point, so the VClose supplies the final edge back to (78, 63.6).
                case 13:
                    vv.Add(new VMove(78, 63.6));
                    vv.Add(new VLine(78, 66));
                    vv.Add(new VLine(68.7, 66));
                    vv.Add(new VLine(68.7, 54.3));
                    vv.Add(new VLine(78, 54.3));
                    vv.Add(new VLine(78, 56.7));
                    vv.Add(new VLine(71.5, 56.7));
                    vv.Add(new VLine(71.5, 58.8));
                    vv.Add(new VLine(77.9, 58.8));
                    vv.Add(new VLine(77.9, 61.2));
                    vv.Add(new VLine(71.5, 61.2));
                    vv.Add(new VLine(71.5, 63.5));
                    vv.Add(new VClose());
                    break;
                // This is a plain rectangle 2.8 wide (59.5 - 56.7) and 11.7 tall (45.7 - 34). It
                // repeats the start point before the close.
                case 14:
                    vv.Add(new VMove(59.5, 34));
                    vv.Add(new VLine(59.5, 45.7));
                    vv.Add(new VLine(56.7, 45.7));
                    vv.Add(new VLine(56.7, 34));
                    vv.Add(new VLine(59.5, 34));
                    vv.Add(new VClose());
                    break;
                // This curved outline spans x 79.4 to 89.6 in the lower band. Straight lines
                // appear only at y 66, 63.5, 54.3 and 56.7; the rest of the outline is made of
                // curves.
                case 15:
                    vv.Add(new VMove(89.6, 62.3));
                    vv.Add(new VCurve(85.2, 66, -8.4, 49.3));
                    vv.Add(new VLine(79.7, 66));
                    vv.Add(new VLine(79.7, 63.5));
                    vv.Add(new VLine(85.2, 63.5));
                    vv.Add(new VCurve(86.7, 62.4, 14.9, -47.7));
                    vv.Add(new VCurve(85.9, 61.5, -4, -37.3));
                    vv.Add(new VCurve(84.1, 61.3, -8.2, -7));
                    vv.Add(new VCurve(82, 61.1, -0.8, 3.5));
                    vv.Add(new VCurve(80.2, 60.2, -0.3, 18.3));
                    vv.Add(new VCurve(79.4, 57.8, -9.7, 18.5));
                    vv.Add(new VCurve(80.6, 55.2, 4.7, 23.7));
                    vv.Add(new VCurve(83.4, 54.3, -5, 17.5));
                    vv.Add(new VLine(89.1, 54.3));
                    vv.Add(new VLine(89.1, 56.7));
                    vv.Add(new VLine(83.9, 56.7));
                    vv.Add(new VCurve(82.3, 57.8, 17.5, -46.9));
                    vv.Add(new VCurve(83.1, 58.7, -4.9, -38.5));
                    vv.Add(new VCurve(84.9, 58.9, -7.7, -6.7));
                    vv.Add(new VCurve(87, 59, -0.2, 3.6));
                    vv.Add(new VCurve(88.9, 59.9, -0.9, 18));
                    vv.Add(new VCurve(89.6, 62.3, -9.9, 19.2));
                    vv.Add(new VClose());
                    break;
                // This follows the same pattern as case 15, moved right by about 11. It reaches
                // the card's right edge, so its straight segments at x 100 lie on the same x as
                // the card body's right side.
                case 16:
                    vv.Add(new VMove(100, 60.1));
                    vv.Add(new VLine(100, 64.5));
                    vv.Add(new VCurve(96.2, 66, -12.8, 25));
                    vv.Add(new VLine(90.8, 66));
                    vv.Add(new VLine(90.8, 63.5));
                    vv.Add(new VLine(96.2, 63.5));
                    vv.Add(new VCurve(97.6, 62.4, 13.5, -48.1));
                    vv.Add(new VCurve(97.1, 61.6, -2.2, -31.4));
                    vv.Add(new VCurve(95.7, 61.3, -7.6, -11.8));
                    vv.Add(new VCurve(94, 61.3, -3.9, 3.6));
                    vv.Add(new VCurve(92.3, 60.9, 2.9, 4.3));
                    vv.Add(new VCurve(90.9, 59.9, -4.1, 17.8));
                    vv.Add(new VCurve(90.4, 57.8, -8, 14.9));
                    vv.Add(new VCurve(91.5, 55.2, 4.4, 24));
                    vv.Add(new VCurve(94.4, 54.3, -4.7, 17.3));
                    vv.Add(new VLine(100, 54.3));
                    vv.Add(new VLine(100, 56.7));
                    vv.Add(new VLine(94.9, 56.7));
                    vv.Add(new VCurve(93.3, 57.8, 17.5, -46.9));
                    vv.Add(new VCurve(94.6, 58.8, -16.8, -43.8));
                    vv.Add(new VCurve(97.5, 59, -7.7, 0.2));
                    vv.Add(new VCurve(100, 60.1, 9.7, 22.2));
                    vv.Add(new VClose());
                    break;
                // This outline spans x 60.9 to 92.8 in the upper band and encloses case 6. Its
                // left side is two long curves through (60.9, 40), followed by an inner run of
                // short curves from (69.4, 36.5) back to (66.5, 43.3).
                case 17:
                    vv.Add(new VMove(92.8, 34));
                    vv.Add(new VLine(92.8, 45.7));
                    vv.Add(new VLine(88.8, 45.7));
                    vv.Add(new VLine(83.6, 36.9));
                    vv.Add(new VLine(83.6, 45.7));
                    vv.Add(new VLine(77.8, 45.7));
                    vv.Add(new VLine(76.7, 43.1));
                    vv.Add(new VLine(70.9, 43.1));
                    vv.Add(new VLine(69.8, 45.7));
                    vv.Add(new VLine(66.5, 45.7));
                    vv.Add(new VCurve(60.9, 40, -1.5, 50));
                    vv.Add(new VCurve(66.7, 34, 1.8, 50));
                    vv.Add(new VLine(69.4, 34));
                    vv.Add(new VLine(69.4, 36.5));
                    vv.Add(new VCurve(68.2, 36.5, -25, 0.9));
                    vv.Add(new VCurve(67, 36.5, 23.7, -2.2));
                    vv.Add(new VCurve(66, 36.6, -17.4, -0.7));
                    vv.Add(new VCurve(65.1, 36.8, 18, -13.6));
                    vv.Add(new VCurve(64.4, 37.4, -10.6, -2.2));
                    vv.Add(new VCurve(63.9, 38.4, -5.7, -14.8));
                    vv.Add(new VCurve(63.8, 39.9, -6.3, -5));
                    vv.Add(new VCurve(64.4, 42.4, 12.2, -14.5));
                    vv.Add(new VCurve(66.5, 43.3, -12.5, -25.3));
                    vv.Add(new VLine(67.8, 43.3));
                    vv.Add(new VLine(71.8, 34));
                    vv.Add(new VLine(76, 34));
                    vv.Add(new VLine(80.7, 45.1));
                    vv.Add(new VLine(80.7, 34));
                    vv.Add(new VLine(85, 34));
                    vv.Add(new VLine(90, 42.2));
                    vv.Add(new VLine(90, 34));
                    vv.Add(new VLine(92.8, 34));
                    vv.Add(new VClose());
                    break;


            }

            // The list holds only the elements of the chosen case, or nothing for an unmatched
            // Index.
            return vv;
        }

        /// <summary>
        /// This must equal the number of cases in Vectors, which handles 0 to 17. Adding or
        /// removing a subpath means updating both.
        /// </summary>
        public override int Count => 18;

    }
}
