/*
 * Provides eight closed paths for the symbol registered as Symbols.Language in MiscIcons, and
 * Vectors returns one of them according to the index. Paths 2 to 5 are straight-line polygons,
 * while paths 0, 1, 6 and 7 are mostly curves. Several paths sit inside others: paths 0 and 1 fall
 * within the quadrilateral of path 3, and the triangle of path 2 falls within the polygon of path
 * 4. Each call builds a fresh list, and Count reports how many indices have data.
 */
using System;
using System.Collections.Generic;
using SolbeRia.Art.VSymbols;

namespace SolbeRia.Art.VSymbols
{
    public class LanguageSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.MiscIcons; } }
        public override Symbols Name { get { return Symbols.Language; } }
        /// <summary>
        /// Any Index outside 0 to 7 matches no case and returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var Element = new List<IVElement>();
            switch (Index)
            {
                // Long curved outline bounded by x 15.3 to 43.6 and y 36.6 to 69.4, with straight
                // segments only to (40.1, 59.0) and (34.9, 53.7). The final curve lands back on
                // the start (43.6, 60.2), and the whole path lies inside the quadrilateral of path
                // 3.
                case 0: //Path
                    Element.Add(new VMove(43.6, 60.2));
                    Element.Add(new VCurve(42.9, 60.1, -43.0, 24.3));
                    Element.Add(new VCurve(41.2, 59.5, -14.2, 2.0));
                    Element.Add(new VLine(40.1, 59.0));
                    Element.Add(new VCurve(35.2, 56.2, -1.8, 4.2));
                    Element.Add(new VCurve(32.9, 54.5, -33.4, 0.6));
                    Element.Add(new VCurve(30.8, 52.9, 40.7, -1.7));
                    Element.Add(new VCurve(23.3, 63.0, 4.5, 3.3));
                    Element.Add(new VCurve(17.5, 69.1, 32.0, 4.6));
                    Element.Add(new VCurve(16.4, 69.4, -28.3, 5.8));
                    Element.Add(new VCurve(15.3, 69.4, 33.8, 10.8));
                    Element.Add(new VCurve(19.9, 64.2, -44.3, -1.5));
                    Element.Add(new VCurve(24.7, 57.8, -27.8, -1.8));
                    Element.Add(new VCurve(29.1, 51.2, 28.7, -2.3));
                    Element.Add(new VCurve(31.9, 45.7, -18.9, -1.2));
                    Element.Add(new VCurve(33.9, 41.4, 39.5, -2.3));
                    Element.Add(new VCurve(27.8, 43.2, -43.6, -2.8));
                    Element.Add(new VCurve(26.3, 43.7, -21.1, -0.6));
                    Element.Add(new VCurve(24.3, 44.2, 6.6, 0.4));
                    Element.Add(new VCurve(23.4, 44.5, 37.6, -2.2));
                    Element.Add(new VCurve(23.3, 45.1, -28.1, -14.9));
                    Element.Add(new VCurve(23.2, 45.6, 38.5, 9.3));
                    Element.Add(new VCurve(21.5, 46.4, -24.3, 19.8));
                    Element.Add(new VCurve(18.9, 46.4, -1.1, 14.9));
                    Element.Add(new VCurve(17.3, 45.3, -2.0, 21.7));
                    Element.Add(new VCurve(17.0, 44.0, -21.5, 11.2));
                    Element.Add(new VCurve(18.4, 43.7, -24.9, 3.0));
                    Element.Add(new VCurve(20.0, 43.4, 12.2, -2.5));
                    Element.Add(new VCurve(25.9, 41.6, 4.8, -1.5));
                    Element.Add(new VCurve(31.6, 39.6, 48.2, 0.6));
                    Element.Add(new VCurve(34.0, 38.5, -29.0, -4.9));
                    Element.Add(new VCurve(36.4, 37.3, 26.2, 2.5));
                    Element.Add(new VCurve(37.6, 36.9, -8.7, -1.4));
                    Element.Add(new VCurve(38.4, 36.6, 36.8, 1.6));
                    Element.Add(new VCurve(38.8, 36.6, -17.6, 11.0));
                    Element.Add(new VCurve(38.7, 38.4, -13.9, 7.2));
                    Element.Add(new VCurve(38.0, 40.0, -43.9, 2.8));
                    Element.Add(new VCurve(36.6, 42.9, -3.2, -0.2));
                    Element.Add(new VCurve(35.6, 44.8, 34.5, 1.1));
                    Element.Add(new VCurve(31.3, 52.1, -13.3, 2.5));
                    Element.Add(new VLine(34.9, 53.7));
                    Element.Add(new VCurve(39.0, 55.5, -33.5, -1.0));
                    Element.Add(new VCurve(42.8, 57.0, 42.6, -0.1));
                    Element.Add(new VCurve(43.4, 58.5, -41.1, 12.0));
                    Element.Add(new VCurve(43.6, 60.2, 31.7, 9.3));
                    Element.Add(new VClose());
                    break;
                // Small curved outline spanning x 22.1 to 32.2 and y 32.1 to 37.4, also inside
                // path 3, with one short straight step to (22.2, 33.5).
                case 1: //Path
                    Element.Add(new VMove(32.2, 33.0));
                    Element.Add(new VCurve(32.0, 34.6, 1.0, 18.0));
                    Element.Add(new VCurve(29.2, 36.7, -12.6, 17.6));
                    Element.Add(new VCurve(25.8, 37.4, 1.9, 9.6));
                    Element.Add(new VCurve(23.1, 35.9, -6.1, 17.2));
                    Element.Add(new VCurve(22.1, 33.6, -6.8, 15.2));
                    Element.Add(new VLine(22.2, 33.5));
                    Element.Add(new VCurve(23.2, 33.8, -31.9, -10.7));
                    Element.Add(new VCurve(24.7, 33.8, 12.3, -7.5));
                    Element.Add(new VCurve(28.0, 32.9, -33.1, -1.2));
                    Element.Add(new VCurve(31.0, 32.1, 16.7, 4.8));
                    Element.Add(new VCurve(32.2, 33.0, -1.1, 39.6));
                    Element.Add(new VClose());
                    break;
                // Three-point triangle, (71.1, 40.2), (74.7, 52.9) and (66.9, 50.6), lying inside
                // the region outlined by path 4 above that path's crossbar from (64.7, 56.0) to
                // (76.5, 59.7).
                case 2: //Path
                    Element.Add(new VMove(71.1, 40.2));
                    Element.Add(new VLine(74.7, 52.9));
                    Element.Add(new VLine(66.9, 50.6));
                    Element.Add(new VClose());
                    break;
                // Quadrilateral with vertical sides at x 9.3 and x 48.0; the last VLine returns to
                // the start point (9.3, 84.9).
                case 3: //Path
                    Element.Add(new VMove(9.3, 84.9));
                    Element.Add(new VLine(48.0, 71.9));
                    Element.Add(new VLine(48.0, 14.3));
                    Element.Add(new VLine(9.3, 27.3));
                    Element.Add(new VLine(9.3, 84.9));
                    Element.Add(new VClose());
                    break;
                // Eight-vertex polygon spanning x 56.5 to 84.3 and y 30.5 to 68.9, drawn only with
                // straight lines; path 2 sits in its upper interior.
                case 4: //Path
                    Element.Add(new VMove(78.6, 67.2));
                    Element.Add(new VLine(84.3, 68.9));
                    Element.Add(new VLine(74.2, 32.3));
                    Element.Add(new VLine(68.6, 30.5));
                    Element.Add(new VLine(56.5, 60.4));
                    Element.Add(new VLine(62.2, 62.2));
                    Element.Add(new VLine(64.7, 56.0));
                    Element.Add(new VLine(76.5, 59.7));
                    Element.Add(new VClose());
                    break;
                // Triangle from (50.5, 13.5) to two points on the vertical line x 82.5, at y 23.8
                // and 2.6.
                case 5: //Path
                    Element.Add(new VMove(50.5, 13.5));
                    Element.Add(new VLine(82.5, 23.8));
                    Element.Add(new VLine(82.5, 2.6));
                    Element.Add(new VClose());
                    break;
                // Begins with three straight edges meeting at (73.7, 97.0), then curves leftward
                // to about x 24.4 and back toward its start, staying between y 87.3 and 100.
                case 6: //Path
                    Element.Add(new VMove(67.9, 87.3));
                    Element.Add(new VLine(76.7, 88.1));
                    Element.Add(new VLine(73.7, 97.0));
                    Element.Add(new VLine(71.4, 93.3));
                    Element.Add(new VCurve(56.0, 99.3, 1.1, 10.1));
                    Element.Add(new VCurve(50.9, 100.0, 14.4, 4.7));
                    Element.Add(new VLine(46.3, 100.0));
                    Element.Add(new VCurve(35.1, 97.8, -11.9, 7.5));
                    Element.Add(new VCurve(24.9, 93.1, 12.2, 7.5));
                    Element.Add(new VCurve(24.4, 92.2, 5.0, 22.5));
                    Element.Add(new VCurve(24.7, 91.4, 2.1, 19.3));
                    Element.Add(new VCurve(25.4, 91.1, -2.2, 22.1));
                    Element.Add(new VCurve(26.5, 91.5, -31.1, 7.9));
                    Element.Add(new VCurve(28.2, 92.5, -4.2, 0.2));
                    Element.Add(new VCurve(29.3, 93.1, 30.8, -0.6));
                    Element.Add(new VCurve(38.2, 96.5, -2.4, -4.8));
                    Element.Add(new VCurve(47.0, 97.9, 6.0, -6.8));
                    Element.Add(new VCurve(56.3, 97.1, 6.5, -4.9));
                    Element.Add(new VCurve(65.1, 94.3, -5.7, -5.0));
                    Element.Add(new VCurve(66.8, 93.4, -1.6, -1.6));
                    Element.Add(new VCurve(68.7, 92.3, -4.6, -0.4));
                    Element.Add(new VCurve(70.3, 91.4, 14.6, -0.6));
                    Element.Add(new VClose());
                    break;
                case 7: //Path
                    // Largest outline, x 7.1 to 92.9 and y 0 to 87.5. It has straight vertical
                    // edges at x 92.9 (y 27.1 to 87.3) and x 7.1 (y 26.5 to 86.6) and a vertical
                    // step at x 16.8 from y 22.5 up to 1.1. Its last point (84.7, 24.5) differs
                    // from its start (92.9, 27.1).
                    Element.Add(new VMove(92.9, 27.1));
                    Element.Add(new VLine(92.9, 87.3));
                    Element.Add(new VLine(49.7, 73.6));
                    Element.Add(new VCurve(28.7, 80.7, -46.2, 0.3));
                    Element.Add(new VCurve(8.2, 87.5, 48.3, 0.6));
                    Element.Add(new VCurve(7.2, 86.8, -2.5, 34.3));
                    Element.Add(new VCurve(7.1, 86.6, -20.0, -10.0));
                    Element.Add(new VLine(7.1, 26.5));
                    Element.Add(new VCurve(7.4, 25.9, 37.9, 5.2));
                    Element.Add(new VCurve(8.5, 25.3, -18.1, 12.5));
                    Element.Add(new VCurve(16.8, 22.5, 21.0, -0.3));
                    Element.Add(new VLine(16.8, 1.1));
                    Element.Add(new VLine(47.9, 12.1));
                    Element.Add(new VCurve(56.9, 9.0, -48.9, -0.4));
                    Element.Add(new VCurve(74.5, 3.0, 0.2, 0.2));
                    Element.Add(new VCurve(83.5, 0.0, 47.8, 0.7));
                    Element.Add(new VCurve(84.7, 1.2, -2.4, 49.9));
                    Element.Add(new VLine(84.7, 24.5));
                    Element.Add(new VClose());
                    break;
            }
            return Element;
        }
        /// <summary>
        /// Must equal the number of case labels in Vectors, 8 for indices 0 to 7.
        /// </summary>
        public override int Count { get { return 8; } }
    }
}
