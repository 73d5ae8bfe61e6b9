/*
 * Supplies the two closed outlines of a vector symbol registered under Symbols.Key in the
 * SecurityIcons category by overriding the AVSymbol members. A caller passes a path index to
 * Vectors and gets back a newly built list of move, curve, line and close elements for that one
 * path, while Count reports how many indices carry a path. All coordinates fall between 0 and 100
 * on both axes, so both paths share one square drawing space. Each call allocates its own list, so
 * no state is kept between calls or shared between instances.
 */
using System;
using System.Collections.Generic;
using SolbeRia.Art.VSymbols;

namespace SolbeRia.Art.VSymbols
{
    public class KeySymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.SecurityIcons; } }
        public override Symbols Name { get { return Symbols.Key; } }
        /// <summary>
        /// The switch on Index picks exactly one path; an index with no matching case leaves the
        /// list empty, so anything outside 0 to Count minus one returns zero elements instead of
        /// throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var Element = new List<IVElement>();
            switch (Index)
            {
                // Smaller outline, bounded by x 11.4 to 49.4 and y 14.1 to 52.1, made only of
                // curves; the final curve lands on the start point (49.4, 25.5) before the close
                // element.
                case 0: //Path
                    Element.Add(new VMove(49.4, 25.5));
                    Element.Add(new VCurve(46.1, 17.4, 0.3, -20.7));
                    Element.Add(new VCurve(38.0, 14.1, -0.3, -20.7));
                    Element.Add(new VCurve(29.9, 17.4, 0.3, -20.7));
                    Element.Add(new VCurve(26.6, 25.5, -0.3, -20.7));
                    Element.Add(new VCurve(27.7, 30.5, -1.9, -11.0));
                    Element.Add(new VCurve(22.8, 29.3, 1.9, -11.0));
                    Element.Add(new VCurve(14.7, 32.7, 0.3, -20.7));
                    Element.Add(new VCurve(11.4, 40.7, -0.3, -20.7));
                    Element.Add(new VCurve(14.7, 48.8, 0.3, -20.7));
                    Element.Add(new VCurve(22.8, 52.1, -0.3, -20.7));
                    Element.Add(new VCurve(30.9, 48.8, 0.3, -20.7));
                    Element.Add(new VCurve(34.2, 40.7, -0.3, -20.7));
                    Element.Add(new VCurve(33.1, 35.8, -1.9, -11.0));
                    Element.Add(new VCurve(38.0, 36.9, 1.9, -11.0));
                    Element.Add(new VCurve(46.1, 33.6, 0.3, -20.7));
                    Element.Add(new VCurve(49.4, 25.5, -0.3, -20.7));
                    Element.Add(new VClose());
                    break;
                // Larger outline reaching the full width, x 0 to 100, and y 2.7 to 97.3, mixing
                // curves with a few straight edges.
                case 1: //Path
                    Element.Add(new VMove(100.0, 67.3));
                    Element.Add(new VCurve(97.1, 71.3, -33.4, 12.3));
                    Element.Add(new VCurve(93.2, 74.2, 33.4, 12.3));
                    Element.Add(new VCurve(91.5, 73.2, -26.0, 13.5));
                    Element.Add(new VCurve(89.3, 71.3, 1.2, 2.5));
                    Element.Add(new VCurve(87.0, 68.9, -6.7, 0.8));
                    Element.Add(new VCurve(85.6, 67.3, 38.1, -0.4));
                    Element.Add(new VLine(79.9, 73.1));
                    Element.Add(new VLine(92.9, 86.1));
                    Element.Add(new VCurve(94.6, 90.2, -0.3, 20.7));
                    Element.Add(new VCurve(92.3, 95.0, -7.9, 20.3));
                    Element.Add(new VCurve(87.5, 97.3, 7.9, 20.3));
                    Element.Add(new VCurve(83.4, 95.6, 0.3, 20.7));
                    // Straight diagonal from (83.4, 95.6) to (43.6, 55.8): x and y both drop by
                    // 39.8, so this edge runs at exactly 45 degrees.
                    Element.Add(new VLine(43.6, 55.8));
                    Element.Add(new VCurve(21.9, 63.5, 4.1, 16.5));
                    Element.Add(new VCurve(6.1, 57.5, 3.4, 20.6));
                    Element.Add(new VCurve(0.0, 41.7, -3.4, 20.6));
                    Element.Add(new VCurve(5.6, 23.1, -3.2, 14.2));
                    Element.Add(new VCurve(20.4, 8.3, 0.0, 11.7));
                    Element.Add(new VCurve(39.0, 2.7, 3.2, 14.2));
                    Element.Add(new VCurve(54.8, 8.8, 3.4, 20.6));
                    Element.Add(new VCurve(60.8, 24.6, -3.4, 20.6));
                    Element.Add(new VCurve(53.1, 46.3, -4.1, 16.5));
                    // Second diagonal, from (53.1, 46.3) to (74.2, 67.3), rises by 21.1 in x and
                    // 21.0 in y, so it runs almost parallel to the edge added above.
                    Element.Add(new VLine(74.2, 67.3));
                    Element.Add(new VLine(79.9, 61.6));
                    Element.Add(new VCurve(78.3, 60.2, -38.1, -0.4));
                    Element.Add(new VCurve(75.9, 57.9, 6.7, 0.8));
                    Element.Add(new VCurve(74.0, 55.7, -1.2, 2.5));
                    Element.Add(new VCurve(73.0, 54.0, 26.0, 13.5));
                    Element.Add(new VCurve(75.9, 50.1, -33.4, 12.3));
                    Element.Add(new VCurve(79.9, 47.2, 33.4, 12.3));
                    Element.Add(new VCurve(81.2, 47.8, -2.5, 20.7));
                    Element.Add(new VCurve(84.0, 50.4, -36.7, -0.2));
                    Element.Add(new VCurve(88.8, 55.2, -1.4, 0.2));
                    Element.Add(new VCurve(94.0, 60.3, -1.9, 0.4));
                    Element.Add(new VCurve(98.3, 64.9, 9.2, 1.6));
                    Element.Add(new VCurve(100.0, 67.3, 36.8, 9.1));
                    Element.Add(new VClose());
                    break;
            }
            // The list is always returned, empty or not, so callers never receive null from this
            // method.
            return Element;
        }
        /// <summary>
        /// Must match the number of case labels in Vectors, here 2 for indices 0 and 1; adding or
        /// removing a path means changing both.
        /// </summary>
        public override int Count { get { return 2; } }
    }
}
