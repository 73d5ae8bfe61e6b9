/*
 * Builds the vector outline of one brand icon as 39 separate closed sub-paths, and reports the
 * icon's category, its symbol name and how many sub-paths there are. The category, name, sub-path
 * method and count are all overrides of AVSymbol. Each call to Vectors takes one sub-path index
 * and returns a new list of path elements for that index alone. The outer shapes are a frame, an
 * inner panel and a top band. Rows and columns of small ticks and dashes follow, then a closed
 * curve with one more curved figure inside it. Every coordinate pair passed to VMove and VLine,
 * and the first two values of every VCurve, lie between 0 and 100.
 */
namespace SolbeRia.Art.VSymbols
{
    public class ShirtsinbulkSymbol
        : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.BrandIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Shirtsinbulk; }
        }

        /// <summary>
        /// Each case adds one sub-path: a VMove, then lines or curves, then a VClose. There is no
        /// default branch, so an Index outside 0–38, including a negative one, returns an empty
        /// list rather than throwing. The order of the Add calls is the drawing order within a
        /// sub-path, so reordering lines inside a case changes the shape.
        /// </summary>
        public override System.Collections.Generic.List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A new list is built on every call, so a caller that changes the returned list does
            // not affect later calls.
            var elements = new System.Collections.Generic.List<IVElement>();
            switch (Index)
            {
                // Outer frame, a pentagon: a rectangle spanning x 5.6–94.4 and y 0–80.5 whose
                // lower side is replaced by two edges meeting at (49.5, 100). The last VLine
                // returns to the starting point before VClose.
                case 0:
                    elements.Add(new VMove(5.6, 0.0));
                    elements.Add(new VLine(94.4, 0.0));
                    elements.Add(new VLine(94.4, 80.5));
                    elements.Add(new VLine(49.5, 100.0));
                    elements.Add(new VLine(5.6, 80.5));
                    elements.Add(new VLine(5.6, 0.0));
                    elements.Add(new VClose());
                    break;
                // Inner panel, the same pentagon pulled in by 5.8 on the left and right sides
                // (11.4 and 88.6 against 5.6 and 94.4). It runs from y 23.2 down to a point at
                // (49.6, 93.7), 6.3 short of the frame's point.
                case 1:
                    elements.Add(new VMove(88.6, 76.7));
                    elements.Add(new VLine(88.6, 23.2));
                    elements.Add(new VLine(11.4, 23.2));
                    elements.Add(new VLine(11.4, 76.7));
                    elements.Add(new VLine(49.6, 93.7));
                    elements.Add(new VClose());
                    break;
                // Top band spanning x 11.4–88.6 and y 5.8–17.4, with the same x span as the inner
                // panel. It leaves a 5.8 gap between its bottom at 17.4 and the panel's top at
                // 23.2.
                case 2:
                    elements.Add(new VMove(88.6, 17.4));
                    elements.Add(new VLine(88.6, 5.8));
                    elements.Add(new VLine(11.4, 5.8));
                    elements.Add(new VLine(11.4, 17.4));
                    elements.Add(new VLine(88.6, 17.4));
                    elements.Add(new VClose());
                    break;
                // Cases 3–7 form a left column of ticks, each 2.2 wide (x 13.9–16.1) and 6.6–6.7
                // tall. Start y values are 34.6, 43.2, 51.7, 60.3 and 68.8, so they advance by 8.6
                // and 8.5 in turn and leave a 1.9 gap between ticks (41.3 to 43.2).
                case 3:
                    elements.Add(new VMove(16.1, 34.6));
                    elements.Add(new VLine(16.1, 41.3));
                    elements.Add(new VLine(13.9, 41.3));
                    elements.Add(new VLine(13.9, 34.6));
                    elements.Add(new VLine(16.1, 34.6));
                    elements.Add(new VClose());
                    break;
                // Second tick, y 43.2–49.8, with the same vertex order as case 3.
                case 4:
                    elements.Add(new VMove(16.1, 43.2));
                    elements.Add(new VLine(16.1, 49.8));
                    elements.Add(new VLine(13.9, 49.8));
                    elements.Add(new VLine(13.9, 43.2));
                    elements.Add(new VLine(16.1, 43.2));
                    elements.Add(new VClose());
                    break;
                // Third tick, y 51.7–58.4.
                case 5:
                    elements.Add(new VMove(16.1, 51.7));
                    elements.Add(new VLine(16.1, 58.4));
                    elements.Add(new VLine(13.9, 58.4));
                    elements.Add(new VLine(13.9, 51.7));
                    elements.Add(new VLine(16.1, 51.7));
                    elements.Add(new VClose());
                    break;
                // Fourth tick, y 60.3–66.9.
                case 6:
                    elements.Add(new VMove(16.1, 60.3));
                    elements.Add(new VLine(16.1, 66.9));
                    elements.Add(new VLine(13.9, 66.9));
                    elements.Add(new VLine(13.9, 60.3));
                    elements.Add(new VLine(16.1, 60.3));
                    elements.Add(new VClose());
                    break;
                // Last left tick, ending at y 75.5, just above where the slanted marks of case 8
                // begin near y 75.1–77.1.
                case 7:
                    elements.Add(new VMove(16.1, 68.8));
                    elements.Add(new VLine(16.1, 75.5));
                    elements.Add(new VLine(13.9, 75.5));
                    elements.Add(new VLine(13.9, 68.8));
                    elements.Add(new VLine(16.1, 68.8));
                    elements.Add(new VClose());
                    break;
                // Cases 8–11 are four-sided slanted marks with no repeated start point before
                // VClose. They run along the lower left. Each mark's start is shifted by about
                // (7.8, 3.4) from the previous one: (17.6, 77.1), (25.4, 80.6), (33.2, 84.0),
                // (41.1, 87.5).
                case 8:
                    elements.Add(new VMove(17.6, 77.1));
                    elements.Add(new VLine(18.4, 75.1));
                    elements.Add(new VLine(24.5, 77.9));
                    elements.Add(new VLine(23.6, 79.8));
                    elements.Add(new VClose());
                    break;
                // Second lower-left mark, the case 8 mark moved by (7.8, 3.5).
                case 9:
                    elements.Add(new VMove(25.4, 80.6));
                    elements.Add(new VLine(26.3, 78.6));
                    elements.Add(new VLine(32.4, 81.3));
                    elements.Add(new VLine(31.5, 83.2));
                    elements.Add(new VClose());
                    break;
                // Third lower-left mark, starting at (33.2, 84.0).
                case 10:
                    elements.Add(new VMove(33.2, 84.0));
                    elements.Add(new VLine(34.1, 82.1));
                    elements.Add(new VLine(40.2, 84.7));
                    elements.Add(new VLine(39.3, 86.7));
                    elements.Add(new VClose());
                    break;
                // Fourth lower-left mark, ending nearest the point, with its right edge at x 48.0.
                case 11:
                    elements.Add(new VMove(41.1, 87.5));
                    elements.Add(new VLine(42.0, 85.5));
                    elements.Add(new VLine(48.0, 88.2));
                    elements.Add(new VLine(47.1, 90.2));
                    elements.Add(new VClose());
                    break;
                // Cases 12–15 mirror cases 11–8 across about x 49.85. For example, x 48.0 in case
                // 11 becomes 51.7 in case 12 (48.0 + 51.7 = 99.7). The y values match, but each
                // lists its vertices starting from a different corner than its mirror.
                case 12:
                    elements.Add(new VMove(51.7, 88.2));
                    elements.Add(new VLine(57.7, 85.5));
                    elements.Add(new VLine(58.6, 87.5));
                    elements.Add(new VLine(52.5, 90.2));
                    elements.Add(new VClose());
                    break;
                // Mirror of case 10: x 40.2 becomes 59.5.
                case 13:
                    elements.Add(new VMove(59.5, 84.7));
                    elements.Add(new VLine(65.5, 82.1));
                    elements.Add(new VLine(66.4, 84.0));
                    elements.Add(new VLine(60.3, 86.7));
                    elements.Add(new VClose());
                    break;
                // Mirror of case 9: x 32.4 becomes 67.3.
                case 14:
                    elements.Add(new VMove(67.3, 81.3));
                    elements.Add(new VLine(73.4, 78.6));
                    elements.Add(new VLine(74.3, 80.6));
                    elements.Add(new VLine(68.2, 83.2));
                    elements.Add(new VClose());
                    break;
                // Mirror of case 8 and the last lower mark: x 24.5 becomes 75.1.
                case 15:
                    elements.Add(new VMove(75.1, 77.9));
                    elements.Add(new VLine(81.2, 75.1));
                    elements.Add(new VLine(82.1, 77.1));
                    elements.Add(new VLine(76.0, 79.8));
                    elements.Add(new VClose());
                    break;
                // Cases 16–23 are eight dashes, each 6.6 wide and 2.1 tall, at y 8.5–10.6. The
                // left edges are 14.0, 23.3, 32.7, 42.0, 51.4, 60.7, 70.1 and 79.4, stepping 9.3
                // or 9.4. All lie inside the case 2 band's bounds (y 5.8–17.4).
                case 16:
                    elements.Add(new VMove(20.6, 8.5));
                    elements.Add(new VLine(20.6, 10.6));
                    elements.Add(new VLine(14.0, 10.6));
                    elements.Add(new VLine(14.0, 8.5));
                    elements.Add(new VLine(20.6, 8.5));
                    elements.Add(new VClose());
                    break;
                // Second top dash, x 23.3–29.9.
                case 17:
                    elements.Add(new VMove(29.9, 8.5));
                    elements.Add(new VLine(29.9, 10.6));
                    elements.Add(new VLine(23.3, 10.6));
                    elements.Add(new VLine(23.3, 8.5));
                    elements.Add(new VLine(29.9, 8.5));
                    elements.Add(new VClose());
                    break;
                // Third top dash, x 32.7–39.3.
                case 18:
                    elements.Add(new VMove(39.3, 8.5));
                    elements.Add(new VLine(39.3, 10.6));
                    elements.Add(new VLine(32.7, 10.6));
                    elements.Add(new VLine(32.7, 8.5));
                    elements.Add(new VLine(39.3, 8.5));
                    elements.Add(new VClose());
                    break;
                // Fourth top dash, x 42.0–48.6.
                case 19:
                    elements.Add(new VMove(48.6, 8.5));
                    elements.Add(new VLine(48.6, 10.6));
                    elements.Add(new VLine(42.0, 10.6));
                    elements.Add(new VLine(42.0, 8.5));
                    elements.Add(new VLine(48.6, 8.5));
                    elements.Add(new VClose());
                    break;
                // Fifth top dash, x 51.4–58.0. It mirrors case 19, since 48.6 + 51.4 = 100.
                case 20:
                    elements.Add(new VMove(58.0, 8.5));
                    elements.Add(new VLine(58.0, 10.6));
                    elements.Add(new VLine(51.4, 10.6));
                    elements.Add(new VLine(51.4, 8.5));
                    elements.Add(new VLine(58.0, 8.5));
                    elements.Add(new VClose());
                    break;
                // Sixth top dash, x 60.7–67.3.
                case 21:
                    elements.Add(new VMove(67.3, 8.5));
                    elements.Add(new VLine(67.3, 10.6));
                    elements.Add(new VLine(60.7, 10.6));
                    elements.Add(new VLine(60.7, 8.5));
                    elements.Add(new VLine(67.3, 8.5));
                    elements.Add(new VClose());
                    break;
                // Seventh top dash, x 70.1–76.7.
                case 22:
                    elements.Add(new VMove(76.7, 8.5));
                    elements.Add(new VLine(76.7, 10.6));
                    elements.Add(new VLine(70.1, 10.6));
                    elements.Add(new VLine(70.1, 8.5));
                    elements.Add(new VLine(76.7, 8.5));
                    elements.Add(new VClose());
                    break;
                // Last top dash, x 79.4–86.0, whose right edge mirrors the first dash's left edge
                // at 14.0 (14.0 + 86.0 = 100).
                case 23:
                    elements.Add(new VMove(86.0, 8.5));
                    elements.Add(new VLine(86.0, 10.6));
                    elements.Add(new VLine(79.4, 10.6));
                    elements.Add(new VLine(79.4, 8.5));
                    elements.Add(new VLine(86.0, 8.5));
                    elements.Add(new VClose());
                    break;
                // Left corner of the second dash row, an L with six corners. Its vertical arm (x
                // 13.9–16.1) ends at y 32.7, leaving the same 1.9 gap above the tick at 34.6 as
                // between ticks. Its horizontal arm reaches x 20.6 at y 26.1–28.2.
                case 24:
                    elements.Add(new VMove(16.1, 28.2));
                    elements.Add(new VLine(16.1, 32.7));
                    elements.Add(new VLine(13.9, 32.7));
                    elements.Add(new VLine(13.9, 26.1));
                    elements.Add(new VLine(20.6, 26.1));
                    elements.Add(new VLine(20.6, 28.2));
                    elements.Add(new VLine(16.1, 28.2));
                    elements.Add(new VClose());
                    break;
                // Cases 25–30 repeat the x spans of dashes 17–22 (23.3–29.9 through 70.1–76.7),
                // moved down to y 26.1–28.2.
                case 25:
                    elements.Add(new VMove(29.9, 26.1));
                    elements.Add(new VLine(29.9, 28.2));
                    elements.Add(new VLine(23.3, 28.2));
                    elements.Add(new VLine(23.3, 26.1));
                    elements.Add(new VLine(29.9, 26.1));
                    elements.Add(new VClose());
                    break;
                // Dash at x 32.7–39.3, matching case 18.
                case 26:
                    elements.Add(new VMove(39.3, 26.1));
                    elements.Add(new VLine(39.3, 28.2));
                    elements.Add(new VLine(32.7, 28.2));
                    elements.Add(new VLine(32.7, 26.1));
                    elements.Add(new VLine(39.3, 26.1));
                    elements.Add(new VClose());
                    break;
                // Dash at x 42.0–48.6, matching case 19.
                case 27:
                    elements.Add(new VMove(48.6, 26.1));
                    elements.Add(new VLine(48.6, 28.2));
                    elements.Add(new VLine(42.0, 28.2));
                    elements.Add(new VLine(42.0, 26.1));
                    elements.Add(new VLine(48.6, 26.1));
                    elements.Add(new VClose());
                    break;
                // Dash at x 51.4–58.0, matching case 20.
                case 28:
                    elements.Add(new VMove(58.0, 26.1));
                    elements.Add(new VLine(58.0, 28.2));
                    elements.Add(new VLine(51.4, 28.2));
                    elements.Add(new VLine(51.4, 26.1));
                    elements.Add(new VLine(58.0, 26.1));
                    elements.Add(new VClose());
                    break;
                // Dash at x 60.7–67.3, matching case 21.
                case 29:
                    elements.Add(new VMove(67.3, 26.1));
                    elements.Add(new VLine(67.3, 28.2));
                    elements.Add(new VLine(60.7, 28.2));
                    elements.Add(new VLine(60.7, 26.1));
                    elements.Add(new VLine(67.3, 26.1));
                    elements.Add(new VClose());
                    break;
                // Dash at x 70.1–76.7, matching case 22.
                case 30:
                    elements.Add(new VMove(76.7, 26.1));
                    elements.Add(new VLine(76.7, 28.2));
                    elements.Add(new VLine(70.1, 28.2));
                    elements.Add(new VLine(70.1, 26.1));
                    elements.Add(new VLine(76.7, 26.1));
                    elements.Add(new VClose());
                    break;
                // Right corner L, the mirror of case 24. The horizontal arm starts at x 79.4 like
                // dash 23, and the vertical arm at x 83.9–86.1 drops to y 32.7. It adds seven
                // points before VClose, the last returning to the start.
                case 31:
                    elements.Add(new VMove(83.9, 32.7));
                    elements.Add(new VLine(83.9, 28.2));
                    elements.Add(new VLine(79.4, 28.2));
                    elements.Add(new VLine(79.4, 26.1));
                    elements.Add(new VLine(86.1, 26.1));
                    elements.Add(new VLine(86.1, 32.7));
                    elements.Add(new VLine(83.9, 32.7));
                    elements.Add(new VClose());
                    break;
                // Cases 32–36 form the right tick column at x 83.9–86.1, with the same y ranges as
                // cases 3–7. Each starts from its lower-left corner and goes up, where the left
                // ticks start at x 16.1 and go down.
                case 32:
                    elements.Add(new VMove(83.9, 41.3));
                    elements.Add(new VLine(83.9, 34.6));
                    elements.Add(new VLine(86.1, 34.6));
                    elements.Add(new VLine(86.1, 41.3));
                    elements.Add(new VLine(83.9, 41.3));
                    elements.Add(new VClose());
                    break;
                // Second right tick, y 43.2–49.8, matching case 4.
                case 33:
                    elements.Add(new VMove(83.9, 49.8));
                    elements.Add(new VLine(83.9, 43.2));
                    elements.Add(new VLine(86.1, 43.2));
                    elements.Add(new VLine(86.1, 49.8));
                    elements.Add(new VLine(83.9, 49.8));
                    elements.Add(new VClose());
                    break;
                // Third right tick, y 51.7–58.4, matching case 5.
                case 34:
                    elements.Add(new VMove(83.9, 58.4));
                    elements.Add(new VLine(83.9, 51.7));
                    elements.Add(new VLine(86.1, 51.7));
                    elements.Add(new VLine(86.1, 58.4));
                    elements.Add(new VLine(83.9, 58.4));
                    elements.Add(new VClose());
                    break;
                // Fourth right tick, y 60.3–66.9, matching case 6.
                case 35:
                    elements.Add(new VMove(83.9, 66.9));
                    elements.Add(new VLine(83.9, 60.3));
                    elements.Add(new VLine(86.1, 60.3));
                    elements.Add(new VLine(86.1, 66.9));
                    elements.Add(new VLine(83.9, 66.9));
                    elements.Add(new VClose());
                    break;
                // Last right tick, y 68.8–75.5, matching case 7.
                case 36:
                    elements.Add(new VMove(83.9, 75.5));
                    elements.Add(new VLine(83.9, 68.8));
                    elements.Add(new VLine(86.1, 68.8));
                    elements.Add(new VLine(86.1, 75.5));
                    elements.Add(new VLine(83.9, 75.5));
                    elements.Add(new VClose());
                    break;
                // Closed curve made of eight VCurve segments whose first two values step through
                // eight points about 18.1 from (49.5, 55.4). Examples are (31.4, 55.4) and (67.6,
                // 55.4) on the sides and (49.5, 37.3) and (49.5, 73.5) above and below. The last
                // segment lands back on the VMove point.
                case 37:
                    elements.Add(new VMove(49.5, 73.5));
                    elements.Add(new VCurve(36.8, 68.2, -0.2, 20.6));
                    elements.Add(new VCurve(31.4, 55.4, -0.1, 20.8));
                    elements.Add(new VCurve(36.8, 42.6, -0.3, 20.7));
                    elements.Add(new VCurve(49.5, 37.3, 0.3, 20.7));
                    elements.Add(new VCurve(62.3, 42.6, 0.1, 20.8));
                    elements.Add(new VCurve(67.6, 55.4, 0.2, 20.6));
                    elements.Add(new VCurve(62.3, 68.2, 0.1, 20.7));
                    elements.Add(new VCurve(49.5, 73.5, -0.1, 20.7));
                    elements.Add(new VClose());
                    break;
                // A single closed path inside the case 37 curve, spanning x 39.8–59.3 and y
                // 45.1–64.9. It is mostly curves, with two short pairs of VLine. Its farthest
                // point, (39.8, 62.5), is about 12 from the circle's centre, well within the 18.1
                // radius.
                case 38:
                    elements.Add(new VMove(40.0, 51.4));
                    elements.Add(new VCurve(41.1, 54.7, 6.9, -19.7));
                    elements.Add(new VCurve(44.0, 56.2, -1.9, -17.1));
                    elements.Add(new VCurve(47.7, 56.6, -2.9, -1.9));
                    elements.Add(new VCurve(51.4, 56.7, 3.2, -2.2));
                    elements.Add(new VCurve(54.2, 57.2, 8.5, 11.6));
                    elements.Add(new VCurve(55.4, 59.0, 1.1, 31.2));
                    elements.Add(new VCurve(48.9, 61.8, -33.9, 36.7));
                    elements.Add(new VCurve(41.8, 58.8, 17.3, 27.9));
                    // First straight piece: a 0.2 step left, then a line to (39.8, 62.5). Its ends
                    // lie roughly opposite the second straight piece about (49.2, 55).
                    elements.Add(new VLine(41.6, 58.8));
                    elements.Add(new VLine(39.8, 62.5));
                    elements.Add(new VCurve(49.2, 64.9, -4.9, -14.2));
                    elements.Add(new VCurve(52.5, 64.6, 0.9, -4.5));
                    elements.Add(new VCurve(55.7, 63.7, -1.9, -4.9));
                    elements.Add(new VCurve(58.3, 61.8, 1.8, -13.4));
                    elements.Add(new VCurve(59.3, 58.7, -2.7, -17.4));
                    elements.Add(new VCurve(57.7, 54.7, 7.2, -22.6));
                    elements.Add(new VCurve(53.8, 53.2, -2.9, -16.0));
                    elements.Add(new VCurve(49.2, 53.0, 0.4, -2.5));
                    elements.Add(new VCurve(45.3, 52.7, 8.6, 5.1));
                    elements.Add(new VCurve(43.8, 51.2, 13.7, 39.1));
                    elements.Add(new VCurve(44.9, 49.3, -4.1, 28.5));
                    elements.Add(new VCurve(47.3, 48.4, 4.2, 9.6));
                    elements.Add(new VCurve(49.7, 48.3, -0.9, 3.7));
                    elements.Add(new VCurve(53.7, 48.9, -2.9, 7.3));
                    elements.Add(new VCurve(56.7, 50.9, 9.2, 17.7));
                    // Second straight piece: a 0.2 step right to (56.9, 50.9), then a line to
                    // (58.6, 47.5).
                    elements.Add(new VLine(56.9, 50.9));
                    elements.Add(new VLine(58.6, 47.5));
                    elements.Add(new VCurve(57.4, 47.0, -36.1, 0.9));
                    elements.Add(new VCurve(56.1, 46.5, 30.5, -1.1));
                    elements.Add(new VCurve(55.0, 46.1, -27.1, 0.5));
                    elements.Add(new VCurve(53.7, 45.7, 19.1, -3.0));
                    elements.Add(new VCurve(52.5, 45.4, -15.1, 0.4));
                    elements.Add(new VCurve(51.2, 45.2, 4.7, -3.4));
                    elements.Add(new VCurve(49.8, 45.1, -2.1, -2.3));
                    elements.Add(new VCurve(46.6, 45.4, 0.9, -4.5));
                    elements.Add(new VCurve(43.4, 46.4, -0.8, -5.8));
                    elements.Add(new VCurve(41.0, 48.4, 0.9, -13.5));
                    // The final curve ends on (40.0, 51.4), the VMove point, before VClose.
                    elements.Add(new VCurve(40.0, 51.4, -2.9, -16.3));
                    elements.Add(new VClose());
                    break;
            }
            // Holds one sub-path for Index 0–38, or nothing for any other Index.
            return elements;
        }

        /// <summary>
        /// Returns 39, matching cases 0–38 in Vectors. A case added to or removed from the switch
        /// needs this number changed to match.
        /// </summary>
        public override int Count
        {
            get
            {
                return 39;
            }
        }
    }
}
