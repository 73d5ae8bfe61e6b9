/*
 * Three AVSymbol subclasses each describe a symbol as a fixed set of numbered paths, built from
 * literal numbers with no computation. Count gives how many indices exist, and Vectors(Index,
 * Options) returns a new list of VMove, VLine, VCurve and VClose elements for one index. A caller
 * that walks Index from 0 to Count - 1 gets every path, and any other index gives an empty list.
 * In every case shown, each path opens with a VMove and ends with a VClose, and the first two
 * numbers of each element stay between 0 and 100. The classes keep no fields, so calls do not
 * depend on one another or on their order.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Ten paths make up this symbol, with index 0 by far the longest and indices 7 to 9 only a few
    /// elements each.
    /// </summary>
    public class PiedPiperAltSymbol : AVSymbol
    {
        /// <summary>
        /// Each of the three classes reports this same category, so they differ only in Name, Count
        /// and the paths they return.
        /// </summary>
        public override SymbolCategories Category => SymbolCategories.BrandIcons;
        public override Symbols Name => Symbols.PiedPiperAlt;

        /// <summary>
        /// Returns the elements for one path by switching on Index, or an empty list when no case
        /// matches.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A new list is built on every call, so a caller that adds to or removes from the
            // result does not change what later calls return.
            List<IVElement> Elements = new List<IVElement>();
            // There is no default branch here, so an index outside 0 to 9 skips every case and the
            // empty list is returned unchanged.
            switch (Index)
            {
                case 0:
                    // Path 0 starts at (60.4, 51.9), and its last curve ends at (60.3, 50.8),
                    // close to that start but not equal to it, before the VClose.
                    Elements.Add(new VMove(60.4, 51.9));
                    Elements.Add(new VCurve(67.7, 53, 0.9, 9.4));
                    Elements.Add(new VCurve(73.7, 56, 4.5, 7.1));
                    Elements.Add(new VCurve(78.9, 60.8, -6.6, 6));
                    Elements.Add(new VCurve(83.2, 66.3, 7.4, 3));
                    Elements.Add(new VCurve(87.1, 72.5, -9, 1.3));
                    Elements.Add(new VCurve(91.1, 78, -1.8, -4.4));
                    Elements.Add(new VCurve(94.9, 82.2, 13.2, -2.8));
                    // This curve reaches 100 in the first number, the largest value in the path,
                    // so path 0 spans the whole 0 to 100 range in that number.
                    Elements.Add(new VCurve(100, 86.7, -19.4, -0.4));
                    Elements.Add(new VCurve(94.5, 89.6, -4, 3.3));
                    Elements.Add(new VCurve(87.4, 92.6, -5.9, 1.1));
                    Elements.Add(new VCurve(81.5, 95.1, 18.1, -0.7));
                    Elements.Add(new VCurve(77.8, 89.2, -9.8, 12.4));
                    Elements.Add(new VCurve(75.5, 80.8, -1.2, 5.3));
                    Elements.Add(new VCurve(73.8, 71.5, -2.3, -1.2));
                    Elements.Add(new VCurve(71.7, 62.9, 5.2, -2.3));
                    Elements.Add(new VCurve(68, 56.6, 3.1, -12.6));
                    Elements.Add(new VCurve(61.7, 54.2, -1.5, -20.4));
                    // Two short straight steps, each about 0.3 to 0.4 apart in both numbers, sit
                    // between curves here. Editing one pair shifts the start of the curve that
                    // follows.
                    Elements.Add(new VLine(61.2, 54.3));
                    Elements.Add(new VLine(60.9, 54.5));
                    Elements.Add(new VCurve(61.6, 55.2, -16.6, -2.5));
                    Elements.Add(new VCurve(63, 56.4, -28.6, 0.1));
                    Elements.Add(new VCurve(64.3, 57.5, 35.3, 1.1));
                    Elements.Add(new VCurve(65.3, 58.4, -31.1, -0.5));
                    Elements.Add(new VCurve(66.2, 59.5, 27.4, 7.6));
                    Elements.Add(new VCurve(66.8, 60.6, -23, -2.9));
                    Elements.Add(new VCurve(67.3, 62, 8.5, 10.4));
                    Elements.Add(new VCurve(67.5, 63.5, -9.8, -1));
                    Elements.Add(new VCurve(67.7, 65.6, -4, 2.9));
                    Elements.Add(new VLine(67.8, 67.3));
                    Elements.Add(new VCurve(67.7, 70.2, -4.9, 3.7));
                    Elements.Add(new VCurve(67.3, 72.9, 10.3, 2));
                    Elements.Add(new VCurve(66.6, 75.9, -15.1, 0.6));
                    Elements.Add(new VCurve(66.1, 78.6, 21.8, -0.5));
                    Elements.Add(new VCurve(60.9, 79.1, -15.7, -4.2));
                    Elements.Add(new VCurve(55.9, 79.6, 17.7, 3.5));
                    Elements.Add(new VCurve(52.2, 79.1, 3.1, 7.4));
                    Elements.Add(new VCurve(52.1, 76.7, -15.8, 2.8));
                    Elements.Add(new VCurve(52.2, 71.8, 27, 2.4));
                    Elements.Add(new VCurve(53.9, 69.7, -27.8, 12));
                    Elements.Add(new VCurve(56.8, 66.7, 0, -1.7));
                    Elements.Add(new VCurve(58.1, 64, 18.5, -18.1));
                    Elements.Add(new VCurve(55.9, 65.3, -9.4, -27.3));
                    Elements.Add(new VCurve(50.2, 70.3, -8.4, 10.4));
                    Elements.Add(new VCurve(43.3, 72.7, 10, 13.6));
                    Elements.Add(new VCurve(39.4, 69.5, -30.5, 16.3));
                    Elements.Add(new VCurve(33.9, 62.4, -4, 1.1));
                    Elements.Add(new VCurve(29.7, 57.4, 23.8, -6.2));
                    Elements.Add(new VCurve(28.3, 55.9, -32.7, 4.4));
                    // From (28.3, 55.9) the path drops to 2 in the first number and then to 0 two
                    // steps later, its smallest value, before turning back.
                    Elements.Add(new VCurve(2, 61.6, 44.2, 1.3));
                    Elements.Add(new VCurve(0.6, 61.1, -0.5, 19.4));
                    Elements.Add(new VCurve(0, 59.7, 0.5, 22));
                    Elements.Add(new VCurve(0.4, 58.3, 1.3, 16.5));
                    Elements.Add(new VCurve(1.6, 57.6, 0, 18.9));
                    // A single straight run goes from (1.6, 57.6) to (26.4, 52.2), about 24.8
                    // across in the first number, with no curve between.
                    Elements.Add(new VLine(26.4, 52.2));
                    Elements.Add(new VCurve(26, 50.9, 10.1, 12.8));
                    Elements.Add(new VCurve(26.3, 50, 7.2, 18));
                    Elements.Add(new VCurve(27.1, 49.4, -8.1, 10.5));
                    Elements.Add(new VCurve(28.1, 49.1, 4.6, 5.9));
                    Elements.Add(new VCurve(29.3, 48.8, -8.6, 0.6));
                    Elements.Add(new VCurve(30.3, 48.6, 22, -4));
                    Elements.Add(new VCurve(31.1, 48.2, -26.6, -4.9));
                    Elements.Add(new VCurve(32, 47.9, 19.9, 11.2));
                    Elements.Add(new VCurve(33.4, 48.7, -9.6, 23.1));
                    Elements.Add(new VCurve(34.4, 50.4, 2.9, 7.3));
                    Elements.Add(new VCurve(43.2, 48.5, 45, 1.1));
                    Elements.Add(new VCurve(44.7, 49.1, 0.6, 18.9));
                    Elements.Add(new VCurve(45.3, 50.5, -0.6, 22.6));
                    Elements.Add(new VCurve(44.9, 51.8, 2.1, 17));
                    Elements.Add(new VCurve(43.7, 52.5, -2.7, 18.6));
                    // Two straight steps hold the first number at 34.4 while the second moves from
                    // 54.6 to 55.4.
                    Elements.Add(new VLine(34.4, 54.6));
                    Elements.Add(new VLine(34.4, 55.4));
                    Elements.Add(new VCurve(38.5, 61.4, -35.5, -10.9));
                    Elements.Add(new VCurve(43.9, 66.1, 38.1, -10.4));
                    Elements.Add(new VCurve(49.9, 62, -22.8, -18.3));
                    Elements.Add(new VCurve(53.6, 55.4, 21, -16.2));
                    Elements.Add(new VCurve(52.4, 52.7, 6.8, -25.2));
                    Elements.Add(new VCurve(49.8, 51.7, 1.4, -14.7));
                    Elements.Add(new VCurve(47.2, 51.2, 1.9, 8.8));
                    Elements.Add(new VCurve(46, 49.4, 2.2, 33));
                    Elements.Add(new VCurve(46.5, 47.7, -6.7, 12.7));
                    // Another straight step goes back to (43, 46.7) before a curve climbs to
                    // (45.2, 40.7).
                    Elements.Add(new VLine(43, 46.7));
                    Elements.Add(new VCurve(45.2, 40.7, -5, -20.2));
                    Elements.Add(new VCurve(45, 37.8, -5.5, -3.8));
                    Elements.Add(new VCurve(52.4, 36.9, 7.5, 4.7));
                    Elements.Add(new VCurve(56, 37, 11.5, 1.3));
                    Elements.Add(new VCurve(58.5, 37.4, 5.5, 6.6));
                    Elements.Add(new VCurve(60.1, 38.1, 15.2, 5.8));
                    Elements.Add(new VCurve(61.1, 39.4, -14.3, 11));
                    Elements.Add(new VCurve(61.9, 41.1, 6.2, 5.3));
                    Elements.Add(new VCurve(62.8, 43.5, -17.7, -1));
                    Elements.Add(new VCurve(64, 46.6, 2.9, -1.1));
                    // A straight step to (66.6, 45.3) is followed by four curves that bring the
                    // path back near its starting pair.
                    Elements.Add(new VLine(66.6, 45.3));
                    Elements.Add(new VCurve(65.4, 48.4, 9.8, 17.9));
                    Elements.Add(new VCurve(63.2, 49.5, 6.5, 19.1));
                    Elements.Add(new VCurve(61.2, 49.8, 5.2, -6.5));
                    Elements.Add(new VCurve(60.3, 50.8, 8, -38.7));

                    Elements.Add(new VClose());
                    break;
                case 1:
                    // Path 1 starts at (63.4, 39.9), and its last curve ends at that same pair
                    // before the VClose.
                    Elements.Add(new VMove(63.4, 39.9));
                    Elements.Add(new VCurve(62.8, 39.1, -15.7, 2.4));
                    Elements.Add(new VCurve(62.1, 38.4, 21.8, -0.8));
                    Elements.Add(new VCurve(61.6, 37.8, -15.9, -0.7));
                    Elements.Add(new VCurve(61.1, 37.2, 20.7, -0.7));
                    Elements.Add(new VLine(60.7, 36.8));
                    Elements.Add(new VCurve(60.3, 36.5, -50, 0));
                    Elements.Add(new VCurve(59.8, 36.2, 68.5, -19.7));
                    Elements.Add(new VCurve(59.4, 36, -66.8, 20.5));
                    Elements.Add(new VCurve(58.7, 35.7, -0.5, -3.6));
                    Elements.Add(new VCurve(57.6, 35.6, -12.8, -5.2));
                    Elements.Add(new VCurve(56.5, 35.6, 9.1, -0.9));
                    // Two straight steps keep the second number at 35.6 while the first goes from
                    // 56.5 to 54.8 and then to 52.9.
                    Elements.Add(new VLine(54.8, 35.6));
                    Elements.Add(new VLine(52.9, 35.6));
                    Elements.Add(new VCurve(41.8, 37.8, 5.9, -11.1));
                    Elements.Add(new VCurve(43.7, 35.4, 7, 9.7));
                    Elements.Add(new VCurve(46.4, 33.9, -8.6, 7.9));
                    Elements.Add(new VCurve(49.8, 32, -1.8, -6.7));
                    Elements.Add(new VCurve(52.1, 30.2, 16.4, -2.7));
                    Elements.Add(new VCurve(54.7, 27.4, -23.4, -2.2));
                    Elements.Add(new VCurve(56.9, 24.8, 31.9, 0.3));
                    Elements.Add(new VCurve(58.3, 26.4, -15.1, 7.1));
                    Elements.Add(new VCurve(60, 28.2, 6.6, -5.8));
                    Elements.Add(new VCurve(61.9, 28.9, -1, -20.1));
                    // Three straight steps in a row, the middle one keeping the first number at
                    // 62.5 while the second goes from 28.9 to 32.7.
                    Elements.Add(new VLine(62.5, 28.9));
                    Elements.Add(new VLine(62.5, 32.7));
                    Elements.Add(new VLine(63.7, 32.8));
                    Elements.Add(new VCurve(82.6, 23.1, 13.1, -6.7));
                    Elements.Add(new VCurve(85.2, 21.1, 5.2, -1));
                    Elements.Add(new VCurve(87.3, 19.2, 0.1, -1.9));
                    Elements.Add(new VCurve(89, 17.6, 12.5, 0.4));
                    Elements.Add(new VCurve(90.5, 15.8, -12.5, -4.2));
                    Elements.Add(new VCurve(91.8, 14.3, 21.9, 0.8));
                    Elements.Add(new VCurve(93, 12.4, -25.3, -2.6));
                    Elements.Add(new VCurve(94.2, 10.4, 25.3, -0.5));
                    Elements.Add(new VCurve(95.6, 8, -29.9, -0.2));
                    Elements.Add(new VCurve(97.1, 5.3, 22, -0.5));
                    // The straight step to (97.4, 4.8) gives this path its smallest second number.
                    // Path 8 uses the same pair, so changing one without the other moves them
                    // apart.
                    Elements.Add(new VLine(97.4, 4.8));
                    Elements.Add(new VCurve(95.2, 11.9, -14.8, 9.5));
                    Elements.Add(new VCurve(84.8, 25.4, 3.5, 11.6));
                    Elements.Add(new VCurve(69.1, 32.7, -3.8, 10.9));
                    Elements.Add(new VCurve(67, 33.1, -16.5, 1.2));
                    Elements.Add(new VCurve(64.4, 33.6, 5.7, -1.6));
                    Elements.Add(new VCurve(62.4, 34.3, 4, -6.6));
                    Elements.Add(new VCurve(63.7, 36.6, -15.1, -12.1));
                    Elements.Add(new VCurve(64.8, 38.4, 35.3, 9.3));
                    Elements.Add(new VCurve(63.4, 39.9, -29.1, 18.1));
                    Elements.Add(new VClose());
                    break;
                case 2:
                    // Path 2 has ten elements: a VMove, eight curves and a VClose, with no
                    // straight steps.
                    Elements.Add(new VMove(52.1, 87));
                    Elements.Add(new VCurve(58.9, 84.6, -17.4, 8));
                    Elements.Add(new VCurve(66.4, 83.5, 13.9, 5.3));
                    Elements.Add(new VCurve(67.5, 84.3, -22.9, 18.7));
                    Elements.Add(new VCurve(68.9, 86.4, -10, 5.4));
                    Elements.Add(new VCurve(70.3, 89, 4.4, 0.7));
                    Elements.Add(new VCurve(71.5, 91.6, -4.4, 1.1));
                    Elements.Add(new VCurve(72.2, 93.3, 35.1, 0.5));
                    Elements.Add(new VCurve(59.8, 95.6, 1.2, 9));
                    Elements.Add(new VCurve(53.4, 95, -1.6, 4.3));
                    Elements.Add(new VClose());
                    break;
                case 3:
                    // Path 3 uses only straight steps between four pairs, with the first number
                    // running from 39.9 to 48 and the second from 53.3 to 64.8.
                    Elements.Add(new VMove(39.9, 53.9));
                    Elements.Add(new VLine(42.4, 53.3));
                    Elements.Add(new VLine(48, 62.3));
                    Elements.Add(new VLine(44.2, 64.8));
                    Elements.Add(new VClose());
                    break;
                case 4:
                    // Path 4 returns to its starting pair (65.5, 80.3) by a final VLine before the
                    // VClose.
                    Elements.Add(new VMove(65.5, 80.3));
                    Elements.Add(new VCurve(65.7, 81.2, 44, 1.1));
                    Elements.Add(new VCurve(64.8, 81.9, -30.3, 23.7));
                    Elements.Add(new VCurve(62.4, 82.6, -10.5, 5.1));
                    Elements.Add(new VCurve(59.7, 83.1, 2.9, 0.9));
                    Elements.Add(new VCurve(57, 83.4, -2.2, 0.8));
                    Elements.Add(new VCurve(55.3, 83.7, 37.3, -1.3));
                    Elements.Add(new VLine(55, 81.5));
                    Elements.Add(new VCurve(58.1, 81, -15.5, -1.5));
                    Elements.Add(new VCurve(61.7, 80.5, 5.1, 1.4));
                    Elements.Add(new VCurve(64.8, 80.3, 3.9, 2.7));
                    Elements.Add(new VLine(65.5, 80.3));
                    Elements.Add(new VClose());
                    break;
                case 5:
                    // Path 5 goes straight to (37.3, 49.3) and (37, 48.4), then curves back to its
                    // starting pair (42.2, 48.2).
                    Elements.Add(new VMove(42.2, 48.2));
                    Elements.Add(new VLine(37.3, 49.3));
                    Elements.Add(new VLine(37, 48.4));
                    Elements.Add(new VCurve(38.6, 48, -20, -3.4));
                    Elements.Add(new VCurve(40.4, 47.7, 16.2, 5.9));
                    Elements.Add(new VCurve(42.2, 48.2, 0.2, 14.3));
                    Elements.Add(new VClose());
                    break;
                case 6:
                    // Path 6 has four straight steps, the last repeating the starting pair (52.1,
                    // 80.6), followed by a VClose as every other path has.
                    Elements.Add(new VMove(52.1, 80.6));
                    Elements.Add(new VLine(53.7, 80.6));
                    Elements.Add(new VLine(54.2, 84.9));
                    Elements.Add(new VLine(52.1, 85.5));
                    Elements.Add(new VLine(52.1, 80.6));
                    Elements.Add(new VClose());
                    break;
                case 7:
                    // Paths 7 to 9 all start at (97.6, 4.5) and stay within 0.2 of it in each
                    // number. Path 7 steps to (97.6, 4.4) and then back to its start.
                    Elements.Add(new VMove(97.6, 4.5));
                    Elements.Add(new VLine(97.6, 4.4));
                    Elements.Add(new VLine(97.6, 4.5));
                    Elements.Add(new VClose());
                    break;
                case 8:
                    // Path 8 goes to (97.4, 4.8), the pair where path 1's straight step ends, and
                    // back by way of (97.5, 4.7).
                    Elements.Add(new VMove(97.6, 4.5));
                    Elements.Add(new VLine(97.5, 4.7));
                    Elements.Add(new VLine(97.4, 4.8));
                    Elements.Add(new VLine(97.5, 4.7));
                    Elements.Add(new VClose());
                    break;
                case 9:
                    // Path 9 has a single straight step, to (97.6, 4.4), between its VMove and
                    // VClose.
                    Elements.Add(new VMove(97.6, 4.5));
                    Elements.Add(new VLine(97.6, 4.4));
                    Elements.Add(new VClose());
                    break;
            }
            // Any index with no case returns here with an empty list: for example Index 10 or -1
            // gives zero elements, not an exception.
            return Elements;
        }

        /// <summary>
        /// This must match the case labels: cases 0 to 9 give exactly 10 indices. A case added
        /// without raising this number is never reached by a loop bounded by Count.
        /// </summary>
        public override int Count => 10;
    }

    /// <summary>
    /// Five paths: two small shapes, two larger shapes each with a straight leg, and a full-size
    /// frame at index 4.
    /// </summary>
    public class PiedPiperSymbol : AVSymbol
    {

        public override SymbolCategories Category => SymbolCategories.BrandIcons;
        public override Symbols Name => Symbols.PiedPiper;

        /// <summary>
        /// Works like the method above. It switches on Index and returns a new list, empty when no
        /// case matches.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Elements = new List<IVElement>();
            switch (Index)
            {
                case 0:
                    // Path 0 starts and ends at (68.1, 58.1). Its straight step keeps the first
                    // number at 55.1, the same value used by a straight run of path 2.
                    Elements.Add(new VMove(68.1, 58.1));
                    Elements.Add(new VCurve(65.6, 65.2, 2.4, 18.3));
                    Elements.Add(new VCurve(59.7, 68.1, 3.2, 23.1));
                    Elements.Add(new VCurve(55.1, 67.1, 8.7, 12.6));
                    Elements.Add(new VLine(55.1, 49.1));
                    Elements.Add(new VCurve(59.7, 48, -6.7, 13.8));
                    Elements.Add(new VCurve(65.6, 50.9, -3.4, 23.3));
                    Elements.Add(new VCurve(68.1, 58.1, -2.2, 18.1));
                    Elements.Add(new VClose());
                    break;
                case 1:
                    // The first two numbers of path 1 are those of path 0 less about 22.3 and
                    // 27.9: for example (68.1, 58.1) becomes (45.8, 30.2). Editing one of these
                    // two paths leaves the other as it was.
                    Elements.Add(new VMove(45.8, 30.2));
                    Elements.Add(new VCurve(43.3, 37.3, 2.2, 18.1));
                    Elements.Add(new VCurve(37.4, 40.3, 3.4, 23.3));
                    Elements.Add(new VCurve(32.8, 39.3, 8.7, 12.6));
                    Elements.Add(new VLine(32.8, 21.3));
                    Elements.Add(new VCurve(37.4, 20.2, -6.7, 13.8));
                    Elements.Add(new VCurve(43.3, 23.1, -3.2, 23.1));
                    Elements.Add(new VCurve(45.8, 30.2, -2.4, 18.3));
                    Elements.Add(new VClose());
                    break;
                case 2:
                    // Path 2 starts and ends at (82.4, 58.3). Its straight runs hold the first
                    // number at 41.4 and then at 55.1, so the shape has a leg down to 94.2 in the
                    // second number.
                    Elements.Add(new VMove(82.4, 58.3));
                    Elements.Add(new VCurve(76.6, 43.4, 1, -19.6));
                    Elements.Add(new VCurve(62.8, 37.2, 1.1, -21.8));
                    Elements.Add(new VCurve(60.2, 37.4, 1, -3.9));
                    Elements.Add(new VCurve(55.1, 46.2, 0.5, 12));
                    Elements.Add(new VCurve(41.4, 52.8, 1.1, 20.6));
                    Elements.Add(new VLine(41.4, 94.2));
                    Elements.Add(new VLine(55.1, 91.5));
                    Elements.Add(new VLine(55.1, 78.1));
                    Elements.Add(new VCurve(62.8, 79.4, -5, -8.9));
                    Elements.Add(new VCurve(76.6, 73.2, -1.1, -21.8));
                    Elements.Add(new VCurve(82.4, 58.3, -1, -19.6));
                    Elements.Add(new VClose());
                    break;
                case 3:
                    // Path 3 matches path 2 less about 22.3 and 27.8 in its first two numbers:
                    // (82.4, 58.3) becomes (60, 30.5), and its leg runs at 19.1 and 32.8, the same
                    // value as path 1's straight step.
                    Elements.Add(new VMove(60, 30.5));
                    Elements.Add(new VCurve(54.3, 15.6, 0.9, -19.7));
                    Elements.Add(new VCurve(40.4, 9.4, 1.1, -21.7));
                    Elements.Add(new VCurve(31.2, 11.7, -0.7, -12.6));
                    Elements.Add(new VLine(19.1, 11.7));
                    Elements.Add(new VLine(19.1, 66.4));
                    Elements.Add(new VLine(32.8, 63.7));
                    Elements.Add(new VLine(32.8, 50.3));
                    Elements.Add(new VCurve(40.4, 51.6, -1.2, -8.4));
                    Elements.Add(new VCurve(54.3, 45.4, -1.1, -21.7));
                    Elements.Add(new VCurve(60, 30.5, -0.9, -19.7));
                    Elements.Add(new VClose());
                    break;
                case 4:
                    // Path 4 has straight runs along 100 and 0 in each of the first two numbers,
                    // joined at each corner by two curves. Every corner curve has 20.7 as its
                    // fourth argument, with -0.1 and 0.1 alternating as the third.
                    Elements.Add(new VMove(100, 18.7));
                    Elements.Add(new VLine(100, 81.2));
                    Elements.Add(new VCurve(94.5, 94.5, -0.1, 20.7));
                    Elements.Add(new VCurve(81.2, 100, 0.1, 20.7));
                    Elements.Add(new VLine(18.8, 100));
                    Elements.Add(new VCurve(5.5, 94.5, -0.1, 20.7));
                    Elements.Add(new VCurve(0, 81.2, 0.1, 20.7));
                    Elements.Add(new VLine(0, 18.7));
                    Elements.Add(new VCurve(5.5, 5.5, -0.1, 20.7));
                    Elements.Add(new VCurve(18.8, 0, 0.1, 20.7));
                    Elements.Add(new VLine(81.2, 0));
                    Elements.Add(new VCurve(94.5, 5.5, -0.1, 20.7));
                    Elements.Add(new VCurve(100, 18.7, 0.1, 20.7));
                    Elements.Add(new VClose());
                    break;
                // Unlike the first class, the default branch is written out, but the result is the
                // same: an empty list for an unknown index.
                default:
                    break;
            }
            return Elements;
        }

        /// <summary>
        /// Cases 0 to 4 give exactly 5 indices, so this value and the case labels must change
        /// together.
        /// </summary>
        public override int Count => 5;
    }

    /// <summary>
    /// A single path makes up this symbol, so Count is 1 and only index 0 returns elements.
    /// </summary>
    public class PinterestPSymbol : AVSymbol
    {

        public override SymbolCategories Category => SymbolCategories.BrandIcons;
        public override Symbols Name => Symbols.PinterestP;

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Elements = new List<IVElement>();
            // An if statement replaces the switch here because only one index exists. Every other
            // value, negative ones included, leaves the list empty.
            if (Index == 0)
            {
                // The path starts at (11.5, 35.9), and its last curve returns to that same pair
                // before the VClose.
                Elements.Add(new VMove(11.5, 35.9));
                Elements.Add(new VCurve(13.8, 23.6, 1.3, 9.5));
                Elements.Add(new VCurve(20, 13.6, 1.5, 9.5));
                Elements.Add(new VCurve(29.1, 6.2, -0.9, 7));
                Elements.Add(new VCurve(40.3, 1.6, -0.5, 7.2));
                // This curve reaches 0 in the second number, and the straight step to (28.6, 100)
                // below reaches 100, so the path spans the full 0 to 100 range in that number.
                Elements.Add(new VCurve(52.4, 0, -0.2, 6.5));
                Elements.Add(new VCurve(70.1, 4, 1.1, 11.6));
                Elements.Add(new VCurve(83.4, 15.6, -0.3, 13.5));
                Elements.Add(new VCurve(88.5, 32.9, -1.3, 15.2));
                Elements.Add(new VCurve(87.3, 44.2, 0.5, 5.1));
                Elements.Add(new VCurve(83.7, 54.8, -0.1, 6.2));
                Elements.Add(new VCurve(77.7, 63.8, 2, 7.3));
                Elements.Add(new VCurve(69, 70, -2, 10.4));
                Elements.Add(new VCurve(57.6, 72.3, -2.3, 10.7));
                Elements.Add(new VCurve(49.5, 70.4, -2.3, 11.3));
                Elements.Add(new VCurve(43.8, 65.1, 4.5, 16.7));
                Elements.Add(new VCurve(42.1, 71.8, -15.3, -0.2));
                Elements.Add(new VCurve(40.7, 77.6, 27.3, 0.2));
                Elements.Add(new VCurve(39.4, 81.8, -20, 0.9));
                Elements.Add(new VCurve(37.9, 86.1, 18.3, 3.9));
                Elements.Add(new VCurve(35.9, 89.8, -15.6, 0));
                Elements.Add(new VCurve(33.2, 94.5, 1, 3.2));
                Elements.Add(new VCurve(29.4, 99.7, -8.4, 0.9));
                // Two straight steps at the bottom, (28.6, 100) and then (28.1, 99.4), link the
                // curves on either side.
                Elements.Add(new VLine(28.6, 100));
                Elements.Add(new VLine(28.1, 99.4));
                Elements.Add(new VCurve(27.2, 88.1, 33.6, 1.3));
                Elements.Add(new VCurve(28.5, 75.7, -5.9, 4.6));
                Elements.Add(new VCurve(32.5, 58.4, -10.6, 1.6));
                Elements.Add(new VCurve(35.6, 46.2, 35.3, -0.3));
                Elements.Add(new VCurve(33.7, 36.1, -9.4, 11.2));
                Elements.Add(new VCurve(36.8, 26.7, -2.1, 16));
                // From about here the path turns back through smaller values, reaching (44.7,
                // 22.3) and then running outward again through (50.8, 9.8) and (22.7, 37.3).
                Elements.Add(new VCurve(44.7, 22.3, 3.6, 25.7));
                Elements.Add(new VCurve(50.4, 24.7, 4.3, 23.2));
                Elements.Add(new VCurve(52.5, 30.9, -4.5, 18.1));
                Elements.Add(new VCurve(49.8, 42.4, -17.2, 7.6));
                Elements.Add(new VCurve(47.2, 53.6, 18.6, -7.4));
                Elements.Add(new VCurve(49.9, 59.9, 0.9, -21.9));
                Elements.Add(new VCurve(56.4, 62.4, -1.3, -19.5));
                Elements.Add(new VCurve(62.6, 60.9, 0.9, -12.5));
                Elements.Add(new VCurve(67.3, 56.8, 0, -11.4));
                Elements.Add(new VCurve(70.6, 51.1, -1.9, -4.8));
                Elements.Add(new VCurve(72.9, 44.4, -1.1, -5.4));
                Elements.Add(new VCurve(74.1, 37.8, 3.2, -2.6));
                Elements.Add(new VCurve(74.5, 31.8, 3, -3.1));
                Elements.Add(new VCurve(67.9, 15.6, 5.1, -22.4));
                Elements.Add(new VCurve(50.8, 9.8, -5.3, -18.7));
                Elements.Add(new VCurve(30.7, 17.6, 2.1, -20.2));
                Elements.Add(new VCurve(22.7, 37.3, -1.9, -21.2));
                Elements.Add(new VCurve(23.4, 42.4, 0.7, -7.5));
                Elements.Add(new VCurve(25, 46.3, 10.6, -5.9));
                Elements.Add(new VCurve(26.7, 49.1, 3, 0.4));
                Elements.Add(new VCurve(27.4, 50.9, 24.7, 10.4));
                Elements.Add(new VCurve(26.5, 55.3, -13.2, 7.6));
                Elements.Add(new VCurve(24.3, 58, 26, 29.2));
                Elements.Add(new VCurve(23.3, 57.8, -38.6, 2));
                Elements.Add(new VCurve(17.8, 54.4, -1.8, 13.2));
                Elements.Add(new VCurve(14.2, 48.8, -0.3, 9.7));
                Elements.Add(new VCurve(12.2, 42.3, 0.9, 4.6));
                Elements.Add(new VCurve(11.5, 35.9, 1.7, 5));
                Elements.Add(new VClose());
            }
            return Elements;
        }

        /// <summary>
        /// Only index 0 is handled by the if above, so this stays at 1 unless more branches are
        /// added there.
        /// </summary>
        public override int Count => 1;
    }

}
