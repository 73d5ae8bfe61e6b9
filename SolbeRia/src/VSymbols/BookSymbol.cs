/*
 * Builds a book icon from three closed paths selected by index. Vectors fills a fresh list for the
 * requested index from one switch case. Case 00 is the book's outline, and cases 01 and 02 are two
 * slanted bars that lie within it. Count reports the three indices that yield a path, and any
 * other index returns an empty list. Every point falls between 1.3 and 98.7 on x and between 4.6
 * and 95.4 on y.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Holds no fields, and Category, Name and Count are constants, so the output depends only on
    /// the index asked for.
    /// </summary>
    public class BookSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.MiscIcons; } }
        public override Symbols Name { get { return Symbols.Book; } }

        /// <summary>
        /// Builds a new list on every call. An Index outside 00–02 matches no case, so the method
        /// returns the list empty.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var Elms = new List<IVElement>();
            switch (Index)
            {
                // One closed path that ends where it began, at (97.6, 25.3). It runs down to
                // (16.1, 95.4), then climbs the left side in many short curves from about (1.5,
                // 75.4) up to (33.6, 4.9), and crosses the top to (81.5, 4.6). From there it
                // returns inside its own outer edge through (61.3, 80.3), (9.9, 80.3) and (70.7,
                // 87.8). As a result, this single path carries both the outer border and an inner
                // line.
                case 00:
                    //Book
                    Elms.Add(new VMove(97.6, 25.3));
                    Elms.Add(new VCurve(98.7, 32.9, -2.4, 24.4));
                    Elms.Add(new VLine(82.4, 86.5));
                    Elms.Add(new VCurve(77.9, 92.8, -2.1, 16.4));
                    Elms.Add(new VCurve(70.7, 95.4, 2.9, 16.7));
                    Elms.Add(new VLine(16.1, 95.4));
                    Elms.Add(new VCurve(7.3, 92.3, -4.1, 16.5));
                    Elms.Add(new VCurve(1.4, 84.5, 2, 15.0));
                    Elms.Add(new VCurve(1.3, 77.0, 3, 18.1));
                    Elms.Add(new VCurve(1.5, 75.4, -35.4, 1.6));
                    Elms.Add(new VCurve(1.7, 73.2, 12.3, -1.4));
                    Elms.Add(new VCurve(1.5, 71.9, -14.1, -9.7));
                    Elms.Add(new VCurve(1.4, 70.8, 20.7, 9.6));
                    Elms.Add(new VCurve(1.8, 69.5, -1.1, 9.1));
                    Elms.Add(new VCurve(2.8, 68.1, -9.5, 2.9));
                    Elms.Add(new VCurve(3.8, 66.7, 9.5, -2.9));
                    Elms.Add(new VCurve(6.4, 61.3, -6.6, -3.8));
                    Elms.Add(new VCurve(8.2, 55.9, 9.9, -4.4));
                    Elms.Add(new VCurve(8.2, 54.1, -16.5, -9.4));
                    Elms.Add(new VCurve(8.2, 52.5, 21.6, 7.7));
                    Elms.Add(new VCurve(9.2, 50.8, -16.5, 9.6));
                    Elms.Add(new VCurve(10.2, 49.5, 26.9, -4.0));
                    Elms.Add(new VCurve(12.7, 44.0, -9.0, -4.1));
                    Elms.Add(new VCurve(14.2, 38.7, 13.8, -5.6));
                    Elms.Add(new VCurve(14.0, 36.8, -22.3, -5.3));
                    Elms.Add(new VCurve(14.1, 35.2, 31.9, 14.0));
                    Elms.Add(new VCurve(15.4, 33.4, -15.7, 11.6));
                    Elms.Add(new VCurve(16.7, 32.0, 29.8, -2.0));
                    Elms.Add(new VCurve(19.2, 27.0, -16.4, -5.6));
                    Elms.Add(new VCurve(20.8, 21.3, 12.5, -6.5));
                    Elms.Add(new VCurve(20.6, 19.8, -19.5, -7.5));
                    Elms.Add(new VCurve(20.5, 18.2, 16.8, 10.1));
                    Elms.Add(new VCurve(21.1, 17.2, -10.0, 8.9));
                    Elms.Add(new VCurve(22.1, 15.8, -8.3, 2.2));
                    Elms.Add(new VCurve(23.1, 14.6, 13.0, -1.4));
                    Elms.Add(new VCurve(24.1, 12.8, -8.6, -3.8));
                    Elms.Add(new VCurve(25.0, 10.7, 3.4, -1.4));
                    Elms.Add(new VCurve(25.9, 8.6, -5.0, 1.9));
                    Elms.Add(new VCurve(27.1, 6.7, 7.6, 5.4));
                    Elms.Add(new VCurve(28.7, 5.3, -5.5, 7.7));
                    Elms.Add(new VCurve(30.8, 4.6, .4, 14.4));
                    Elms.Add(new VCurve(33.6, 4.9, -9.6, 5.7));
                    Elms.Add(new VLine(33.5, 5.1));
                    Elms.Add(new VCurve(36.5, 4.6, 25.3, 4.4));
                    Elms.Add(new VLine(81.5, 4.6));
                    Elms.Add(new VCurve(88.3, 7.9, 2.3, 25.7));
                    Elms.Add(new VCurve(89.4, 15.6, -3.6, 24.3));
                    Elms.Add(new VLine(73.2, 69.2));
                    Elms.Add(new VCurve(68.9, 78.2, 22.7, 10.4));
                    Elms.Add(new VCurve(61.3, 80.3, -17.5, 18.1));
                    Elms.Add(new VLine(9.9, 80.3));
                    Elms.Add(new VCurve(7.7, 81.2, 11.5, -24.3));
                    Elms.Add(new VCurve(7.6, 83.7, -12.2, -24.7));
                    Elms.Add(new VCurve(16.1, 87.8, -17.4, -32.8));
                    Elms.Add(new VLine(70.7, 87.8));
                    Elms.Add(new VCurve(74.0, 86.9, -1.9, -13.3));
                    Elms.Add(new VCurve(76.1, 84.5, 3.9, -19.6));
                    Elms.Add(new VLine(93.8, 26.1));
                    Elms.Add(new VCurve(94.1, 22.7, -10.6, -8.8));
                    Elms.Add(new VCurve(97.6, 25.3, 4.2, 14.1));
                    Elms.Add(new VClose());
                    break;
                // A slanted bar spanning y 19.7–27.3, with its left end around x 34.7–36.9 and its
                // right end around x 74.4–75.7.
                case 01:
                    Elms.Add(new VMove(34.7, 25.4));
                    Elms.Add(new VCurve(34.8, 26.7, 5.8, -22.7));
                    Elms.Add(new VCurve(36.0, 27.3, -7.1, -27.1));
                    Elms.Add(new VLine(72.0, 27.3));
                    Elms.Add(new VCurve(73.5, 26.7, -5.2, -16.7));
                    Elms.Add(new VCurve(74.5, 25.4, 4.0, -16.0));
                    Elms.Add(new VLine(75.7, 21.6));
                    Elms.Add(new VCurve(75.6, 20.3, 5.8, -22.7));
                    Elms.Add(new VCurve(74.4, 19.7, -7.1, -27.1));
                    Elms.Add(new VLine(38.4, 19.7));
                    Elms.Add(new VCurve(36.9, 20.3, -5.2, -16.7));
                    Elms.Add(new VCurve(36.0, 21.6, 3.9, -16.0));
                    Elms.Add(new VClose());
                    break;
                // The case 01 bar shifted by −4.9 on x and +15.1 on y. For example, (34.7, 25.4)
                // becomes (29.8, 40.5) and (72.0, 27.3) becomes (67.1, 42.4). The last two
                // arguments of each VCurve are unchanged from case 01.
                case 02:
                    Elms.Add(new VMove(29.8, 40.5));
                    Elms.Add(new VCurve(29.9, 41.9, 5.8, -22.7));
                    Elms.Add(new VCurve(31.1, 42.4, -7.1, -27.1));
                    Elms.Add(new VLine(67.1, 42.4));
                    Elms.Add(new VCurve(68.6, 41.9, -5.2, -16.7));
                    Elms.Add(new VCurve(69.5, 40.5, 3.9, -16.0));
                    Elms.Add(new VLine(70.8, 36.8));
                    Elms.Add(new VCurve(70.7, 35.4, 5.8, -22.7));
                    Elms.Add(new VCurve(69.5, 34.9, -7.1, -27.1));
                    Elms.Add(new VLine(33.5, 34.9));
                    Elms.Add(new VCurve(32.0, 35.4, -5.2, -16.7));
                    Elms.Add(new VCurve(31.0, 36.8, 3.9, -16.0));
                    Elms.Add(new VClose());
                    break;
            }
            // Also reached for unmatched indices, which return the empty list created at the
            // start.
            return Elms;
        }
        /// <summary>
        /// Equals the three case labels, 00 to 02, and must change whenever a case is added to or
        /// removed from the switch.
        /// </summary>
        public override int Count { get { return 3; } }
    }
}
