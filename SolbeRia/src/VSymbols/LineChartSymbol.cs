/*
 * Draws the LineChart icon as two closed contours: an L-shaped pair of axes (index 0) and a
 * zig-zag line with an arrowhead (index 1). Count gives 2, and other indices return an empty list.
 */
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    public class LineChartSymbol : AVSymbol
    {
        /// <summary>
        /// Fixed category; both contours are reported under ChartIcons.
        /// </summary>
        public override SymbolCategories Category { get { return SymbolCategories.ChartIcons; } }
        public override Symbols Name { get { return Symbols.LineChart; } }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Vectors = new List<IVElement>();
            switch (Index)
            {
                
                
                #region LineChartGridMajor
                // Axes as one straight-edged polygon. The bottom bar spans y 81.3–87.5 across the
                // full width, 6.2 thick. The left bar spans x 0–6.3 from y 12.5 down to the bottom
                // bar. The final VLine repeats the start point (100, 81.3) before VClose.
                case 0:
                    Vectors.Add(new VMove(100, 81.3));
                    Vectors.Add(new VLine(100, 87.5));
                    Vectors.Add(new VLine(0, 87.5));
                    Vectors.Add(new VLine(0, 12.5));
                    Vectors.Add(new VLine(6.3, 12.5));
                    Vectors.Add(new VLine(6.3, 81.3));
                    Vectors.Add(new VLine(100, 81.3));
                    Vectors.Add(new VClose());
                    break;
                #endregion
                
                
                #region LineChartLines0
                // Zig-zag line rising toward smaller y from a cut end between (10.9, 67.2) and
                // (20.3, 76.6). It bends at (40.6, 38.1) and (53.1, 50). It ends in an arrowhead
                // whose corner is near (93.8, 18.8), with edges down to (93.8, 41.6) and left to
                // (70.9, 18.8). The contour returns to its start, (93.8, 20.3).
                case 1:
                    Vectors.Add(new VMove(93.8, 20.3));
                    Vectors.Add(new VLine(93.8, 41.6));
                    Vectors.Add(new VCurve(92.8, 43, -0.5, 32.7));
                    Vectors.Add(new VCurve(91.1, 42.6, -2.3, 34));
                    Vectors.Add(new VLine(85.2, 36.7));
                    Vectors.Add(new VLine(54.2, 67.6));
                    Vectors.Add(new VCurve(53.1, 68.1, 2.5, 20.7));
                    Vectors.Add(new VCurve(52, 67.6, -2.5, 20.7));
                    Vectors.Add(new VLine(40.6, 56.3));
                    Vectors.Add(new VLine(20.3, 76.6));
                    Vectors.Add(new VLine(10.9, 67.2));
                    Vectors.Add(new VLine(39.5, 38.6));
                    Vectors.Add(new VCurve(40.6, 38.1, 2.5, 20.7));
                    Vectors.Add(new VCurve(41.7, 38.6, -2.5, 20.7));
                    Vectors.Add(new VLine(53.1, 50));
                    Vectors.Add(new VLine(75.8, 27.3));
                    Vectors.Add(new VLine(69.9, 21.4));
                    Vectors.Add(new VCurve(69.5, 19.7, 2.3, 34));
                    Vectors.Add(new VCurve(70.9, 18.8, 0.5, 32.7));
                    Vectors.Add(new VLine(92.2, 18.8));
                    Vectors.Add(new VCurve(93.3, 19.2, 2.8, 20.7));
                    Vectors.Add(new VCurve(93.8, 20.3, -2.8, 20.7));
                    Vectors.Add(new VClose());
                    break;
                #endregion
                
            }
	        return Vectors;
        }

        /// <summary>
        /// Matches the two case labels.
        /// </summary>
        public override int Count { get { return 2; } }
    }
    }
