/*
 * Builds a bomb icon as seven separate closed paths, and a caller gets one path per index. Vectors
 * makes a fresh list on each call and switches on Index. Each case adds one VMove, then VLine and
 * VCurve steps, then a VClose. Count tells the caller that indices 0 through Count − 1 each yield
 * a path. Every point lies between 0 and 100 on both axes, so all seven paths share one square
 * coordinate space.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Holds no fields, and Category, Name and Count are constants, so every instance gives the
    /// same output for the same index.
    /// </summary>
    public class BombSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.MiscIcons; } }
        public override Symbols Name { get { return Symbols.Bomb; } }

        /// <summary>
        /// Returns a new list on each call, so the caller may keep or change it without affecting
        /// later calls. The result depends only on Index. An index with no case falls through the
        /// switch and returns an empty list rather than throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var Elms = new List<IVElement>();
            switch (Index) {
                // Starts and ends at the same point, (31.9, 32.9), and lies entirely inside the
                // body traced by case 01.
                case 00:
                    //Bomb Top 
                    Elms.Add(new VMove(31.9, 32.9));
                    Elms.Add(new VCurve(30.0, 30.9, 1.0, -21.0));
                    Elms.Add(new VCurve(27.2, 30.9, -1.0, -20.4));
                    Elms.Add(new VCurve(16.6, 38.0, -.2, -10.1));
                    Elms.Add(new VCurve(9.5, 48.7, .2, -10.1));
                    Elms.Add(new VCurve(9.5, 51.4, 1.0, -20.4));
                    Elms.Add(new VCurve(11.4, 53.3, -1.0, -21.0));
                    Elms.Add(new VCurve(12.8, 53.6, 6.1, -9.2));
                    Elms.Add(new VCurve(16.1, 51.3, -1.5, -32.3));
                    Elms.Add(new VCurve(21.6, 43.1, -.2, 10.2));
                    Elms.Add(new VCurve(29.9, 37.6, .2, 10.2));
                    Elms.Add(new VCurve(31.9, 35.6, 1.4, -20.0));
                    Elms.Add(new VCurve(31.9, 32.9, -1.0, -20.4));
                    Elms.Add(new VClose());
                    break;
                // The body is close to a circle of radius 39.3 centred on (39.3, 60.7): its
                // leftmost and rightmost points are x 0.0 and 78.6 at y 60.7, and its top and
                // bottom are y 21.4 and 100.0 at x 39.3. The path leaves the circle at (58.4,
                // 26.4) and (73.6, 41.6) to run out along the neck to the short diagonal edge from
                // (84.4, 13.0) to (87.0, 15.6).
                case 01:
                    //Bomb Main
                    Elms.Add(new VMove(84.4, 13.0));
                    Elms.Add(new VLine(87.0, 15.6));
                    Elms.Add(new VLine(73.4, 29.1));
                    Elms.Add(new VLine(77.2, 32.9));
                    Elms.Add(new VCurve(78.2, 35.5, .4, 20.7));
                    Elms.Add(new VCurve(77.2, 38.0, -.4, 20.7));
                    Elms.Add(new VLine(73.6, 41.6));
                    Elms.Add(new VCurve(78.6, 60.7, .3, 12.9));
                    Elms.Add(new VCurve(75.5, 76.0, .2, 10.2));
                    Elms.Add(new VCurve(67.1, 88.5, 1.5, 9.7));
                    Elms.Add(new VCurve(54.5, 96.9, -1.5, 9.7));
                    Elms.Add(new VCurve(39.3, 100.0, -.2, 10.2));
                    Elms.Add(new VCurve(24.0, 96.9, .2, 10.2));
                    Elms.Add(new VCurve(11.5, 88.5, 1.5, 9.7));
                    Elms.Add(new VCurve(3.1, 76.0, -1.5, 9.7));
                    Elms.Add(new VCurve(0.0, 60.7, -.2, 10.2));
                    Elms.Add(new VCurve(3.1, 45.5, .2, 10.2));
                    Elms.Add(new VCurve(11.5, 32.9, 1.5, 9.7));
                    Elms.Add(new VCurve(24.0, 24.5, -1.5, 9.7));
                    Elms.Add(new VCurve(39.3, 21.4, -.2, 10.2));
                    Elms.Add(new VCurve(58.4, 26.4, -.3, 12.9));
                    Elms.Add(new VLine(62.0, 22.8));
                    Elms.Add(new VCurve(64.5, 21.8, .4, 20.7));
                    Elms.Add(new VCurve(67.1, 22.8, -.4, 20.7));
                    Elms.Add(new VLine(70.9, 26.6));
                    Elms.Add(new VClose());
                    break;
                // Cases 02 to 06 are five small rounded bars set around the point (87.5, 12.5),
                // just past the neck tip of case 01. This bar and case 06 mirror each other about
                // x = 87.5, because their x ranges 76.8–85.4 and 89.6–98.2 sum pairwise to 175.
                case 02:
                    //Laser 1st
                    Elms.Add(new VMove(84.9, 9.9));
                    Elms.Add(new VCurve(83.6, 10.4, 4.8, 20.5));
                    Elms.Add(new VCurve(82.4, 9.9, -2.5, 20.7));
                    Elms.Add(new VLine(77.3, 4.9));
                    Elms.Add(new VCurve(76.8, 3.6, 1.0, 19.2));
                    Elms.Add(new VCurve(77.3, 2.3, -1.0, 19.2));
                    Elms.Add(new VCurve(78.6, 1.8, 1.0, 19.2));
                    Elms.Add(new VCurve(79.9, 2.3, -1.0, 19.2));
                    Elms.Add(new VLine(84.9, 7.4));
                    Elms.Add(new VCurve(85.4, 8.6, -.1, 22.3));
                    Elms.Add(new VCurve(84.9, 9.9, .1, 22.3));
                    Elms.Add(new VClose());
                    break;
                // The diagonal bar below and to the right of (87.5, 12.5), spanning x 89.6–98.2
                // and y 14.6–23.2.
                case 03:
                    Elms.Add(new VMove(97.7, 22.7));
                    Elms.Add(new VCurve(96.4, 23.2, 4.8, 17.7));
                    Elms.Add(new VCurve(95.1, 22.7, -4.8, 17.7));
                    Elms.Add(new VLine(90.1, 17.6));
                    Elms.Add(new VCurve(89.6, 16.4, -.1, 22.3));
                    Elms.Add(new VCurve(90.1, 15.1, .1, 22.3));
                    Elms.Add(new VCurve(91.4, 14.6, -.1, 22.3));
                    Elms.Add(new VCurve(92.6, 15.1, .1, 22.3));
                    Elms.Add(new VLine(97.7, 20.1));
                    Elms.Add(new VCurve(98.2, 21.4, 1.0, 19.2));
                    Elms.Add(new VCurve(97.7, 22.7, -1.0, 19.2));
                    Elms.Add(new VClose());
                    break;
                // Horizontal bar to the right of (87.5, 12.5), spanning x 91.1–100.0 and centred
                // on y 12.5, since (10.7 + 14.3) / 2 = 12.5.
                case 04:
                    Elms.Add(new VMove(100.0, 12.5));
                    Elms.Add(new VCurve(99.5, 13.8, 2.8, 20.7));
                    Elms.Add(new VCurve(98.2, 14.3, -2.8, 20.7));
                    Elms.Add(new VLine(92.9, 14.3));
                    Elms.Add(new VCurve(91.6, 13.8, 2.8, 20.7));
                    Elms.Add(new VCurve(91.1, 12.5, -2.8, 20.7));
                    Elms.Add(new VCurve(91.6, 11.2, 2.8, 20.7));
                    Elms.Add(new VCurve(92.9, 10.7, -2.8, 20.7));
                    Elms.Add(new VLine(98.2, 10.7));
                    Elms.Add(new VCurve(99.5, 11.2, 2.8, 20.7));
                    Elms.Add(new VCurve(100.0, 12.5, -2.8, 20.7));
                    Elms.Add(new VClose());
                    break;
                // Vertical bar spanning y 0.0–8.9 and centred on x 87.5, since (85.7 + 89.3) / 2 =
                // 87.5.
                case 05:
                    Elms.Add(new VMove(89.3, 1.8));
                    Elms.Add(new VLine(89.3, 7.1));
                    Elms.Add(new VCurve(88.8, 8.4, 2.8, 20.7));
                    Elms.Add(new VCurve(87.5, 8.9, -2.8, 20.7));
                    Elms.Add(new VCurve(86.2, 8.4, 2.8, 20.7));
                    Elms.Add(new VCurve(85.7, 7.1, -2.8, 20.7));
                    Elms.Add(new VLine(85.7, 1.8));
                    Elms.Add(new VCurve(86.2, 0.5, 2.8, 20.7));
                    Elms.Add(new VCurve(87.5, 0.0, -2.8, 20.7));
                    Elms.Add(new VCurve(88.8, 0.5, 2.8, 20.7));
                    Elms.Add(new VCurve(89.3, 1.8, -2.8, 20.7));
                    Elms.Add(new VClose());
                    break;
                // Mirror of case 02 about x = 87.5, with the same y range, 1.8–10.4.
                case 06:
                    Elms.Add(new VMove(97.7, 4.9));
                    Elms.Add(new VLine(92.6, 9.9));
                    Elms.Add(new VCurve(91.4, 10.4, 4.8, 20.5));
                    Elms.Add(new VCurve(90.1, 9.9, -2.5, 20.7));
                    Elms.Add(new VCurve(89.6, 8.6, -.1, 22.3));
                    Elms.Add(new VCurve(90.1, 7.4, .1, 22.3));
                    Elms.Add(new VLine(95.1, 2.3));
                    Elms.Add(new VCurve(96.4, 1.8, 1.0, 19.2));
                    Elms.Add(new VCurve(97.7, 2.3, -1.0, 19.2));
                    Elms.Add(new VCurve(98.2, 3.6, 1.0, 19.2));
                    Elms.Add(new VCurve(97.7, 4.9, -1.0, 19.2));
                    Elms.Add(new VClose());
                    break;
            }
            return Elms;
        }

        /// <summary>
        /// Equals the number of case labels, 0 through 6. If a case is added or removed, this value
        /// has to change with it, or callers looping to Count will either miss a path or receive
        /// empty lists.
        /// </summary>
        public override int Count { get { return 7; } }
    }
}
