/*
 * Builds the vector outline of the symbol reported as Symbols.Linux in the BrandIcons category, as
 * nine separate closed shapes written out as hard-coded coordinates. Category and Name return
 * fixed enum values. Vectors(Index, Options) switches on Index and fills a new list of IVElement
 * objects for cases 0 to 8, and Count reports 9 so the two stay in step. No state is kept between
 * calls, so repeated calls with the same Index give lists with equal contents. Each shape opens
 * with a VMove, continues with VCurve and a few VLine elements, and ends with a VClose.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Has no fields. Every member computes its answer from literals, so all instances behave the
    /// same and can be read in any order without setup.
    /// </summary>
    public class LinuxSymbol : AVSymbol
    {
        /// <summary>
        /// Always returns BrandIcons, with no lookup or caching, so changing the category means
        /// editing only this literal.
        /// </summary>
        public override SymbolCategories Category
        {
            get { return SymbolCategories.BrandIcons; }
        }

        /// <summary>
        /// Returns the same Symbols value on every read. This is the member that ties this class to
        /// that enum entry.
        /// </summary>
        public override Symbols Name
        {
            get { return Symbols.Linux; }

        }

        /// <summary>
        /// Index picks one shape, and the method returns that shape's element sequence in
        /// drawing-instruction order. Only indices 0 to 8 produce elements. Any other value, such
        /// as -1 or 9, matches no case and returns an empty list rather than null. Reordering,
        /// adding or removing list entries inside a case changes that shape's outline, because each
        /// element is appended in sequence.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A new list is allocated on each call, so a caller may change the result without
            // affecting later calls or other callers.
            List<IVElement> list = new List<IVElement>();

            // Has no default branch. An unmatched Index skips every Add and leaves the list at
            // zero elements.
            switch (Index)
            {
                // Seven elements: a VMove to (44.3, 22.9), four VCurves, a VLine and a VClose. The
                // anchor points stay within 42.7 to 44.3 on the first coordinate and 22.9 to 24.1
                // on the second, a patch only 1.6 by 1.2 units.
                case 0:
                    list.Add(new VMove(44.3, 22.9));
                    list.Add(new VCurve(43.4, 23.5, 1.6, -28.5));
                    list.Add(new VCurve(43, 24.1, 29.1, 23.4));
                    list.Add(new VCurve(42.7, 23.8, -10, 60));
                    list.Add(new VCurve(43.7, 22.9, -19.3, 38.9));
                    // The last curve stops at (43.7, 22.9). This VLine then moves 0.6 along the
                    // first coordinate back to the VMove point, (44.3, 22.9), before the VClose.
                    list.Add(new VLine(44.3, 22.9));
                    list.Add(new VClose());
                    break;
                // Six elements: a VMove, four VCurves and a VClose, spanning 47.5 to 49.3 by 23.1
                // to 23.7. Unlike case 0, it has no VLine.
                case 1:
                    list.Add(new VMove(49.1, 23.7));
                    list.Add(new VCurve(48.5, 23.4, -27.4, 21.5));
                    list.Add(new VCurve(47.5, 23.1, 0.5, -29.9));
                    list.Add(new VCurve(49.3, 23.2, 22.6, 38.9));
                    // Ends exactly on the starting point (49.1, 23.7), so the VClose follows
                    // directly.
                    list.Add(new VCurve(49.1, 23.7, 0, 50));
                    list.Add(new VClose());
                    break;
                // Sixteen elements, with anchors inside 28.1 to 29.8 by 47.5 to 50.5: eleven
                // VCurves, one VLine, then two more VCurves that bring the path back to (29.6,
                // 47.5).
                case 2:
                    list.Add(new VMove(29.6, 47.5));
                    list.Add(new VCurve(29.3, 47.7, -3.3, -40));
                    list.Add(new VCurve(29, 48.4, -16.6, -4));
                    list.Add(new VCurve(28.7, 49.1, 10.5, 6.1));
                    list.Add(new VCurve(28.1, 49.8, -14.7, 4.1));
                    list.Add(new VCurve(28.1, 50.5, 37.6, -51));
                    list.Add(new VCurve(28.8, 50.1, -29, -19.7));
                    list.Add(new VCurve(29.5, 49.1, 2.1, -11));
                    list.Add(new VCurve(29.6, 48.7, -6.6, -1.9));
                    list.Add(new VCurve(29.7, 48.4, 15, 5));
                    list.Add(new VCurve(29.8, 48.1, -3.3, -6.7));
                    list.Add(new VCurve(29.8, 47.9, 13.1, -4.6));
                    // Keeps the first coordinate at 29.8 and changes only the second, from 47.9 to
                    // 47.7, a straight step of 0.2 between two curve runs.
                    list.Add(new VLine(29.8, 47.7));
                    list.Add(new VCurve(29.8, 47.6, -50, 0));
                    // Finishes on the VMove point (29.6, 47.5), matching the start.
                    list.Add(new VCurve(29.6, 47.5, 11.5, -42.3));
                    list.Add(new VClose());
                    break;
                // The longest sequence, with 159 elements: one VMove, 155 VCurves, two VLines and
                // a VClose. Its anchors run from 25.3 to 77.2 on the first coordinate and 14.2 to
                // 94.4 on the second. The path starts and ends at (77.2, 67.5).
                case 3:
                    list.Add(new VMove(77.2, 67.5));
                    list.Add(new VCurve(74.1, 65.1, -34.2, -20.7));
                    list.Add(new VCurve(74.6, 63.6, 4.5, 0.3));
                    list.Add(new VCurve(74.8, 62.2, -1.1, -4.1));
                    list.Add(new VCurve(75, 61, 12.5, 1.8));
                    list.Add(new VCurve(75, 59.7, -14.3, -5.9));
                    list.Add(new VCurve(75, 58.6, 24.4, 1.3));
                    list.Add(new VCurve(74.8, 57.4, -27.8, -3.5));
                    list.Add(new VCurve(74.6, 56.3, 33.1, 0.9));
                    list.Add(new VCurve(74.3, 54.9, -36.2, -0.8));
                    list.Add(new VCurve(74, 53.4, 31.2, 0.1));
                    list.Add(new VCurve(71.4, 47.7, -7.8, -9.6));
                    list.Add(new VCurve(67.3, 43.5, 12.8, -11));
                    list.Add(new VCurve(70.5, 48.1, -20.1, 8.4));
                    list.Add(new VCurve(73.5, 63.6, 12, 19.2));
                    list.Add(new VCurve(70.7, 65.9, 2.3, 36.1));
                    list.Add(new VCurve(68.6, 64.9, 11.4, 39.9));
                    list.Add(new VCurve(68.2, 60.2, -22.4, 6.3));
                    list.Add(new VCurve(67.5, 54.3, 6.4, -5.6));
                    list.Add(new VCurve(66.4, 50.4, 5.8, -2.7));
                    list.Add(new VCurve(65.3, 47.9, 14.1, -4.4));
                    list.Add(new VCurve(64.5, 46.5, 11.8, -2.3));
                    list.Add(new VCurve(63.8, 45.7, 5.7, -4.9));
                    list.Add(new VCurve(63.3, 45.3, 36.2, 0.5));
                    list.Add(new VCurve(61.6, 39.6, 8.9, -4.1));
                    list.Add(new VCurve(60, 36.5, 19.8, -6.4));
                    list.Add(new VCurve(58.7, 34.6, -1.9, 3.7));
                    list.Add(new VCurve(57.8, 32.4, -1.5, 9.3));
                    list.Add(new VCurve(58.2, 29.4, -12.1, 11.7));
                    list.Add(new VCurve(58.4, 26.7, 16.9, -14.1));
                    list.Add(new VCurve(55.9, 25.3, -24.3, -23.8));
                    list.Add(new VCurve(53.5, 24.3, -18.7, 5.9));
                    list.Add(new VCurve(51.5, 23.4, 34.9, -4));
                    list.Add(new VCurve(50.9, 21.9, -35.7, 24.7));
                    list.Add(new VCurve(51.3, 19.1, -3.1, 13.2));
                    list.Add(new VCurve(53.3, 17.6, 4.2, 31.6));
                    list.Add(new VCurve(56.2, 19.3, 1.3, 36.1));
                    list.Add(new VCurve(56.4, 22.5, 8.3, 20.1));
                    list.Add(new VCurve(56.3, 24, 24.4, -35.9));
                    list.Add(new VCurve(57.9, 24, -19.6, -24.5));
                    list.Add(new VCurve(58.7, 22, -28.6, -28.4));
                    // The previous curve ends at (58.7, 22). This VLine keeps the first coordinate
                    // and moves the second down by 2.1 to 19.9, after which curves resume.
                    list.Add(new VLine(58.7, 19.9));
                    list.Add(new VCurve(57.9, 17.1, 8.4, -5.8));
                    list.Add(new VCurve(56.7, 15.5, 7.5, -11.7));
                    list.Add(new VCurve(55.4, 14.6, 8.1, -7.6));
                    list.Add(new VCurve(53.9, 14.2, -7.9, -5));
                    list.Add(new VCurve(49, 21.7, -9.1, -52.7));
                    list.Add(new VCurve(48.9, 22.5, 49.6, 6.6));
                    list.Add(new VCurve(47.3, 21.9, -13.3, -17.4));
                    list.Add(new VCurve(45.4, 21.9, 12, -5.5));
                    list.Add(new VCurve(44.6, 21.7, 19.3, 35.2));
                    list.Add(new VCurve(43.7, 16.6, 11.2, -12));
                    list.Add(new VCurve(41.2, 14.8, 9.3, -28.5));
                    list.Add(new VCurve(38.9, 16.3, -5.9, -31.6));
                    list.Add(new VCurve(37.9, 19.6, 0.8, -10.3));
                    list.Add(new VCurve(38.1, 21.7, -10.1, -6.5));
                    list.Add(new VCurve(38.9, 23.7, 6.1, -7.4));
                    list.Add(new VCurve(39.7, 24.5, 30.7, -29.7));
                    list.Add(new VCurve(40.6, 23.7, -5.3, -20.4));
                    list.Add(new VCurve(40.2, 23.3, -11.1, -84.1));
                    list.Add(new VCurve(39.4, 22.5, -25.9, 22.5));
                    list.Add(new VCurve(38.8, 20.6, -3.3, 12.1));
                    list.Add(new VCurve(39.3, 18.5, 5.5, 16.2));
                    list.Add(new VCurve(41.2, 17.8, -9.3, 27.4));
                    list.Add(new VCurve(42.7, 18.9, -10.8, 30.5));
                    list.Add(new VCurve(43.3, 21.1, 6.7, 11.8));
                    list.Add(new VCurve(43.2, 22.3, 31.6, 3.3));
                    list.Add(new VCurve(41.5, 23.9, 12, -9.6));
                    list.Add(new VCurve(39.9, 25.3, -11.6, 10.9));
                    list.Add(new VCurve(38.8, 25.9, 44.3, -1.4));
                    list.Add(new VCurve(37.9, 27.4, 9.8, -13.8));
                    list.Add(new VCurve(38.3, 28.5, 6.6, -37.5));
                    list.Add(new VCurve(39.7, 29.5, 0.3, 7.3));
                    list.Add(new VCurve(40.6, 30.6, 13.9, 4.1));
                    list.Add(new VCurve(41.6, 31.3, -12.8, -14.4));
                    list.Add(new VCurve(43.6, 31.7, -10.5, -8.3));
                    list.Add(new VCurve(49.3, 30.8, -5.2, -8.6));
                    list.Add(new VCurve(50.6, 30.5, -40.8, 1.6));
                    list.Add(new VCurve(52.5, 29.9, 10.6, -1));
                    list.Add(new VCurve(54.1, 29.1, -6.1, -4.1));
                    list.Add(new VCurve(55.3, 28.2, 14.9, -13.6));
                    list.Add(new VCurve(56.4, 27.7, 12.9, 44.8));
                    list.Add(new VCurve(56.8, 28.2, 0.7, 20.1));
                    list.Add(new VCurve(56.6, 28.9, -9.8, 22.5));
                    list.Add(new VCurve(55.7, 29.4, -12.5, 17.8));
                    list.Add(new VCurve(52.6, 30.6, -15.5, -2.5));
                    list.Add(new VCurve(50, 31.7, 30.1, -0.3));
                    list.Add(new VCurve(46.1, 33, 14.8, 5.9));
                    list.Add(new VCurve(41.7, 32.9, -18.5, 7.1));
                    list.Add(new VCurve(41.2, 33, 51.2, -44.7));
                    list.Add(new VCurve(42.2, 34, -35.7, -7.5));
                    list.Add(new VCurve(45.9, 35.2, -6.1, -19.9));
                    list.Add(new VCurve(47.9, 34.9, -4, -6.2));
                    list.Add(new VCurve(49.9, 34.1, 1.5, -3.4));
                    list.Add(new VCurve(51.8, 33.1, -0.3, -2.1));
                    list.Add(new VCurve(53.5, 32.2, 5.2, 0.4));
                    list.Add(new VCurve(54.8, 31.5, 6.5, 2.9));
                    list.Add(new VCurve(55.8, 31.3, 15.2, 16.4));
                    list.Add(new VCurve(56.3, 32, -10, 28.2));
                    list.Add(new VCurve(56.2, 32.2, -7.6, 9.4));
                    list.Add(new VCurve(56, 32.5, -9.8, 12.2));
                    list.Add(new VCurve(55.7, 32.7, 2, 2.7));
                    list.Add(new VCurve(55.2, 33, -13.5, 2.1));
                    list.Add(new VCurve(54.7, 33.3, 12.2, 2.2));
                    list.Add(new VCurve(54.1, 33.5, -16, -2));
                    list.Add(new VCurve(53.6, 33.8, 20.1, 3.6));
                    list.Add(new VCurve(49.8, 36.2, -11.4, -4.4));
                    list.Add(new VCurve(46.1, 38.6, 12.5, 4.7));
                    list.Add(new VCurve(43.4, 38.7, 5.6, 25.4));
                    list.Add(new VCurve(39.9, 34.6, -27.1, 9));
                    list.Add(new VCurve(38.5, 33.4, 61.1, -26.2));
                    list.Add(new VCurve(38.4, 34, -19.3, -6.9));
                    list.Add(new VCurve(37.6, 37.1, -8.7, 11));
                    list.Add(new VCurve(36, 40.2, 5.5, 2.4));
                    list.Add(new VCurve(34.8, 43.4, -5.4, -8.9));
                    list.Add(new VCurve(35.4, 46.9, 0.4, -19.5));
                    list.Add(new VCurve(32, 51.9, -33.5, -14.1));
                    list.Add(new VCurve(29.3, 59.8, 12, -7.1));
                    list.Add(new VCurve(29.2, 63.6, -23.9, -2.3));
                    list.Add(new VCurve(28.9, 66.9, 35.6, 8.8));
                    list.Add(new VCurve(27.3, 67.1, -14.2, 79.1));
                    list.Add(new VCurve(25.3, 61.9, -9.9, 18.7));
                    list.Add(new VCurve(25.5, 58.7, -0.5, 7.1));
                    list.Add(new VCurve(25.5, 57.7, 54, -28));
                    // Follows the curve that ends at (25.5, 57.7) with a short straight move to
                    // (25.3, 58): -0.2 and +0.3 units.
                    list.Add(new VLine(25.3, 58));
                    list.Add(new VCurve(25.8, 67.3, -12.3, -24));
                    list.Add(new VCurve(27.2, 68.8, -17.3, -11.4));
                    list.Add(new VCurve(28.5, 69.9, 32, 1.6));
                    list.Add(new VCurve(34.3, 75, -28.1, -3.1));
                    list.Add(new VCurve(39.5, 79.2, 39.5, 1));
                    list.Add(new VCurve(40.5, 81.3, -1.4, 19.7));
                    list.Add(new VCurve(39.7, 83.7, -2.7, 18.9));
                    list.Add(new VCurve(37.2, 85, -5.2, 21.3));
                    list.Add(new VCurve(38.8, 87.5, -18.1, -2.8));
                    list.Add(new VCurve(40.3, 90.5, 8.9, 8.3));
                    list.Add(new VCurve(40.7, 94.4, -14.6, 6.4));
                    list.Add(new VCurve(41.1, 89.3, -20.3, -47.7));
                    list.Add(new VCurve(40.5, 88.4, -3.6, -5.5));
                    list.Add(new VCurve(40, 87.8, 17.3, 0.9));
                    list.Add(new VCurve(39.9, 87.4, 25, 25));
                    list.Add(new VCurve(40.6, 86.9, -16.6, 14.1));
                    list.Add(new VCurve(41.7, 87, -3.5, 28.3));
                    list.Add(new VCurve(51, 89, -17, -24.2));
                    list.Add(new VCurve(60.8, 84.2, 13.9, -22.9));
                    list.Add(new VCurve(62.7, 82.5, 43.5, 29.3));
                    list.Add(new VCurve(63.3, 85.4, -34.6, 20.1));
                    list.Add(new VCurve(62, 90.5, -24.2, 5.4));
                    list.Add(new VCurve(61.7, 92.6, 13.5, -13.8));
                    list.Add(new VCurve(63, 93.5, -13.6, -36.9));
                    list.Add(new VCurve(63.8, 89.2, -25.5, 0.7));
                    list.Add(new VCurve(64.6, 84.2, 14.9, -3));
                    list.Add(new VCurve(64.2, 80.1, -21.9, -5.2));
                    list.Add(new VCurve(63.8, 74.7, 4.5, 4.6));
                    list.Add(new VCurve(65.1, 70.8, 7.5, 17.3));
                    list.Add(new VCurve(67.9, 69.8, -12.8, 22.2));
                    list.Add(new VCurve(69.8, 66.8, -0.1, 30.6));
                    list.Add(new VCurve(73.9, 66.2, -1.6, 15.1));
                    // Returns to (77.2, 67.5), the point set by the VMove at the top of this case,
                    // immediately before the VClose.
                    list.Add(new VCurve(77.2, 67.5, 10, 13.3));
                    list.Add(new VClose());
                    break;
                // Nine elements: a VMove to (42.2, 21.4), seven VCurves and a VClose, inside 41 to
                // 42.2 by 18.9 to 21.6. It has no VLine, and the last curve ends on the start
                // point.
                case 4:
                    list.Add(new VMove(42.2, 21.4));
                    list.Add(new VCurve(42.1, 19.8, 5.4, -14.6));
                    list.Add(new VCurve(41.5, 18.9, 22.3, -18.8));
                    list.Add(new VCurve(41, 19.3, 1.5, -62.3));
                    list.Add(new VCurve(41.2, 19.7, 15.6, -21.3));
                    list.Add(new VCurve(41.6, 20.5, -24.5, 54.7));
                    list.Add(new VCurve(42.1, 21.6, 31, -47.4));
                    list.Add(new VCurve(42.2, 21.4, 0, -50));
                    list.Add(new VClose());
                    break;
                // Fourteen elements: a VMove, twelve VCurves and a VClose. Anchors lie within 62
                // to 65.6 by 29.7 to 34, and the final curve lands back on (65.6, 32.4).
                case 5:
                    list.Add(new VMove(65.6, 32.4));
                    list.Add(new VCurve(65.2, 31.8, 10.2, -16.6));
                    list.Add(new VCurve(64.5, 31.5, -10.8, -11.9));
                    list.Add(new VCurve(63.7, 31.2, 4.7, 10.4));
                    list.Add(new VCurve(63.1, 30.7, -3.6, 7.5));
                    list.Add(new VCurve(62.8, 30.3, 13.3, 0.9));
                    list.Add(new VCurve(62.4, 29.9, -4.1, -0.3));
                    list.Add(new VCurve(62.2, 29.7, 31.3, -6.2));
                    list.Add(new VCurve(62, 29.8, -32.2, -19.2));
                    list.Add(new VCurve(62.4, 32.2, -19.2, -37.1));
                    list.Add(new VCurve(64.6, 34, 17.1, -16.4));
                    list.Add(new VCurve(65.4, 33.5, -5.3, -31.5));
                    list.Add(new VCurve(65.6, 32.4, -1.7, -19));
                    list.Add(new VClose());
                    break;
                // Nine elements: a VMove to (55.7, 20.5), four VCurves, a VLine, two VCurves and a
                // VClose, spanning 53.9 to 55.7 by 18.6 to 20.8.
                case 6:
                    list.Add(new VMove(55.7, 20.5));
                    list.Add(new VCurve(55.4, 19.5, 2.9, -13.6));
                    list.Add(new VCurve(54.8, 18.8, 8.2, -11.2));
                    list.Add(new VCurve(54.3, 18.6, 23.3, -20));
                    list.Add(new VCurve(53.9, 19, 57.1, -92.9));
                    // Straight step from the curve end (53.9, 19) to (54.1, 19.1) before two more
                    // curves.
                    list.Add(new VLine(54.1, 19.1));
                    list.Add(new VCurve(55.1, 20.8, -20.7, 28.2));
                    // Unlike the other cases, the final curve stops at (55.5, 20.7) rather than on
                    // the VMove point. It is 0.2 off in each coordinate, and VClose follows
                    // directly.
                    list.Add(new VCurve(55.5, 20.7, -58.8, -35.3));
                    list.Add(new VClose());
                    break;
                // Eighteen elements: a VMove to (58.7, 7.6), sixteen VCurves and a VClose. It
                // covers 54.8 to 58.7 by 5.7 to 9.1, and the last curve returns to the start.
                case 7:
                    list.Add(new VMove(58.7, 7.6));
                    list.Add(new VCurve(58.5, 7.3, -18, -16));
                    list.Add(new VCurve(58, 6.9, -16.5, -7.3));
                    list.Add(new VCurve(57.5, 6.6, 17.9, 0.8));
                    list.Add(new VCurve(56.2, 5.7, 23, -16.9));
                    list.Add(new VCurve(55.5, 6.2, 8.9, -29.7));
                    list.Add(new VCurve(55.5, 6.9, 1.2, -15.3));
                    list.Add(new VCurve(55.4, 7.6, 1.4, 14.1));
                    list.Add(new VCurve(55.1, 8.2, -17.2, 9.2));
                    list.Add(new VCurve(54.8, 8.7, 25.6, -5.1));
                    list.Add(new VCurve(54.9, 9.1, -27.5, -19.7));
                    list.Add(new VCurve(55.4, 9.1, 0, -37.5));
                    list.Add(new VCurve(56, 8.6, -14.9, -1.5));
                    list.Add(new VCurve(56.8, 8.1, 2, 8.8));
                    list.Add(new VCurve(57.3, 8.1, -37.8, 9.8));
                    list.Add(new VCurve(58.2, 8, 2.4, -7));
                    list.Add(new VCurve(58.7, 7.6, 9.2, -23.8));
                    list.Add(new VClose());
                    break;
                // 122 elements: one VMove, 120 VCurves and a VClose, with no VLine. It has the
                // widest extent of all nine cases, from 8 to 92.5 on the first coordinate and 0.1
                // to 99.8 on the second. That range contains the extents of cases 0 to 7.
                case 8:
                    list.Add(new VMove(90.1, 82.2));
                    list.Add(new VCurve(91.8, 83.6, 8.5, 7.6));
                    list.Add(new VCurve(92.5, 84.9, 10, 15.8));
                    list.Add(new VCurve(92.4, 86.2, 0, 10));
                    list.Add(new VCurve(91.5, 87.4, -9.1, 12.9));
                    list.Add(new VCurve(90.2, 88.5, 3.2, 2.6));
                    list.Add(new VCurve(88.5, 89.5, -9.6, 3.4));
                    list.Add(new VCurve(86.8, 90.5, 9.1, 0.8));
                    list.Add(new VCurve(85, 91.3, -9.1, 0.5));
                    list.Add(new VCurve(83.5, 92, 20.2, -0.4));
                    list.Add(new VCurve(78.7, 95.2, -8.7, -4.8));
                    list.Add(new VCurve(74.5, 98.7, 10.8, -2.5));
                    list.Add(new VCurve(70.7, 99.8, -20.7, 15.1));
                    list.Add(new VCurve(65.8, 99, 5.2, 12.9));
                    list.Add(new VCurve(64.1, 97.7, 2.2, 11.1));
                    list.Add(new VCurve(63.2, 96.3, 10.7, 5.9));
                    list.Add(new VCurve(62, 95.2, -12.5, -16.7));
                    list.Add(new VCurve(59.4, 94.7, -11.7, -10.4));
                    list.Add(new VCurve(52.1, 94.6, -16.1, -0.5));
                    list.Add(new VCurve(49, 94.7, -16.7, -0.9));
                    list.Add(new VCurve(45.7, 94.8, 15.5, -0.2));
                    list.Add(new VCurve(41.3, 95.7, 3.7, -8.9));
                    list.Add(new VCurve(38.3, 97.3, 11.6, -8.4));
                    list.Add(new VCurve(35.9, 98.9, -4.2, 6.8));
                    list.Add(new VCurve(32.9, 99.6, 0.4, 12.5));
                    list.Add(new VCurve(26.8, 97.8, -25.5, 5.9));
                    list.Add(new VCurve(18.6, 95.4, 7.3, -3.7));
                    list.Add(new VCurve(15.8, 94.9, -12.6, -0.9));
                    list.Add(new VCurve(13, 94.4, 13.9, 0.5));
                    list.Add(new VCurve(10.8, 93.9, -4.9, 2));
                    list.Add(new VCurve(8.9, 93.1, 10.6, 8.3));
                    // The smallest first coordinate in the class, 8, occurs here. Moving these
                    // points changes how far the overall outline reaches on that side.
                    list.Add(new VCurve(8, 92, 5.2, 13.4));
                    list.Add(new VCurve(8.4, 88.3, -17.4, 18.5));
                    list.Add(new VCurve(9.4, 85.2, 31.3, -4.4));
                    list.Add(new VCurve(9.2, 83, -10.6, -6.4));
                    list.Add(new VCurve(8.6, 80.7, 6.1, -1.4));
                    list.Add(new VCurve(8.4, 78.6, 1.6, 7.3));
                    list.Add(new VCurve(8.9, 77.1, 8.5, 20.9));
                    list.Add(new VCurve(12.1, 76.3, -22, 14.2));
                    list.Add(new VCurve(15.5, 75.7, 19.6, -10.6));
                    list.Add(new VCurve(17.8, 73.7, 13.2, -9.8));
                    list.Add(new VCurve(18.5, 70.9, -13.2, -14.9));
                    list.Add(new VCurve(16.7, 76.8, 7.6, 37.2));
                    list.Add(new VCurve(12.1, 77.6, -8.4, 16.6));
                    list.Add(new VCurve(9.7, 78.2, 23.5, -24.1));
                    list.Add(new VCurve(9.9, 81.3, -25.9, -24.9));
                    list.Add(new VCurve(10.4, 82.3, -18, -3.1));
                    list.Add(new VCurve(10.9, 83.4, 17.4, 1.5));
                    list.Add(new VCurve(11.1, 84.3, -13.4, 5));
                    list.Add(new VCurve(11.2, 85.5, 0.3, 6.8));
                    list.Add(new VCurve(10.2, 88.3, -22.7, 9.5));
                    list.Add(new VCurve(9.4, 90.9, 24.8, -13.6));
                    list.Add(new VCurve(11.5, 92.4, -23, -26.9));
                    list.Add(new VCurve(16.2, 93.4, -25.9, -1.8));
                    list.Add(new VCurve(21.7, 94.5, 14.7, 0.8));
                    list.Add(new VCurve(25.9, 95.8, -18, 1.4));
                    list.Add(new VCurve(30.5, 97, 11.3, -2.3));
                    list.Add(new VCurve(33.5, 97.3, 9.2, -8.3));
                    list.Add(new VCurve(37.1, 95.7, 9.5, -16.5));
                    list.Add(new VCurve(38.4, 93, 4.7, -18.6));
                    list.Add(new VCurve(38, 89.8, -6.6, -8.1));
                    list.Add(new VCurve(36.9, 86.9, 10.7, -4.9));
                    list.Add(new VCurve(35.8, 84.9, 2.6, -1.4));
                    list.Add(new VCurve(26.4, 71.4, 26.2, -3.2));
                    list.Add(new VCurve(20.1, 69.2, 24.1, -39.3));
                    list.Add(new VCurve(19.3, 68.3, -43.3, 66.7));
                    list.Add(new VCurve(19.2, 66.2, -7.6, 5.7));
                    list.Add(new VCurve(19.7, 63.3, 4.1, 8.5));
                    list.Add(new VCurve(21.1, 60.7, -3.4, 4.6));
                    list.Add(new VCurve(22.3, 58.4, 9.5, -4.5));
                    list.Add(new VCurve(23.8, 54.3, -20.7, -0.3));
                    list.Add(new VCurve(25.4, 50, 15.1, 0.9));
                    list.Add(new VCurve(27.1, 46.6, -7.2, 3));
                    list.Add(new VCurve(29.3, 43.6, 8.1, 6.8));
                    list.Add(new VCurve(36.2, 32.7, 27.8, -7));
                    list.Add(new VCurve(35.3, 15.5, -13.8, 2));
                    list.Add(new VCurve(36.6, 7, 7.7, 10.5));
                    list.Add(new VCurve(42.5, 1.2, -8.6, 17.2));
                    list.Add(new VCurve(48.3, 0.1, -10.1, 12.1));
                    list.Add(new VCurve(54.2, 0.8, -0.9, 7.2));
                    list.Add(new VCurve(59.2, 3.1, 5.2, 9.4));
                    list.Add(new VCurve(64.3, 9.9, -5.4, 13.3));
                    list.Add(new VCurve(65.9, 18.1, 6.3, 12.1));
                    list.Add(new VCurve(67.6, 30, -6.8, -8.4));
                    list.Add(new VCurve(75, 42.1, -5.3, -11.7));
                    list.Add(new VCurve(80.5, 51.2, -8.6, 8.5));
                    list.Add(new VCurve(83.8, 61.9, 6.2, 5.8));
                    list.Add(new VCurve(84.1, 66.6, 8.3, 6));
                    list.Add(new VCurve(83.4, 69.7, 12.2, 8));
                    list.Add(new VCurve(82.3, 70.9, 20.1, 22.9));
                    list.Add(new VCurve(81, 71.9, -20.1, -15.7));
                    list.Add(new VCurve(79.5, 73.9, -1.3, -1));
                    list.Add(new VCurve(77.3, 75.8, -7.8, 10.8));
                    list.Add(new VCurve(73.9, 76.6, -2.6, 13.7));
                    list.Add(new VCurve(72.1, 76.3, 6.2, 5.8));
                    list.Add(new VCurve(70.9, 75.5, 2, 13.4));
                    list.Add(new VCurve(70.1, 74.7, 13.6, 2.7));
                    list.Add(new VCurve(69.5, 73.5, -18.4, 4.2));
                    list.Add(new VCurve(69, 72.4, 25, 1.3));
                    list.Add(new VCurve(66.7, 70.8, 28, -33.2));
                    list.Add(new VCurve(65.1, 73.5, -22.5, -23.1));
                    list.Add(new VCurve(65.5, 78.9, -7.6, -12.3));
                    list.Add(new VCurve(65.6, 89.8, -14.1, 10.1));
                    list.Add(new VCurve(66.6, 95.4, 10.9, -20.9));
                    list.Add(new VCurve(70.6, 97.2, 0.1, -26));
                    list.Add(new VCurve(75.4, 95.2, -3.9, -16.3));
                    list.Add(new VCurve(80.3, 91.5, 18.7, 3.7));
                    list.Add(new VCurve(86.1, 89.1, -18.8, 4.1));
                    list.Add(new VCurve(90.4, 87.1, 15.3, -7.6));
                    list.Add(new VCurve(91.4, 85.2, 20.6, -31.7));
                    list.Add(new VCurve(90, 83.6, -8.7, -16.9));
                    list.Add(new VCurve(87.2, 82.3, -9.5, -5.8));
                    list.Add(new VCurve(84.4, 79.6, -4.5, 21.9));
                    list.Add(new VCurve(83.6, 75.6, 3.5, 11.7));
                    list.Add(new VCurve(84.4, 72.9, 18.5, 19.2));
                    list.Add(new VCurve(84.9, 76.1, 4, -5.9));
                    list.Add(new VCurve(85.7, 78.3, 11.3, -4.7));
                    list.Add(new VCurve(86.8, 79.9, -2.8, -7.6));
                    list.Add(new VCurve(88, 81, 16, -4.6));
                    list.Add(new VCurve(89.2, 81.7, -11.4, -2.3));
                    // Lands on (90.1, 82.2), the VMove point of this case, so the path returns to
                    // its start before the VClose.
                    list.Add(new VCurve(90.1, 82.2, 31.1, 1.2));
                    list.Add(new VClose());
                    break;
            }

            // Returns the filled list for indices 0 to 8, and an empty list for anything else.
            return list;
        }

        /// <summary>
        /// Must equal the number of case labels in Vectors, which run 0 to 8. Adding or removing a
        /// case without updating this value breaks the agreement between Count and the indices that
        /// return elements.
        /// </summary>
        public override int Count
        {
            get
            {
                return 9;
            }
        }
    }
}
