/*
 * Builds the vector outline of a globe map icon as three separately requested lists of path
 * elements on a 0 to 100 coordinate grid. The class reports a fixed category and name, and `Count`
 * says how many element lists exist. A caller asks `Vectors` for one list at a time by index.
 * Index 0 gives a twelve-segment ring centred on (50,50), and indexes 1 and 2 give two irregular
 * outlines that lie inside that ring. No state is kept between calls, so the members can be read
 * in any order and any number of times.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Every member here is an override returning values fixed in code. Changing the artwork means
    /// editing the literal element lists in `Vectors`, and keeping `Count` equal to the number of
    /// switch cases that produce elements.
    /// </summary>
    public class GlobeSymbol : AVSymbol
    {
        /// <summary>
        /// Returns the same enum value on every read, so this symbol is always grouped under map
        /// icons wherever the category is consulted.
        /// </summary>
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.MapIcons;
            }
        }

        /// <summary>
        /// Constant identifier for this symbol. It never varies with index or options, so all three
        /// element lists share this one name.
        /// </summary>
        public override Symbols Name
        {
            get
            {
                return Symbols.Globe;
            }
        }

        /// <summary>
        /// Gets its result by building a new list and filling it from the switch case matching
        /// `Index`. Only 0, 1 and 2 have cases, so any other value, negative ones included, returns
        /// an empty list rather than throwing. Every non-empty list follows the same pattern: one
        /// `VMove`, then `VCurve` and `VLine` entries, and a final `VClose`. In each case the first
        /// two values of the last curve equal the `VMove` point.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A fresh list is created on every call, so a caller that adds to or removes from the
            // returned list does not affect later calls or other callers.
            var result = new List<IVElement>();

            // There is no default branch, so an unmatched index falls through to the return with
            // the still-empty list.
            switch (Index)
            {
                // Ring of twelve curves whose end points step 30 degrees around (50,50) at radius
                // about 50. Each point pairs an x and y from the set 0, 6.7, 24.9, 50, 75.1, 93.3,
                // 100.
                case 0:
                    // Starts at (50,0), the top middle of the grid. The ring's last curve also
                    // ends at (50,0), which is what makes start and end coincide.
                    result.Add(new VMove(50, 0));
                    // Worked check of the radius: (75.1,6.7) is 25.1 right of and 43.3 above the
                    // centre. That gives sqrt(630 + 1875), about 50.05, the same distance every
                    // end point in this case keeps.
                    result.Add(new VCurve(75.1, 6.7, 0.6, 13.5));
                    // The third and fourth values repeat in a cycle of three through all twelve
                    // curves: (0.6,13.5), then (0,13.1), then (-0.6,13.5). Changing one segment
                    // without the matching ones breaks that regularity.
                    result.Add(new VCurve(93.3, 24.9, 0, 13.1));
                    // The quarter points (100,50), (50,100), (0,50) and (50,0) fall on every third
                    // curve, so this case touches all four edges of the grid.
                    result.Add(new VCurve(100, 50, -0.6, 13.5));
                    result.Add(new VCurve(93.3, 75.1, 0.6, 13.5));
                    result.Add(new VCurve(75.1, 93.3, 0, 13.1));
                    // Bottom extreme of the ring at y = 100, mirroring the start point at y = 0
                    // through the centre row y = 50.
                    result.Add(new VCurve(50, 100, -0.6, 13.5));
                    result.Add(new VCurve(24.9, 93.3, 0.6, 13.5));
                    result.Add(new VCurve(6.7, 75.1, 0, 13.1));
                    // Left extreme at x = 0, opposite the (100,50) point reached three curves
                    // earlier.
                    result.Add(new VCurve(0, 50, -0.6, 13.5));
                    result.Add(new VCurve(6.7, 24.9, 0.6, 13.5));
                    result.Add(new VCurve(24.9, 6.7, 0, 13.1));
                    // Returns to the `VMove` point (50,0), so the twelfth segment meets the first.
                    result.Add(new VCurve(50, 0, -0.6, 13.5));
                    // Ends this list with the same terminating element that also ends cases 1 and
                    // 2.
                    result.Add(new VClose());
                    break;
                // Long irregular outline of mostly curves with a few straight `VLine` steps. Its
                // end points stay within x 14.7 to 79 and y 9.5 to 77, so it sits inside the ring
                // from case 0. Entries are appended and returned strictly in sequence, so
                // inserting or removing one changes every later segment's starting position.
                case 1:
                    // Start point (67.8,33.9). The last curve of this case repeats it, so moving
                    // one requires moving the other.
                    result.Add(new VMove(67.8, 33.9));
                    // From here on, the third and fourth values range far beyond the 0 to 100
                    // grid, for example -34.2 here and -139.3 further down. Only the first two
                    // values of each curve are constrained to grid positions.
                    result.Add(new VCurve(67.2, 34.5, -34.2, -5.3));
                    result.Add(new VCurve(66.3, 35.2, 16.8, 16));
                    result.Add(new VCurve(66.6, 34.8, -30.1, -22.1));
                    result.Add(new VCurve(67, 34.1, -3.8, -1.7));
                    result.Add(new VCurve(67.2, 33.7, 32.9, 5.7));
                    result.Add(new VCurve(68.6, 32.7, -16.6, 9));
                    result.Add(new VCurve(72, 31.9, -21.9, 5.1));
                    result.Add(new VCurve(75.3, 32.6, 10.5, 28.7));
                    result.Add(new VCurve(75.9, 31.8, -47.3, 17.4));
                    result.Add(new VCurve(76.9, 31, 34.3, 6.1));
                    result.Add(new VCurve(77.9, 30.7, -28, 6.7));
                    result.Add(new VCurve(78.8, 30.2, 20.7, -18.7));
                    // First straight step in this case. `VLine` takes just a position, with no
                    // third or fourth value. (79, 28.8) is also the largest x any end point
                    // reaches in case 1.
                    result.Add(new VLine(79, 28.8));
                    result.Add(new VCurve(77.8, 28.3, 7.1, 28.6));
                    result.Add(new VCurve(77.4, 27, -7.8, 13.1));
                    result.Add(new VCurve(77, 27.5, -34, 12));
                    result.Add(new VCurve(76.7, 27, 16.5, -37.4));
                    result.Add(new VCurve(76, 27, -11.9, -12));
                    result.Add(new VCurve(75.4, 27.1, 29.3, 13.4));
                    result.Add(new VCurve(74.4, 26.6, 11.3, 10.7));
                    result.Add(new VCurve(73.9, 25.5, -16, 13.8));
                    result.Add(new VCurve(73.6, 24.5, 29.7, -1.2));
                    result.Add(new VCurve(73, 23.9, -14.3, -13.2));
                    result.Add(new VCurve(72.4, 23.2, 14.3, 13.2));
                    result.Add(new VCurve(72.2, 22.8, -13, 1.4));
                    result.Add(new VCurve(72, 22.4, 3.2, -1.5));
                    result.Add(new VCurve(71.8, 22, -1.4, -8.1));
                    result.Add(new VCurve(71.4, 21.9, 4.8, -20.5));
                    result.Add(new VCurve(71, 22.2, -21.6, -20.3));
                    result.Add(new VCurve(70.5, 22.9, 1.2, -1.6));
                    result.Add(new VCurve(70.2, 23.2, 40.1, 11));
                    result.Add(new VCurve(69.8, 23.1, 4.9, -19.6));
                    result.Add(new VCurve(69.5, 23.1, 15.9, -3.5));
                    result.Add(new VCurve(69.2, 23.3, -21.8, -7.7));
                    result.Add(new VCurve(68.9, 23.6, 13.8, 5.4));
                    result.Add(new VCurve(68.3, 23.8, -11.2, 9.8));
                    result.Add(new VCurve(67.8, 23.9, 13.9, -3.3));
                    // The fourth value -139.3 is the largest magnitude in case 1. It shows those
                    // values are not limited to the grid size, unlike the end points.
                    result.Add(new VCurve(67.7, 23.2, -17.2, -139.3));
                    result.Add(new VCurve(66.7, 23, 14.9, -12.8));
                    result.Add(new VCurve(67.2, 22.2, 7.7, -39));
                    result.Add(new VCurve(66.6, 21.3, -3.5, -17.5));
                    // Straight step that moves only in x, from 66.6 to 66.9 at the same y of 21.3.
                    result.Add(new VLine(66.9, 21.3));
                    result.Add(new VCurve(66.4, 20.7, -20.6, -17.6));
                    result.Add(new VCurve(65.2, 20.2, -5.2, -4));
                    result.Add(new VCurve(64.4, 19.8, 25.1, 3.9));
                    result.Add(new VCurve(62.2, 19.2, -24.4, -7.5));
                    result.Add(new VCurve(60, 19.1, 29, -12.4));
                    result.Add(new VCurve(59.7, 19.8, 15.5, -19.5));
                    result.Add(new VCurve(60, 20.7, -19.3, -5.2));
                    result.Add(new VCurve(60.2, 21.5, 27.7, 6.2));
                    result.Add(new VCurve(59.9, 22.4, -13.6, 23.1));
                    result.Add(new VCurve(59.4, 23.2, 17.8, -17.4));
                    result.Add(new VCurve(60.4, 24.2, -25.1, -22.5));
                    result.Add(new VCurve(61, 25.6, 7.4, 38.4));
                    result.Add(new VCurve(60, 26.6, -15.6, 15.6));
                    result.Add(new VCurve(58.9, 27.4, 26, -7));
                    result.Add(new VCurve(58.8, 28.6, -4.9, -23.4));
                    result.Add(new VCurve(59.5, 29.7, 4.9, -13.7));
                    result.Add(new VCurve(59.6, 29.9, 10.3, 27.4));
                    result.Add(new VCurve(59.4, 30.2, -16.9, 14.6));
                    result.Add(new VCurve(59, 30.5, 7.3, 3.8));
                    result.Add(new VCurve(58.6, 30.7, -10.6, 1.8));
                    // Short straight step of 0.2 left and 0.2 down, from (58.6,30.7) to
                    // (58.4,30.9).
                    result.Add(new VLine(58.4, 30.9));
                    result.Add(new VCurve(57.1, 30.5, -7.2, 36.9));
                    result.Add(new VCurve(56.2, 28.8, -1.7, 11.5));
                    result.Add(new VCurve(55.1, 26.8, 24.6, -16.4));
                    result.Add(new VCurve(53.3, 26.9, 28.3, -30.3));
                    result.Add(new VCurve(50.6, 25.2, -27, -17.1));
                    result.Add(new VCurve(46.8, 24.9, -6, -12.5));
                    result.Add(new VCurve(46.8, 24, -43.3, -40));
                    result.Add(new VCurve(45.6, 23.2, 12, -39.8));
                    result.Add(new VCurve(45.8, 22, -13.7, -8.8));
                    result.Add(new VCurve(45.9, 21.2, 35.3, -1.1));
                    result.Add(new VCurve(46.7, 19.7, -0.2, 12.9));
                    result.Add(new VCurve(47.1, 19.1, -37.2, -1.2));
                    result.Add(new VCurve(47.8, 18.2, 8.1, -3.6));
                    result.Add(new VCurve(47.8, 17.8, 54.1, -49.7));
                    result.Add(new VCurve(51, 17.1, 15.1, -22.3));
                    result.Add(new VCurve(51.8, 16, -16.2, -6.5));
                    result.Add(new VCurve(52.5, 14.9, 18.2, 3.9));
                    result.Add(new VCurve(53.4, 14.6, 20.3, 15.2));
                    result.Add(new VCurve(54.3, 14.9, -18.7, 8.4));
                    result.Add(new VCurve(55.3, 15.2, 19.2, -10.6));
                    result.Add(new VCurve(56.3, 14.5, 7, -46.9));
                    result.Add(new VCurve(55.8, 13.2, 0.1, -26.3));
                    result.Add(new VCurve(56, 12.1, -43.6, -69.5));
                    result.Add(new VCurve(55.5, 11.5, 21, -7.6));
                    result.Add(new VCurve(53.7, 11.8, -9.7, -22.3));
                    result.Add(new VCurve(53.8, 12.4, -26.5, -105.9));
                    result.Add(new VCurve(53.2, 13.1, -50.5, -10));
                    result.Add(new VCurve(52.1, 14.2, 9, 7.1));
                    result.Add(new VCurve(51.1, 13.9, -15.1, 48.4));
                    result.Add(new VCurve(50.7, 13, -41.1, 3.8));
                    result.Add(new VCurve(50.1, 12.1, 27.6, -21.3));
                    result.Add(new VCurve(49.1, 13.1, -23.4, -24.9));
                    result.Add(new VCurve(48.4, 12.1, -24.9, -38.4));
                    result.Add(new VCurve(46.8, 11.6, 11.2, -8.8));
                    result.Add(new VCurve(46.3, 9.8, -28.3, -76.8));
                    // (45,9.5) is the smallest y of any end point in case 1, making it the
                    // outline's topmost position.
                    result.Add(new VCurve(45, 9.5, -13.3, -10.6));
                    result.Add(new VCurve(43.7, 9.8, 15.4, -18.5));
                    result.Add(new VCurve(43.3, 10.5, 16.5, -11.7));
                    result.Add(new VCurve(43.7, 11, -12.4, -29.8));
                    result.Add(new VCurve(44.3, 11.4, 4.8, -4.6));
                    result.Add(new VCurve(45.1, 11.7, -5.8, -2));
                    result.Add(new VCurve(45.6, 11.8, 25.4, 3.1));
                    result.Add(new VCurve(46.2, 12.8, 46.9, 44.6));
                    result.Add(new VCurve(45.6, 13, -25.7, 1.8));
                    result.Add(new VCurve(44.9, 13.3, 6.4, -0.3));
                    result.Add(new VCurve(44.5, 13.5, 23.1, -15.4));
                    result.Add(new VCurve(44.5, 14.5, -21.4, -21.4));
                    result.Add(new VCurve(44.3, 15.4, 17, 31));
                    result.Add(new VCurve(43.8, 14.2, -15.8, 11));
                    result.Add(new VCurve(43.3, 13.2, 22.9, -6.7));
                    result.Add(new VCurve(41.7, 13.5, -68.3, 40.4));
                    // Straight step that holds y at 13.5 and moves x from 41.7 to 41.
                    result.Add(new VLine(41, 13.5));
                    result.Add(new VCurve(40, 13.6, -25.4, -3.1));
                    result.Add(new VCurve(38.6, 13.7, 8.9, 6.9));
                    result.Add(new VCurve(37.8, 13.2, -0.2, 22.1));
                    result.Add(new VCurve(37.8, 11.8, -10, 20));
                    result.Add(new VCurve(38, 11.7, 10, 70));
                    result.Add(new VCurve(37.3, 11.1, -15.7, 2.4));
                    result.Add(new VCurve(36.7, 10.5, 22.7, -3.2));
                    // End points jump about 6.7 units here, from (36.7,10.5) to (30.5,13.2). Most
                    // steps in this case are around a unit or less.
                    result.Add(new VCurve(30.5, 13.2, -3, -4.5));
                    result.Add(new VCurve(31.3, 13.2, -1, -12.4));
                    result.Add(new VCurve(32.2, 12.7, -13.1, -3.1));
                    result.Add(new VCurve(32.8, 12.4, 30.4, 0.8));
                    result.Add(new VCurve(35.5, 11.9, 34.2, 19.3));
                    // Straight step from (35.5,11.9) to (35.9,11.6), between two clusters of short
                    // curves.
                    result.Add(new VLine(35.9, 11.6));
                    result.Add(new VCurve(37.2, 13.2, 16.3, 2.9));
                    result.Add(new VCurve(35.2, 13.2, -26.2, -12.5));
                    result.Add(new VCurve(33.8, 13.9, 31.5, -17.2));
                    result.Add(new VCurve(34.1, 15.1, 21.9, 18.9));
                    result.Add(new VCurve(33.4, 14.5, -17.3, 2.4));
                    result.Add(new VCurve(32.4, 13.7, 6.1, -5.7));
                    result.Add(new VCurve(31.4, 13.4, 0, -10));
                    result.Add(new VCurve(30, 13.5, 22.6, -3.3));
                    // Largest jump between consecutive end points in case 1: from (30,13.5) to
                    // (14.7,27.9). That is dx 15.3 and dy 14.4, so sqrt(234 + 207) = 21 units.
                    // This point also holds the smallest x of the outline.
                    result.Add(new VCurve(14.7, 27.9, -0.2, -13));
                    result.Add(new VCurve(15.5, 28.5, 17.3, -13.5));
                    result.Add(new VCurve(15.8, 29, -22.6, 29.2));
                    result.Add(new VCurve(16, 29.8, 21.1, -7.1));
                    result.Add(new VCurve(16.7, 29.6, -44.2, -27.6));
                    result.Add(new VCurve(16.9, 30.8, -1.6, 39.7));
                    result.Add(new VCurve(19.8, 32.6, -49.4, 2.7));
                    result.Add(new VCurve(21.2, 33.9, 35.7, 4.8));
                    result.Add(new VCurve(20.5, 35.1, -10.4, 38.7));
                    result.Add(new VCurve(19.9, 34.5, -33.3, -5.6));
                    result.Add(new VCurve(19.3, 34.2, 53.1, -32));
                    result.Add(new VCurve(19.4, 35.4, -23.4, -16.9));
                    result.Add(new VCurve(20.1, 36.3, 27.1, -36.8));
                    result.Add(new VCurve(19.4, 37.3, -30.8, -32.3));
                    result.Add(new VCurve(19.3, 39.6, -4.7, -3.8));
                    result.Add(new VCurve(19.2, 41.1, 32.8, 3.5));
                    // Nearly vertical straight step of 0.1 right and 0.1 down, from (19.2,41.1) to
                    // (19.3,41.2).
                    result.Add(new VLine(19.3, 41.2));
                    result.Add(new VCurve(19.7, 43.5, -17.4, -13.9));
                    result.Add(new VCurve(21.1, 44.7, 23.8, -37.7));
                    result.Add(new VCurve(22.4, 47.5, -55.8, -27.5));
                    result.Add(new VCurve(22.9, 48.1, 32.8, -6.9));
                    result.Add(new VCurve(23.7, 48.6, -24.5, -0.7));
                    result.Add(new VCurve(24.7, 49.3, 8.5, 2.3));
                    result.Add(new VCurve(25.3, 49.9, 1, 8.6));
                    result.Add(new VCurve(26, 51.4, -24.8, 6.6));
                    result.Add(new VCurve(26.9, 52.9, 16.2, -13.9));
                    result.Add(new VCurve(27.5, 54.2, -29.4, -19.8));
                    result.Add(new VCurve(28.2, 55.7, 19.3, 18.4));
                    // Two curves end a tenth of a unit apart, at (28,55.8) and (27.9,55.9). Their
                    // third and fourth values are exact negatives of each other: (-15.5,-13.8)
                    // then (15.5,13.8).
                    result.Add(new VCurve(28, 55.8, -15.5, -13.8));
                    result.Add(new VCurve(27.9, 55.9, 15.5, 13.8));
                    result.Add(new VCurve(28.9, 56.8, -16.9, -15.2));
                    result.Add(new VCurve(29.9, 57.6, 19.6, 13.2));
                    result.Add(new VCurve(30, 58.3, -19.2, 3.8));
                    result.Add(new VCurve(30.2, 59, 11.5, -7.7));
                    result.Add(new VCurve(30.7, 59.1, -14.7, -41.2));
                    result.Add(new VCurve(29.2, 55.1, -23, -13.7));
                    result.Add(new VCurve(28.1, 53.2, 36.7, 0.9));
                    result.Add(new VCurve(27.7, 52.2, -15.2, 7));
                    result.Add(new VCurve(27.4, 51.2, 20.9, -4.8));
                    result.Add(new VCurve(27.8, 51.3, -18.6, 7.8));
                    result.Add(new VCurve(28.4, 51.6, -3.6, 1.5));
                    result.Add(new VCurve(28.8, 51.8, 7.8, 4.2));
                    result.Add(new VCurve(29, 52, 42.3, 38.5));
                    result.Add(new VCurve(29.1, 53.2, -12.4, -21.4));
                    result.Add(new VCurve(29.9, 54.4, 2.3, -6.9));
                    result.Add(new VCurve(31, 55.6, -8.3, -0.5));
                    result.Add(new VCurve(31.8, 56.4, 34, -0.6));
                    result.Add(new VCurve(32.7, 57.7, -15.1, 5.7));
                    result.Add(new VCurve(32.7, 58.6, 50, 59.3));
                    result.Add(new VCurve(34, 59.2, -14, 18));
                    result.Add(new VCurve(35.1, 60.5, 6.2, 7.3));
                    result.Add(new VCurve(35.6, 62.2, -16.5, 8.9));
                    result.Add(new VCurve(35.9, 63.8, 24.4, -3));
                    result.Add(new VCurve(36.5, 64.7, -6.2, -12.8));
                    result.Add(new VCurve(37.3, 65.3, 8, -7.9));
                    // Straight step from (37.3,65.3) to (38.3,65.8) in the lower-left part of the
                    // outline.
                    result.Add(new VLine(38.3, 65.8));
                    result.Add(new VCurve(39.2, 66.3, -50, 0));
                    result.Add(new VCurve(40.4, 67, -24.9, 3.4));
                    result.Add(new VCurve(41.8, 67.7, 15.3, -4.6));
                    result.Add(new VCurve(42.8, 68, 14.7, -8.8));
                    result.Add(new VCurve(43.8, 67.8, -9.8, -6.9));
                    result.Add(new VCurve(44.7, 67.6, 13.5, 2.1));
                    result.Add(new VCurve(46.5, 68.6, -12, 26.5));
                    result.Add(new VCurve(47.9, 69.9, 23.8, -7.1));
                    result.Add(new VCurve(51.5, 70.6, 19.6, -20.6));
                    result.Add(new VCurve(51.5, 71.1, -38.5, -27.4));
                    result.Add(new VCurve(52.1, 72.1, -10.3, -4.4));
                    result.Add(new VCurve(52.6, 73.1, 11.8, -0.4));
                    result.Add(new VCurve(53, 73.6, 14.4, -0.5));
                    result.Add(new VCurve(54.2, 74.6, -17.2, -6));
                    result.Add(new VCurve(55.3, 75.6, 17.2, 6));
                    result.Add(new VCurve(55.8, 75, 10, -20));
                    result.Add(new VCurve(56.2, 76.3, -19, -25.8));
                    // (57.4,77) is the largest y of any end point in case 1, its lowest position
                    // on the grid.
                    result.Add(new VCurve(57.4, 77, 20.8, -27.4));
                    result.Add(new VCurve(58.3, 74.9, -26.1, -33.3));
                    result.Add(new VCurve(55.1, 73.7, -4.2, 47.4));
                    result.Add(new VCurve(55, 73.3, -34.9, -6.8));
                    result.Add(new VCurve(54.7, 72.8, 4.7, 3.7));
                    result.Add(new VCurve(54.6, 72.2, -1.9, 3.5));
                    result.Add(new VCurve(54.6, 71.7, 10, 13.3));
                    result.Add(new VCurve(54.9, 71.5, -8.8, 35.3));
                    result.Add(new VCurve(55.5, 71.3, 30.2, -28.1));
                    result.Add(new VCurve(55.4, 70.5, -23.9, -12.2));
                    result.Add(new VCurve(55.1, 69.7, 19.7, 1.6));
                    result.Add(new VCurve(54.4, 68.4, -17.2, -13.1));
                    result.Add(new VCurve(53.6, 67.4, 31.3, 1.6));
                    result.Add(new VCurve(52.6, 67.9, -2.5, 32.5));
                    result.Add(new VCurve(51.6, 67.3, 4.9, 24.6));
                    result.Add(new VCurve(51.5, 67.7, -33.1, 4.6));
                    result.Add(new VCurve(51.4, 68.1, 20.8, -6.7));
                    result.Add(new VCurve(50.4, 68, 36.3, 5.8));
                    result.Add(new VCurve(50.6, 66.9, -32.4, -3.2));
                    result.Add(new VCurve(50.8, 65.4, 13.9, 3.3));
                    result.Add(new VCurve(51.1, 64.6, -19.3, 5.7));
                    result.Add(new VCurve(51.6, 63.7, 6.2, -2));
                    result.Add(new VCurve(51.9, 62.9, 4.1, -6.7));
                    result.Add(new VCurve(51.6, 62.3, -2.5, -33));
                    result.Add(new VCurve(50.5, 62.1, -16.4, -15.2));
                    result.Add(new VCurve(48.8, 63.4, -2.2, -32.9));
                    result.Add(new VCurve(48.6, 64.1, -21.1, -1.3));
                    result.Add(new VCurve(48.2, 64.8, 11.2, 9.2));
                    result.Add(new VCurve(47.7, 65.3, -7.7, 11.5));
                    result.Add(new VCurve(46.1, 65.4, -20, 10));
                    result.Add(new VCurve(44.5, 65.1, 18.7, 10.1));
                    result.Add(new VCurve(43.1, 63.2, -11.1, 14.6));
                    result.Add(new VCurve(42.4, 60.8, 9.4, 10.4));
                    result.Add(new VCurve(42.6, 59.1, -12.6, 3.5));
                    result.Add(new VCurve(42.8, 57.5, 16.2, -2.1));
                    result.Add(new VCurve(42.4, 55.9, -17.4, -9.4));
                    result.Add(new VCurve(43, 55.2, -23.1, -6.1));
                    result.Add(new VCurve(43.7, 54.6, 16, 5.7));
                    result.Add(new VCurve(44, 54.5, -3.3, 6.7));
                    result.Add(new VCurve(44.3, 54.5, 5.6, 11.1));
                    result.Add(new VCurve(44.5, 54.4, -10.3, -27.4));
                    result.Add(new VCurve(44.7, 54, -10, -13.3));
                    result.Add(new VCurve(44.5, 53.8, -22, -4));
                    result.Add(new VCurve(44.2, 53.6, 34, -12));
                    result.Add(new VCurve(46.1, 53.5, -26.1, -11.8));
                    result.Add(new VCurve(47.9, 53.6, 27.1, 20.6));
                    result.Add(new VCurve(49.3, 53.5, 13.1, -55.7));
                    result.Add(new VCurve(49.1, 52.8, -40.2, -2.6));
                    result.Add(new VCurve(49.1, 52, 13.6, 16.2));
                    result.Add(new VCurve(51, 52.5, -7.9, -80));
                    result.Add(new VCurve(52, 52.9, -26.8, -11.9));
                    result.Add(new VCurve(53.1, 53.2, 19.1, 8.3));
                    result.Add(new VCurve(53.6, 53.5, -9.6, 3.2));
                    result.Add(new VCurve(53.9, 53.8, 24.8, -2.5));
                    result.Add(new VCurve(54.3, 53.8, -22.3, -22.8));
                    result.Add(new VCurve(54.8, 53.4, -15.5, -8.7));
                    result.Add(new VCurve(55.6, 54.9, 13.3, 10));
                    result.Add(new VCurve(56.8, 57.8, 35.7, -12));
                    result.Add(new VCurve(57.6, 57.9, 16.4, -15.2));
                    result.Add(new VCurve(57.8, 57.3, -25.1, -30.3));
                    result.Add(new VCurve(57.8, 56.4, 10.7, -3.6));
                    result.Add(new VCurve(57.7, 55.6, -6.2, -1.3));
                    // Three straight steps in a row hold x near 57.7 while y falls from 55.6 to
                    // 53.4, giving a short near-vertical edge.
                    result.Add(new VLine(57.7, 55.1));
                    result.Add(new VLine(57.7, 53.9));
                    result.Add(new VLine(57.6, 53.4));
                    result.Add(new VCurve(56.4, 52.6, 14.5, 25.6));
                    result.Add(new VCurve(56.5, 51.4, -3.2, 22.7));
                    result.Add(new VCurve(57.5, 50.2, -5.8, 8.8));
                    result.Add(new VCurve(58, 50, -34.9, 5.9));
                    result.Add(new VCurve(59, 49.5, -5.8, -2.4));
                    result.Add(new VCurve(59.8, 49, 12.8, -8.2));
                    result.Add(new VCurve(60.8, 46.7, 17.6, -31));
                    result.Add(new VCurve(61.5, 46.2, -11.9, -31.2));
                    result.Add(new VCurve(61.2, 46, -35.3, 8.8));
                    result.Add(new VCurve(60.7, 45.6, 5.4, -3.1));
                    result.Add(new VCurve(60.4, 45.5, 31.4, -8.2));
                    result.Add(new VCurve(60.5, 44.5, -12.3, -51.5));
                    result.Add(new VCurve(61, 43.7, -10.2, -18.3));
                    result.Add(new VCurve(61.5, 43.1, 13.2, 22.4));
                    result.Add(new VCurve(62.9, 43.2, -2.1, -52.6));
                    result.Add(new VCurve(63, 42.2, 2.5, -40.5));
                    result.Add(new VCurve(64.3, 41.5, -16.8, 17.2));
                    result.Add(new VCurve(65.5, 40.9, 24, -19.1));
                    result.Add(new VCurve(66, 40.8, 26.5, -44.1));
                    result.Add(new VCurve(66.1, 40, -16.2, -5.5));
                    result.Add(new VCurve(66.3, 39.2, 12.7, 15.7));
                    result.Add(new VCurve(67.3, 38.6, -15.7, 12.7));
                    result.Add(new VCurve(68.1, 38.3, 34, -1.5));
                    // Straight step to (69.2,37.6). The next curve ends at the same x only 0.3
                    // higher.
                    result.Add(new VLine(69.2, 37.6));
                    result.Add(new VCurve(69.2, 37.3, 50, -75));
                    result.Add(new VCurve(71.2, 36.6, -0.5, -24));
                    result.Add(new VCurve(70.8, 35.3, -13.3, -61));
                    result.Add(new VCurve(70.6, 34.7, -1.6, -46.9));
                    result.Add(new VCurve(69.7, 34.3, -7.2, -7.6));
                    result.Add(new VCurve(70.4, 34.3, -23.6, 7.5));
                    result.Add(new VCurve(71.1, 34.2, 28.7, -16));
                    result.Add(new VCurve(70.6, 33.1, -32, -101.6));
                    // Closes the loop back to the `VMove` point (67.8,33.9) of this case.
                    result.Add(new VCurve(67.8, 33.9, -16.3, -21));
                    // Terminates case 1's list, as in the other cases.
                    result.Add(new VClose());
                    break;
                // Smaller outline confined to x 57.1 to 80.1 and y 72.2 to 91, the lower-right
                // part of the grid. It has one straight step among its curves.
                case 2:
                    // Start point (57.2,91) lies about 41.6 from the centre (50,50): dx 7.2 and dy
                    // 41 give sqrt(52 + 1681), about 41.6.
                    result.Add(new VMove(57.2, 91));
                    // First end point (80.1,78.7) is also about 41.6 from the centre: dx 30.1 and
                    // dy 28.7 give sqrt(906 + 824), about 41.6. The first step therefore spans
                    // about 26 units along that radius.
                    result.Add(new VCurve(80.1, 78.7, -0.2, -16.5));
                    result.Add(new VCurve(79.3, 78.4, -21.1, -13.6));
                    result.Add(new VCurve(78.5, 78.2, 23.6, 8.6));
                    result.Add(new VCurve(76.9, 77.7, 26.3, -3.8));
                    result.Add(new VCurve(76.7, 76.8, 0.5, -17.4));
                    result.Add(new VCurve(76.2, 76.2, 6.6, -11.4));
                    result.Add(new VCurve(75.4, 75.7, -13.6, -0.7));
                    result.Add(new VCurve(74.7, 75.3, 22.4, 0.6));
                    result.Add(new VCurve(74.2, 74.9, -19.4, -2.4));
                    result.Add(new VCurve(73.8, 74.5, 21.9, -0.6));
                    result.Add(new VCurve(73.3, 74.2, -21.6, -2.9));
                    result.Add(new VCurve(72.7, 74.1, 19.2, -19));
                    result.Add(new VCurve(72.1, 74.2, -19.3, 6.9));
                    // The only straight step in case 2. It moves 0.2 left at constant y 74.2.
                    result.Add(new VLine(71.9, 74.2));
                    result.Add(new VCurve(71.5, 74.4, 2.1, -5.5));
                    result.Add(new VCurve(71.2, 74.6, -3.5, 1.9));
                    result.Add(new VCurve(70.9, 74.8, 16, -12));
                    result.Add(new VCurve(70.9, 74.9, 10, -40));
                    result.Add(new VCurve(68.6, 73.5, 13.5, -8.4));
                    result.Add(new VCurve(67.8, 73.1, -10, 10.9));
                    result.Add(new VCurve(67.2, 72.7, 9.3, -3.3));
                    result.Add(new VCurve(66.5, 72.6, -2.3, -17.8));
                    result.Add(new VCurve(65.8, 73, -11.2, -14.9));
                    result.Add(new VCurve(65.4, 74, -9.8, -17.2));
                    result.Add(new VCurve(65.2, 74.9, 26.3, 4));
                    result.Add(new VCurve(65.2, 73.7, -21.4, 40));
                    result.Add(new VCurve(65.4, 72.5, 20.8, -30.2));
                    // (64.7,72.2) holds the smallest y of case 2, the top of this outline.
                    result.Add(new VCurve(64.7, 72.2, -5.2, -37.9));
                    result.Add(new VCurve(63.9, 72.5, 8.9, -9.6));
                    result.Add(new VCurve(63.2, 73.1, -12.2, -1.8));
                    result.Add(new VCurve(62.6, 73.5, 30.1, 3.2));
                    result.Add(new VCurve(62, 73.9, -28, -2.4));
                    result.Add(new VCurve(61.5, 74.3, 19.3, -8.2));
                    result.Add(new VCurve(61.1, 75.1, -13.3, -6.7));
                    result.Add(new VCurve(60.7, 75.8, 20.5, 4.8));
                    result.Add(new VCurve(60, 75.4, -21.9, -18.9));
                    result.Add(new VCurve(59.4, 75.1, 36.3, 23.7));
                    result.Add(new VCurve(59.6, 77.3, -21.2, 2.4));
                    result.Add(new VCurve(60, 79.8, 15.4, -3.3));
                    result.Add(new VCurve(59.2, 82.9, 7.4, 28.9));
                    result.Add(new VCurve(57.3, 85.5, 23, -14.5));
                    result.Add(new VCurve(58.1, 87.2, 13.9, -44.9));
                    result.Add(new VCurve(57.6, 88.6, -20.4, 11.6));
                    // (57.1,90) is the smallest x of case 2, one curve before the return to the
                    // start.
                    result.Add(new VCurve(57.1, 90, 17.7, -15.2));
                    // Ends at the `VMove` point (57.2,91), so the outline's last segment meets its
                    // first.
                    result.Add(new VCurve(57.2, 91, -13.1, -4.6));
                    // Terminates case 2's list like the other two cases.
                    result.Add(new VClose());
                    break;
            }

            // Returns the filled list for indexes 0 to 2. For any other index it returns the empty
            // list created at the start.
            return result;
        }

        /// <summary>
        /// Fixed at 3, the number of switch cases in `Vectors` that yield elements. Indexes 0
        /// through `Count` - 1 each give a non-empty list. Adding or removing a case without
        /// updating this value makes the two disagree.
        /// </summary>
        public override int Count
        {
            get
            {
                return 3;
            }
        }
    }
}
