/*
 * Supplies vector outlines for two icons, each as an AVSymbol subclass that reports a category, a
 * Symbols name, a path count and, per index, a list of path elements. Vectors builds a new list on
 * each call by switching on Index, so paths 0 to Count-1 can be fetched one at a time. Each path
 * opens with VMove, continues with VLine and VCurve steps, returns to its starting point and ends
 * with VClose. All coordinates stay within 0 to 100 on both axes, and no state is kept between
 * calls.
 */
namespace SolbeRia.Art.VSymbols
{
	using System.Collections.Generic;

    /// <summary>
    /// Path 0 is a body touching x 0, and paths 1 to 3 are arcs whose outer edges reach x 69.2,
    /// 84.6 and 100.
    /// </summary>
    public class VolumeUpSymbol : AVSymbol
    {
        /// <summary>
        /// Fixed value that no index or options change; WarningSymbol below uses TextIcons instead.
        /// </summary>
        public override SymbolCategories Category { get { return SymbolCategories.VideoPlayerIcons; } }

        public override Symbols Name { get { return Symbols.VolumeUp; } }

        /// <summary>
        /// Returns the elements of path Index from fixed literals, so two calls with the same Index
        /// give equal but separate lists.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> elements = new List<IVElement>();
            // Only indices 0 to 3 have a case; any other value, negatives included, matches
            // nothing and the empty list is returned.
            switch (Index)
            {
                // Closed body: a straight edge at x 46.2 from y 17.3 to 82.7, a step in to x 19.6,
                // then out to the edge at x 0 between y 38.5 and 61.5. It comes back so the last
                // curve ends exactly on the VMove point.
                case 0:
                    elements.Add(new VMove(46.2, 17.3));
                    elements.Add(new VLine(46.2, 82.7));
                    elements.Add(new VCurve(45, 85.4, -1, 20.7));
                    elements.Add(new VCurve(42.3, 86.5, 1, 20.7));
                    elements.Add(new VCurve(39.6, 85.4, -1, 20.7));
                    elements.Add(new VLine(19.6, 65.4));
                    elements.Add(new VLine(3.8, 65.4));
                    elements.Add(new VCurve(1.1, 64.2, -1, 20.7));
                    elements.Add(new VCurve(0, 61.5, 1, 20.7));
                    elements.Add(new VLine(0, 38.5));
                    elements.Add(new VCurve(1.1, 35.8, -1, 20.7));
                    elements.Add(new VCurve(3.8, 34.6, 1, 20.7));
                    elements.Add(new VLine(19.6, 34.6));
                    elements.Add(new VLine(39.6, 14.6));
                    elements.Add(new VCurve(42.3, 13.5, 1, 20.7));
                    elements.Add(new VCurve(45, 14.6, -1, 20.7));
                    elements.Add(new VCurve(46.2, 17.3, 1, 20.7));
                    elements.Add(new VClose());
                    break;

                // Innermost arc, mirrored about y 50: a point (x, y) on one half has a partner (x,
                // 100 - y) on the other, for example (66.7, 58.5) and (66.7, 41.5). The outer edge
                // peaks at x 69.2 and the inner at 61.5.
                case 1:
                    elements.Add(new VMove(69.2, 50));
                    elements.Add(new VCurve(66.7, 58.5, -0.7, 14.8));
                    elements.Add(new VCurve(59.9, 64.1, 1, 15.9));
                    elements.Add(new VCurve(58.4, 64.4, -7.7, 11.5));
                    elements.Add(new VCurve(55.7, 63.3, -0.6, 20.3));
                    elements.Add(new VCurve(54.6, 60.6, -0.5, 21.1));
                    elements.Add(new VCurve(55.3, 58.4, 3.1, 17.9));
                    elements.Add(new VCurve(57, 56.9, -1.5, 8.2));
                    elements.Add(new VCurve(59.1, 55.6, -1.4, -2));
                    elements.Add(new VCurve(60.8, 53.4, -5.4, -11.5));
                    elements.Add(new VCurve(61.5, 50, -7.1, -12));
                    elements.Add(new VCurve(60.8, 46.6, 7.1, -12));
                    elements.Add(new VCurve(59.1, 44.4, 5.4, -11.5));
                    elements.Add(new VCurve(57, 43.1, 1.4, -2));
                    elements.Add(new VCurve(55.3, 41.6, 1.5, 8.2));
                    elements.Add(new VCurve(54.6, 39.4, -3.1, 17.9));
                    elements.Add(new VCurve(55.7, 36.7, 0.5, 21.1));
                    elements.Add(new VCurve(58.4, 35.6, 0.6, 20.3));
                    elements.Add(new VCurve(59.9, 35.9, 7.7, 11.5));
                    elements.Add(new VCurve(66.7, 41.5, -1.3, 16.3));
                    elements.Add(new VCurve(69.2, 50, 0.9, 14.7));
                    elements.Add(new VClose());
                    break;

                // Middle arc in the same mirrored form; its outer edge at x 84.6 and inner edge at
                // 76.9 make it 7.7 units thick at y 50, the same as the arc before it.
                case 2:
                    elements.Add(new VMove(84.6, 50));
                    elements.Add(new VCurve(79.5, 67, -0.3, 14.9));
                    elements.Add(new VCurve(66, 78.3, 0.5, 15.2));
                    elements.Add(new VCurve(64.5, 78.6, 3.8, 9.2));
                    elements.Add(new VCurve(61.7, 77.5, 0.1, 20.7));
                    elements.Add(new VCurve(60.6, 74.8, 1, 20.7));
                    elements.Add(new VCurve(62.9, 71.2, -4, 30.4));
                    elements.Add(new VCurve(67.5, 68.6, 21.7, -3.4));
                    elements.Add(new VCurve(74.4, 60.4, 0, -12));
                    elements.Add(new VCurve(76.9, 50, -0.2, -12));
                    elements.Add(new VCurve(74.4, 39.6, 0.2, -12));
                    elements.Add(new VCurve(67.5, 31.4, 0, -12));
                    elements.Add(new VCurve(62.9, 28.8, -21.7, -3.4));
                    elements.Add(new VCurve(60.6, 25.2, 4, 30.4));
                    elements.Add(new VCurve(61.7, 22.5, -1, 20.7));
                    elements.Add(new VCurve(64.4, 21.4, 1, 20.7));
                    elements.Add(new VCurve(66, 21.7, -1.8, 9.3));
                    elements.Add(new VCurve(79.5, 33, -0.5, 15.2));
                    elements.Add(new VCurve(84.6, 50, 0.3, 14.9));
                    elements.Add(new VClose());
                    break;

                // Outermost arc, also 7.7 thick at y 50 (100 minus 92.3), spanning y 7.3 to 92.7,
                // the widest vertical reach of the symbol.
                case 3:
                    elements.Add(new VMove(100, 50));
                    elements.Add(new VCurve(92.4, 75.4, -0.1, 15));
                    elements.Add(new VCurve(72.1, 92.4, 0.1, 14.9));
                    elements.Add(new VCurve(70.5, 92.7, 1.8, 9.3));
                    elements.Add(new VCurve(67.8, 91.6, -1, 20.7));
                    elements.Add(new VCurve(66.6, 88.9, 1, 20.7));
                    elements.Add(new VCurve(69, 85.3, -7.5, 28.1));
                    elements.Add(new VCurve(70.3, 84.7, -17.6, 2.7));
                    elements.Add(new VCurve(71.7, 84.1, 17.6, -2.7));
                    elements.Add(new VCurve(76.6, 81, 4.1, -3.2));
                    elements.Add(new VCurve(88.2, 67.4, 0.1, -11.8));
                    elements.Add(new VCurve(92.3, 50, -0.1, -12));
                    elements.Add(new VCurve(88.2, 32.6, 0.1, -12));
                    elements.Add(new VCurve(76.6, 19, -0.1, -11.8));
                    elements.Add(new VCurve(71.7, 15.9, -4.1, -3.2));
                    elements.Add(new VCurve(70.3, 15.3, -17.6, -2.7));
                    elements.Add(new VCurve(69, 14.7, 17.6, 2.7));
                    elements.Add(new VCurve(66.6, 11.1, 7.5, 28.1));
                    elements.Add(new VCurve(67.8, 8.4, -1, 20.7));
                    elements.Add(new VCurve(70.5, 7.3, 1, 20.7));
                    elements.Add(new VCurve(72.1, 7.6, -1.8, 9.3));
                    elements.Add(new VCurve(92.4, 24.6, -0.1, 14.9));
                    elements.Add(new VCurve(100, 50, 0.1, 15));
                    elements.Add(new VClose());
                    break;
            }

            return elements;
        }
        /// <summary>
        /// Must equal the number of cases in Vectors; raising it without adding a case makes the
        /// extra index return an empty list.
        /// </summary>
        public override int Count
        {
            get { return 4; }
        }
    }

    /// <summary>
    /// Three paths, all symmetric about x 50: a rounded bar, a tapered bar, and a triangle whose
    /// range holds both.
    /// </summary>
    public class WarningSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.TextIcons; } }

        public override Symbols Name { get { return Symbols.Warning; } }

        /// <summary>
        /// Fills the list only for indices 0 to 2 and leaves it empty otherwise.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> elements = new List<IVElement>();
            switch (Index)
            {
                // Rounded rectangle from x 43 to 57 and y 67.5 to 81.5, each corner built from two
                // curves, e.g. (56.5, 68) then (55.2, 67.5).
                case 0:
                    elements.Add(new VMove(57, 79.7));
                    elements.Add(new VLine(57, 69.3));
                    elements.Add(new VCurve(56.5, 68, 1.2, -20.7));
                    elements.Add(new VCurve(55.2, 67.5, 1, -20.7));
                    elements.Add(new VLine(44.8, 67.5));
                    elements.Add(new VCurve(43.5, 68, -1, -20.7));
                    elements.Add(new VCurve(43, 69.3, -1.2, -20.7));
                    elements.Add(new VLine(43, 79.7));
                    elements.Add(new VCurve(43.5, 81, 1.2, -20.7));
                    elements.Add(new VCurve(44.8, 81.5, 1, -20.7));
                    elements.Add(new VLine(55.2, 81.5));
                    elements.Add(new VCurve(56.5, 81, -1, -20.7));
                    elements.Add(new VCurve(57, 79.7, -1.2, -20.7));
                    elements.Add(new VClose());
                    break;

                // Tapered bar between y 32.5 and 60.5: its edge at y 32.5 runs from x 44 to 56,
                // while the edge at y 60.5 runs from 44.9 to 55, 7 units before the rectangle of
                // path 0.
                case 1:
                    elements.Add(new VMove(56.9, 59.2));
                    elements.Add(new VLine(57.9, 34.2));
                    elements.Add(new VCurve(57.3, 33.1, -0.5, -26));
                    elements.Add(new VCurve(56, 32.5, 12.1, -17.4));
                    elements.Add(new VLine(44, 32.5));
                    elements.Add(new VCurve(42.7, 33.1, -12.1, -17.4));
                    elements.Add(new VCurve(42.1, 34.3, -4.3, -25.9));
                    elements.Add(new VLine(43.1, 59.2));
                    elements.Add(new VCurve(43.6, 60.1, -5.7, -26.9));
                    elements.Add(new VCurve(44.9, 60.5, -4.3, -14.7));
                    elements.Add(new VLine(55, 60.5));
                    elements.Add(new VCurve(56.3, 60.1, 5.3, -15.3));
                    elements.Add(new VCurve(56.9, 59.2, 4.1, -23.1));
                    elements.Add(new VClose());
                    break;

                // Triangle with a rounded tip at (50, 4.5) and a base along y 95.5 from x 8 to 92.
                // Its sloped sides are straight VLine steps, and paired x values such as 56.1 and
                // 43.9 sum to 100, keeping it symmetric about x 50.
                case 2:
                    elements.Add(new VMove(56.1, 8.2));
                    elements.Add(new VLine(98.1, 85.1));
                    elements.Add(new VCurve(98, 92, -0.5, 28.6));
                    elements.Add(new VCurve(95.4, 94.5, -0.3, 13.2));
                    elements.Add(new VCurve(92, 95.5, 0, 13.4));
                    elements.Add(new VLine(8, 95.5));
                    elements.Add(new VCurve(4.6, 94.5, 0, 13.4));
                    elements.Add(new VCurve(2, 92, 0.3, 13.2));
                    elements.Add(new VCurve(1.9, 85.1, 0.5, 28.6));
                    elements.Add(new VLine(43.9, 8.2));
                    elements.Add(new VCurve(46.4, 5.5, 0.3, 13.5));
                    elements.Add(new VCurve(50, 4.5, 0, 13.8));
                    elements.Add(new VCurve(53.6, 5.5, 0, 13.8));
                    elements.Add(new VCurve(56.1, 8.2, -0.3, 13.5));
                    elements.Add(new VClose());
                    break;
            }

            return elements;
        }
        /// <summary>
        /// Matches the three cases 0 to 2 in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 3; }
        }
    }
}
