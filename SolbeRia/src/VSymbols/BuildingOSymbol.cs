/*
 * Supplies the vector outlines for one map icon as twenty separate closed paths, all built from
 * fixed coordinates inside a frame running from 0 to 100 along y and from 10.7 to 89.3 along x. A
 * caller asks Vectors for one part at a time by index, and the switch picks that part's
 * coordinates and appends move, line, curve and close elements to a fresh list, which is returned.
 * Parts 0 to 17 are small rounded rectangles laid out on a grid. Part 18 is a larger rectangle
 * with a rounded notch cut into one long edge, and part 19 is a rounded outer frame. Count reports
 * how many indexes have geometry, and no state is kept between calls.
 */
namespace SolbeRia.Art.VSymbols
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Every shape is hard-coded in Vectors, so changing the icon means editing coordinates there
    /// while keeping Count in step with the case labels.
    /// </summary>
    public class BuildingOSymbol : AVSymbol
    {
        /// <summary>
        /// Constant for every instance: the icon is filed under the map icon category.
        /// </summary>
        public override SymbolCategories Category { get { return SymbolCategories.MapIcons; } }

        /// <summary>
        /// Constant Symbols entry that the geometry below belongs to.
        /// </summary>
        public override Symbols Name { get { return Symbols.BuildingO; } }

        /// <summary>
        /// Builds the path for a single part. Each call allocates a new list, so a caller can keep
        /// or change the result without affecting later calls. An Index outside 0 to 19, including
        /// a negative one, matches no case and yields an empty list rather than an exception.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Elements are appended in drawing order. Every non-empty result starts with exactly
            // one VMove and ends with exactly one VClose.
            var Results = new List<IVElement>();
            // Parts are not numbered row by row. Part 0 is the left column at y 71.4 to 78.6,
            // parts 1 and 2 sit one row closer to y 0 in the first two columns, and part 4 returns
            // to the y 71.4 row in the right column.
            switch (Index)
            {
                // Window-sized rounded rectangle spanning x 25 to 32.1 and y 71.4 to 78.6. The
                // trace starts on the x 32.1 edge at (32.1, 73.2) and goes round all four sides
                // back to that point. Each straight run stops about 1.7 to 1.8 units short of a
                // corner (76.8 against 78.6, 30.4 against 32.1) to leave room for the rounding.
                case 0:
                    Results.Add(new VMove(32.1, 73.2));
                    Results.Add(new VLine(32.1, 76.8));
                    // Each corner is two VCurve calls, the first passing -1 and the second 1 as
                    // third argument and both passing 20.7. Here the pair leads from the end of
                    // one straight run (32.1, 76.8) through (31.6, 78) to the start of the next
                    // (30.4, 78.6). Every rounded corner in this method follows the same pattern.
                    Results.Add(new VCurve(31.6, 78, -1, 20.7));
                    Results.Add(new VCurve(30.4, 78.6, 1, 20.7));
                    Results.Add(new VLine(26.8, 78.6));
                    Results.Add(new VCurve(25.5, 78, -1, 20.7));
                    Results.Add(new VCurve(25, 76.8, 1, 20.7));
                    Results.Add(new VLine(25, 73.2));
                    Results.Add(new VCurve(25.5, 72, -1, 20.7));
                    Results.Add(new VCurve(26.8, 71.4, 1, 20.7));
                    Results.Add(new VLine(30.4, 71.4));
                    Results.Add(new VCurve(31.6, 72, -1, 20.7));
                    Results.Add(new VCurve(32.1, 73.2, 1, 20.7));
                    // The last curve already lands on the VMove point (32.1, 73.2), so the outline
                    // is closed exactly where it began.
                    Results.Add(new VClose());
                    break;
                // Same shape as part 0 moved one row along y. Every y is 14.3 lower (73.2 becomes
                // 58.9, 78.6 becomes 64.3), and the x values are unchanged.
                case 1:
                    Results.Add(new VMove(32.1, 58.9));
                    Results.Add(new VLine(32.1, 62.5));
                    Results.Add(new VCurve(31.6, 63.8, -1, 20.7));
                    Results.Add(new VCurve(30.4, 64.3, 1, 20.7));
                    Results.Add(new VLine(26.8, 64.3));
                    Results.Add(new VCurve(25.5, 63.8, -1, 20.7));
                    Results.Add(new VCurve(25, 62.5, 1, 20.7));
                    Results.Add(new VLine(25, 58.9));
                    Results.Add(new VCurve(25.5, 57.7, -1, 20.7));
                    Results.Add(new VCurve(26.8, 57.1, 1, 20.7));
                    Results.Add(new VLine(30.4, 57.1));
                    Results.Add(new VCurve(31.6, 57.7, -1, 20.7));
                    Results.Add(new VCurve(32.1, 58.9, 1, 20.7));
                    Results.Add(new VClose());
                    break;
                // Part 1's shape shifted 14.3 along x (25 becomes 39.3, 32.1 becomes 46.4),
                // putting it in the second column of the same row, y 57.1 to 64.3.
                case 2:
                    Results.Add(new VMove(46.4, 58.9));
                    Results.Add(new VLine(46.4, 62.5));
                    Results.Add(new VCurve(45.9, 63.8, -1, 20.7));
                    Results.Add(new VCurve(44.6, 64.3, 1, 20.7));
                    Results.Add(new VLine(41.1, 64.3));
                    Results.Add(new VCurve(39.8, 63.8, -1, 20.7));
                    Results.Add(new VCurve(39.3, 62.5, 1, 20.7));
                    Results.Add(new VLine(39.3, 58.9));
                    Results.Add(new VCurve(39.8, 57.7, -1, 20.7));
                    Results.Add(new VCurve(41.1, 57.1, 1, 20.7));
                    Results.Add(new VLine(44.6, 57.1));
                    Results.Add(new VCurve(45.9, 57.7, -1, 20.7));
                    Results.Add(new VCurve(46.4, 58.9, 1, 20.7));
                    Results.Add(new VClose());
                    break;
                // First column again, one row further from part 1, spanning y 42.9 to 50.
                case 3:
                    Results.Add(new VMove(32.1, 44.6));
                    Results.Add(new VLine(32.1, 48.2));
                    Results.Add(new VCurve(31.6, 49.5, -1, 20.7));
                    Results.Add(new VCurve(30.4, 50, 1, 20.7));
                    Results.Add(new VLine(26.8, 50));
                    Results.Add(new VCurve(25.5, 49.5, -1, 20.7));
                    Results.Add(new VCurve(25, 48.2, 1, 20.7));
                    Results.Add(new VLine(25, 44.6));
                    Results.Add(new VCurve(25.5, 43.4, -1, 20.7));
                    Results.Add(new VCurve(26.8, 42.9, 1, 20.7));
                    Results.Add(new VLine(30.4, 42.9));
                    Results.Add(new VCurve(31.6, 43.4, -1, 20.7));
                    Results.Add(new VCurve(32.1, 44.6, 1, 20.7));
                    Results.Add(new VClose());
                    break;
                // Right column, x 67.9 to 75, on the y 71.4 to 78.6 row. Only parts 0 and 4 use
                // that row, because the two middle columns there, x 39.3 to 60.7, are where part
                // 18 is notched.
                case 4:
                    Results.Add(new VMove(75, 73.2));
                    Results.Add(new VLine(75, 76.8));
                    Results.Add(new VCurve(74.5, 78, -1, 20.7));
                    Results.Add(new VCurve(73.2, 78.6, 1, 20.7));
                    Results.Add(new VLine(69.6, 78.6));
                    Results.Add(new VCurve(68.4, 78, -1, 20.7));
                    Results.Add(new VCurve(67.9, 76.8, 1, 20.7));
                    Results.Add(new VLine(67.9, 73.2));
                    Results.Add(new VCurve(68.4, 72, -1, 20.7));
                    Results.Add(new VCurve(69.6, 71.4, 1, 20.7));
                    Results.Add(new VLine(73.2, 71.4));
                    Results.Add(new VCurve(74.5, 72, -1, 20.7));
                    Results.Add(new VCurve(75, 73.2, 1, 20.7));
                    Results.Add(new VClose());
                    break;
                // Third column, x 53.6 to 60.7, row y 57.1 to 64.3. Columns step by 14.3 (25,
                // 39.3, 53.6, 67.9), rows step by about 14.3 (14.3, 28.6, 42.9, 57.1, 71.4), and
                // each window is 7.1 wide and 7.2 tall.
                case 5:
                    Results.Add(new VMove(60.7, 58.9));
                    Results.Add(new VLine(60.7, 62.5));
                    Results.Add(new VCurve(60.2, 63.8, -1, 20.7));
                    Results.Add(new VCurve(58.9, 64.3, 1, 20.7));
                    Results.Add(new VLine(55.4, 64.3));
                    Results.Add(new VCurve(54.1, 63.8, -1, 20.7));
                    Results.Add(new VCurve(53.6, 62.5, 1, 20.7));
                    Results.Add(new VLine(53.6, 58.9));
                    Results.Add(new VCurve(54.1, 57.7, -1, 20.7));
                    Results.Add(new VCurve(55.4, 57.1, 1, 20.7));
                    Results.Add(new VLine(58.9, 57.1));
                    Results.Add(new VCurve(60.2, 57.7, -1, 20.7));
                    Results.Add(new VCurve(60.7, 58.9, 1, 20.7));
                    Results.Add(new VClose());
                    break;
                // Second column, row y 42.9 to 50.
                case 6:
                    Results.Add(new VMove(46.4, 44.6));
                    Results.Add(new VLine(46.4, 48.2));
                    Results.Add(new VCurve(45.9, 49.5, -1, 20.7));
                    Results.Add(new VCurve(44.6, 50, 1, 20.7));
                    Results.Add(new VLine(41.1, 50));
                    Results.Add(new VCurve(39.8, 49.5, -1, 20.7));
                    Results.Add(new VCurve(39.3, 48.2, 1, 20.7));
                    Results.Add(new VLine(39.3, 44.6));
                    Results.Add(new VCurve(39.8, 43.4, -1, 20.7));
                    Results.Add(new VCurve(41.1, 42.9, 1, 20.7));
                    Results.Add(new VLine(44.6, 42.9));
                    Results.Add(new VCurve(45.9, 43.4, -1, 20.7));
                    Results.Add(new VCurve(46.4, 44.6, 1, 20.7));
                    Results.Add(new VClose());
                    break;
                // First column, row y 28.6 to 35.7.
                case 7:
                    Results.Add(new VMove(32.1, 30.4));
                    Results.Add(new VLine(32.1, 33.9));
                    Results.Add(new VCurve(31.6, 35.2, -1, 20.7));
                    Results.Add(new VCurve(30.4, 35.7, 1, 20.7));
                    Results.Add(new VLine(26.8, 35.7));
                    Results.Add(new VCurve(25.5, 35.2, -1, 20.7));
                    Results.Add(new VCurve(25, 33.9, 1, 20.7));
                    Results.Add(new VLine(25, 30.4));
                    Results.Add(new VCurve(25.5, 29.1, -1, 20.7));
                    Results.Add(new VCurve(26.8, 28.6, 1, 20.7));
                    Results.Add(new VLine(30.4, 28.6));
                    Results.Add(new VCurve(31.6, 29.1, -1, 20.7));
                    Results.Add(new VCurve(32.1, 30.4, 1, 20.7));
                    Results.Add(new VClose());
                    break;
                // Right column, row y 57.1 to 64.3.
                case 8:
                    Results.Add(new VMove(75, 58.9));
                    Results.Add(new VLine(75, 62.5));
                    Results.Add(new VCurve(74.5, 63.8, -1, 20.7));
                    Results.Add(new VCurve(73.2, 64.3, 1, 20.7));
                    Results.Add(new VLine(69.6, 64.3));
                    Results.Add(new VCurve(68.4, 63.8, -1, 20.7));
                    Results.Add(new VCurve(67.9, 62.5, 1, 20.7));
                    Results.Add(new VLine(67.9, 58.9));
                    Results.Add(new VCurve(68.4, 57.7, -1, 20.7));
                    Results.Add(new VCurve(69.6, 57.1, 1, 20.7));
                    Results.Add(new VLine(73.2, 57.1));
                    Results.Add(new VCurve(74.5, 57.7, -1, 20.7));
                    Results.Add(new VCurve(75, 58.9, 1, 20.7));
                    Results.Add(new VClose());
                    break;
                // Third column, row y 42.9 to 50.
                case 9:
                    Results.Add(new VMove(60.7, 44.6));
                    Results.Add(new VLine(60.7, 48.2));
                    Results.Add(new VCurve(60.2, 49.5, -1, 20.7));
                    Results.Add(new VCurve(58.9, 50, 1, 20.7));
                    Results.Add(new VLine(55.4, 50));
                    Results.Add(new VCurve(54.1, 49.5, -1, 20.7));
                    Results.Add(new VCurve(53.6, 48.2, 1, 20.7));
                    Results.Add(new VLine(53.6, 44.6));
                    Results.Add(new VCurve(54.1, 43.4, -1, 20.7));
                    Results.Add(new VCurve(55.4, 42.9, 1, 20.7));
                    Results.Add(new VLine(58.9, 42.9));
                    Results.Add(new VCurve(60.2, 43.4, -1, 20.7));
                    Results.Add(new VCurve(60.7, 44.6, 1, 20.7));
                    Results.Add(new VClose());
                    break;
                // Second column, row y 28.6 to 35.7.
                case 10:
                    Results.Add(new VMove(46.4, 30.4));
                    Results.Add(new VLine(46.4, 33.9));
                    Results.Add(new VCurve(45.9, 35.2, -1, 20.7));
                    Results.Add(new VCurve(44.6, 35.7, 1, 20.7));
                    Results.Add(new VLine(41.1, 35.7));
                    Results.Add(new VCurve(39.8, 35.2, -1, 20.7));
                    Results.Add(new VCurve(39.3, 33.9, 1, 20.7));
                    Results.Add(new VLine(39.3, 30.4));
                    Results.Add(new VCurve(39.8, 29.1, -1, 20.7));
                    Results.Add(new VCurve(41.1, 28.6, 1, 20.7));
                    Results.Add(new VLine(44.6, 28.6));
                    Results.Add(new VCurve(45.9, 29.1, -1, 20.7));
                    Results.Add(new VCurve(46.4, 30.4, 1, 20.7));
                    Results.Add(new VClose());
                    break;
                // First column, row y 14.3 to 21.4, the row nearest y 0. With this part, the first
                // column holds five windows: parts 0, 1, 3, 7 and 11.
                case 11:
                    Results.Add(new VMove(32.1, 16.1));
                    Results.Add(new VLine(32.1, 19.6));
                    Results.Add(new VCurve(31.6, 20.9, -1, 20.7));
                    Results.Add(new VCurve(30.4, 21.4, 1, 20.7));
                    Results.Add(new VLine(26.8, 21.4));
                    Results.Add(new VCurve(25.5, 20.9, -1, 20.7));
                    Results.Add(new VCurve(25, 19.6, 1, 20.7));
                    Results.Add(new VLine(25, 16.1));
                    Results.Add(new VCurve(25.5, 14.8, -1, 20.7));
                    Results.Add(new VCurve(26.8, 14.3, 1, 20.7));
                    Results.Add(new VLine(30.4, 14.3));
                    Results.Add(new VCurve(31.6, 14.8, -1, 20.7));
                    Results.Add(new VCurve(32.1, 16.1, 1, 20.7));
                    Results.Add(new VClose());
                    break;
                // Right column, row y 42.9 to 50.
                case 12:
                    Results.Add(new VMove(75, 44.6));
                    Results.Add(new VLine(75, 48.2));
                    Results.Add(new VCurve(74.5, 49.5, -1, 20.7));
                    Results.Add(new VCurve(73.2, 50, 1, 20.7));
                    Results.Add(new VLine(69.6, 50));
                    Results.Add(new VCurve(68.4, 49.5, -1, 20.7));
                    Results.Add(new VCurve(67.9, 48.2, 1, 20.7));
                    Results.Add(new VLine(67.9, 44.6));
                    Results.Add(new VCurve(68.4, 43.4, -1, 20.7));
                    Results.Add(new VCurve(69.6, 42.9, 1, 20.7));
                    Results.Add(new VLine(73.2, 42.9));
                    Results.Add(new VCurve(74.5, 43.4, -1, 20.7));
                    Results.Add(new VCurve(75, 44.6, 1, 20.7));
                    Results.Add(new VClose());
                    break;
                // Third column, row y 28.6 to 35.7.
                case 13:
                    Results.Add(new VMove(60.7, 30.4));
                    Results.Add(new VLine(60.7, 33.9));
                    Results.Add(new VCurve(60.2, 35.2, -1, 20.7));
                    Results.Add(new VCurve(58.9, 35.7, 1, 20.7));
                    Results.Add(new VLine(55.4, 35.7));
                    Results.Add(new VCurve(54.1, 35.2, -1, 20.7));
                    Results.Add(new VCurve(53.6, 33.9, 1, 20.7));
                    Results.Add(new VLine(53.6, 30.4));
                    Results.Add(new VCurve(54.1, 29.1, -1, 20.7));
                    Results.Add(new VCurve(55.4, 28.6, 1, 20.7));
                    Results.Add(new VLine(58.9, 28.6));
                    Results.Add(new VCurve(60.2, 29.1, -1, 20.7));
                    Results.Add(new VCurve(60.7, 30.4, 1, 20.7));
                    Results.Add(new VClose());
                    break;
                // Second column, row y 14.3 to 21.4.
                case 14:
                    Results.Add(new VMove(46.4, 16.1));
                    Results.Add(new VLine(46.4, 19.6));
                    Results.Add(new VCurve(45.9, 20.9, -1, 20.7));
                    Results.Add(new VCurve(44.6, 21.4, 1, 20.7));
                    Results.Add(new VLine(41.1, 21.4));
                    Results.Add(new VCurve(39.8, 20.9, -1, 20.7));
                    Results.Add(new VCurve(39.3, 19.6, 1, 20.7));
                    Results.Add(new VLine(39.3, 16.1));
                    Results.Add(new VCurve(39.8, 14.8, -1, 20.7));
                    Results.Add(new VCurve(41.1, 14.3, 1, 20.7));
                    Results.Add(new VLine(44.6, 14.3));
                    Results.Add(new VCurve(45.9, 14.8, -1, 20.7));
                    Results.Add(new VCurve(46.4, 16.1, 1, 20.7));
                    Results.Add(new VClose());
                    break;
                // Right column, row y 28.6 to 35.7.
                case 15:
                    Results.Add(new VMove(75, 30.4));
                    Results.Add(new VLine(75, 33.9));
                    Results.Add(new VCurve(74.5, 35.2, -1, 20.7));
                    Results.Add(new VCurve(73.2, 35.7, 1, 20.7));
                    Results.Add(new VLine(69.6, 35.7));
                    Results.Add(new VCurve(68.4, 35.2, -1, 20.7));
                    Results.Add(new VCurve(67.9, 33.9, 1, 20.7));
                    Results.Add(new VLine(67.9, 30.4));
                    Results.Add(new VCurve(68.4, 29.1, -1, 20.7));
                    Results.Add(new VCurve(69.6, 28.6, 1, 20.7));
                    Results.Add(new VLine(73.2, 28.6));
                    Results.Add(new VCurve(74.5, 29.1, -1, 20.7));
                    Results.Add(new VCurve(75, 30.4, 1, 20.7));
                    Results.Add(new VClose());
                    break;
                // Third column, row y 14.3 to 21.4.
                case 16:
                    Results.Add(new VMove(60.7, 16.1));
                    Results.Add(new VLine(60.7, 19.6));
                    Results.Add(new VCurve(60.2, 20.9, -1, 20.7));
                    Results.Add(new VCurve(58.9, 21.4, 1, 20.7));
                    Results.Add(new VLine(55.4, 21.4));
                    Results.Add(new VCurve(54.1, 20.9, -1, 20.7));
                    Results.Add(new VCurve(53.6, 19.6, 1, 20.7));
                    Results.Add(new VLine(53.6, 16.1));
                    Results.Add(new VCurve(54.1, 14.8, -1, 20.7));
                    Results.Add(new VCurve(55.4, 14.3, 1, 20.7));
                    Results.Add(new VLine(58.9, 14.3));
                    Results.Add(new VCurve(60.2, 14.8, -1, 20.7));
                    Results.Add(new VCurve(60.7, 16.1, 1, 20.7));
                    Results.Add(new VClose());
                    break;
                // Right column, row y 14.3 to 21.4, the last window. The outer columns hold five
                // windows each and the middle two hold four each, eighteen in all across parts 0
                // to 17.
                case 17:
                    Results.Add(new VMove(75, 16.1));
                    Results.Add(new VLine(75, 19.6));
                    Results.Add(new VCurve(74.5, 20.9, -1, 20.7));
                    Results.Add(new VCurve(73.2, 21.4, 1, 20.7));
                    Results.Add(new VLine(69.6, 21.4));
                    Results.Add(new VCurve(68.4, 20.9, -1, 20.7));
                    Results.Add(new VCurve(67.9, 19.6, 1, 20.7));
                    Results.Add(new VLine(67.9, 16.1));
                    Results.Add(new VCurve(68.4, 14.8, -1, 20.7));
                    Results.Add(new VCurve(69.6, 14.3, 1, 20.7));
                    Results.Add(new VLine(73.2, 14.3));
                    Results.Add(new VCurve(74.5, 14.8, -1, 20.7));
                    Results.Add(new VCurve(75, 16.1, 1, 20.7));
                    Results.Add(new VClose());
                    break;
                // Body outline: a rectangle from x 17.9 to 82.1 and y 7.1 to 92.9, traced as one
                // path whose edge at y 92.9 is broken between x 39.3 and 60.7 by a notch reaching
                // in to y 78.6. The path starts at the notch's right side, (60.7, 92.9), and goes
                // round the four outer corners before entering the notch.
                case 18:
                    Results.Add(new VMove(60.7, 92.9));
                    // The outer corners of the body are sharp, with VLine segments meeting
                    // directly and no VCurve pair between them.
                    Results.Add(new VLine(82.1, 92.9));
                    Results.Add(new VLine(82.1, 7.1));
                    Results.Add(new VLine(17.9, 7.1));
                    Results.Add(new VLine(17.9, 92.9));
                    Results.Add(new VLine(39.3, 92.9));
                    // Enters the notch along x 39.3 as far as y 80.4, 1.8 short of its far edge,
                    // leaving room for a rounded corner made with the same two-curve pattern as
                    // the windows.
                    Results.Add(new VLine(39.3, 80.4));
                    Results.Add(new VCurve(39.8, 79.1, -1, 20.7));
                    Results.Add(new VCurve(41.1, 78.6, 1, 20.7));
                    // Far edge of the notch between its two rounded corners. The notch measures
                    // 21.4 across overall (39.3 to 60.7), which covers exactly the second and
                    // third window columns.
                    Results.Add(new VLine(58.9, 78.6));
                    Results.Add(new VCurve(60.2, 79.1, -1, 20.7));
                    Results.Add(new VCurve(60.7, 80.4, 1, 20.7));
                    Results.Add(new VLine(60.7, 92.9));
                    // The previous line returns to the start (60.7, 92.9), so the notch's right
                    // side closes the outline.
                    Results.Add(new VClose());
                    break;
                // Outer frame: a rounded rectangle spanning x 10.7 to 89.3 and y 0 to 100,
                // enclosing every other part. Its straight runs stop 3.6 short of each corner
                // (96.4 against 100, 14.3 against 10.7), about twice the window inset.
                case 19:
                    Results.Add(new VMove(89.3, 3.6));
                    Results.Add(new VLine(89.3, 96.4));
                    // Corner pair from (89.3, 96.4) through (88.2, 98.9) to (85.7, 100). It uses
                    // the same third and fourth arguments as every other corner in the method.
                    Results.Add(new VCurve(88.2, 98.9, -1, 20.7));
                    Results.Add(new VCurve(85.7, 100, 1, 20.7));
                    Results.Add(new VLine(14.3, 100));
                    Results.Add(new VCurve(11.8, 98.9, -1, 20.7));
                    Results.Add(new VCurve(10.7, 96.4, 1, 20.7));
                    Results.Add(new VLine(10.7, 3.6));
                    Results.Add(new VCurve(11.8, 1.1, -1, 20.7));
                    // Ends the corner at (14.3, 0), where the frame touches y 0, the lowest y used
                    // by any part.
                    Results.Add(new VCurve(14.3, 0, 1, 20.7));
                    Results.Add(new VLine(85.7, 0));
                    Results.Add(new VCurve(88.2, 1.1, -1, 20.7));
                    Results.Add(new VCurve(89.3, 3.6, 1, 20.7));
                    // The last curve lands on the starting point (89.3, 3.6) before the path is
                    // closed.
                    Results.Add(new VClose());
                    break;
            }
            // Nothing is cached, so every call rebuilds the elements for the requested part.
            return Results;
        }

        /// <summary>
        /// Must equal the number of case labels, 0 to 19. Adding a part needs both a new case and a
        /// larger value here, otherwise Count and the switch disagree about which indexes have
        /// geometry.
        /// </summary>
        public override int Count { get { return 20; } }
    }
}
