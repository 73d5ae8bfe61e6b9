using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
    public class RandomSymbol : AVSymbol
    {
        #region Properties (3) 

        public override SymbolCategories Category { get { return SymbolCategories.VideoPlayerIcons; } }

        /// <summary>
        /// This must match the three case labels in Vectors, 0, 1 and 2.
        /// </summary>
        public override int Count { get { return 3; } }

        public override Symbols Name { get { return Symbols.Random; } }

        #endregion Properties 

        #region Methods (1) 

        // Public Methods (1) 

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> shapes = new List<IVElement>();

            // There is no default branch, so any other index returns the empty list created just
            // above.
            switch (Index)
            {
                case 0:
                    // The outline begins at 37.2, 30.4 and its last curve returns there. Its left
                    // bar spans y 17.9 to 32.1, which is case 2's bar at 67.9 to 82.1 less 50 in
                    // y, with x and trailing numbers unchanged. The two bars therefore share the
                    // same x range, 0 to 14.3.
                    shapes.Add(new VMove(37.2, 30.4));
                    shapes.Add(new VCurve(29.5, 45.6, -14.3, -4));
                    shapes.Add(new VCurve(27.5, 41.6, 11.5, -1.1));
                    shapes.Add(new VCurve(25.2, 38.1, -8.5, -2.8));
                    shapes.Add(new VCurve(22.3, 34.9, 7.6, -6.8));
                    shapes.Add(new VCurve(18.8, 33, -5.3, -7.7));
                    shapes.Add(new VCurve(14.3, 32.1, -2.3, -9.3));
                    shapes.Add(new VLine(1.8, 32.1));
                    shapes.Add(new VCurve(0.5, 31.6, 2.8, 20.7));
                    shapes.Add(new VCurve(0, 30.4, -2.8, 20.7));
                    shapes.Add(new VLine(0, 19.6));
                    shapes.Add(new VCurve(0.5, 18.4, 2.8, 20.7));
                    shapes.Add(new VCurve(1.8, 17.9, -2.8, 20.7));
                    shapes.Add(new VLine(14.3, 17.9));
                    shapes.Add(new VCurve(37.2, 30.4, -3.1, 25.7));
                    shapes.Add(new VClose());
                    break;
                case 1:
                    // The tip runs from 100, 75 to 78.6, 82.1, and again from 78.6, 67.9 back to
                    // 100, 75. It is case 2's tip with 50 added to each y; for example, 81.6, 44.1
                    // becomes 81.6, 94.1. The trailing numbers are unchanged.
                    shapes.Add(new VMove(100, 75));
                    shapes.Add(new VCurve(99.5, 76.3, 2.8, 20.7));
                    shapes.Add(new VLine(81.6, 94.1));
                    shapes.Add(new VCurve(80.4, 94.6, -2.8, 20.7));
                    shapes.Add(new VCurve(79.1, 94.1, -1, 20.7));
                    shapes.Add(new VCurve(78.6, 92.9, 1, 20.7));
                    shapes.Add(new VLine(78.6, 82.1));
                    // Between the two halves of the tip, these curves lead from 78.6, 82.1 to
                    // 41.5, 69.6. The path then jumps to 49.1, 54.4 and curves back to 78.6, 67.9,
                    // giving a band that stops short of the left edge.
                    shapes.Add(new VCurve(73.8, 82.2, -12.4, -0.2));
                    shapes.Add(new VCurve(69.3, 82.2, 15.4, -0.2));
                    shapes.Add(new VCurve(65.2, 82.2, -11.7, 1.2));
                    shapes.Add(new VCurve(61.3, 81.9, 13.2, 2.3));
                    shapes.Add(new VCurve(57.7, 81.3, -9.6, 1.2));
                    shapes.Add(new VCurve(54.2, 80.3, 8.5, 6.1));
                    shapes.Add(new VCurve(50.9, 78.7, -7.4, 1.1));
                    shapes.Add(new VCurve(47.7, 76.5, 1.7, 6.2));
                    shapes.Add(new VCurve(44.6, 73.5, -4.8, 2.1));
                    shapes.Add(new VCurve(41.5, 69.6, -3, 3.9));
                    shapes.Add(new VCurve(49.1, 54.4, -14.1, -3.7));
                    shapes.Add(new VCurve(51.1, 58.4, 11.5, -1.1));
                    shapes.Add(new VCurve(53.4, 61.9, -8.5, -2.8));
                    shapes.Add(new VCurve(56.2, 65.1, 7.6, -6.8));
                    shapes.Add(new VCurve(59.7, 67, -5.3, -7.7));
                    shapes.Add(new VCurve(64.3, 67.9, -2.3, -9.3));
                    shapes.Add(new VLine(78.6, 67.9));
                    shapes.Add(new VLine(78.6, 57.1));
                    shapes.Add(new VCurve(79.1, 55.9, 2.8, 20.7));
                    shapes.Add(new VCurve(80.4, 55.4, -2.8, 20.7));
                    shapes.Add(new VCurve(81.7, 55.9, -7.4, 17.8));
                    shapes.Add(new VLine(99.5, 73.7));
                    shapes.Add(new VCurve(100, 75, -2.8, 20.7));
                    shapes.Add(new VClose());
                    break;
                case 2:
                    // The outline starts and ends at 100, 25, its rightmost point. Across all
                    // three cases, x stays within 0 to 100 and y within 5.4 to 94.6.
                    shapes.Add(new VMove(100, 25));
                    shapes.Add(new VCurve(99.5, 26.3, 2.8, 20.7));
                    shapes.Add(new VLine(81.6, 44.1));
                    shapes.Add(new VCurve(80.4, 44.6, -2.8, 20.7));
                    shapes.Add(new VCurve(79.1, 44.1, -1, 20.7));
                    shapes.Add(new VCurve(78.6, 42.9, 1, 20.7));
                    shapes.Add(new VLine(78.6, 32.1));
                    // The outline forms a band. It leaves the tip along y 32.1 to 64.3, then
                    // curves to the left bar at 14.3, 82.1 and rounds the bar's corners. It
                    // returns from 14.3, 67.9 to 64.3, 17.9 along a second edge offset from the
                    // first; for example, y is 59 at x 43.1 on the first edge and 29.6 at x 42 on
                    // the second.
                    shapes.Add(new VLine(64.3, 32.1));
                    shapes.Add(new VCurve(59.4, 33, 3.6, -9.2));
                    shapes.Add(new VCurve(55.6, 35.5, -0.4, -10.6));
                    shapes.Add(new VCurve(52.7, 38.9, 2.9, -4.9));
                    shapes.Add(new VCurve(50.2, 43.2, -7.8, -2.6));
                    shapes.Add(new VCurve(45.9, 52.8, -12.9, -1.8));
                    shapes.Add(new VCurve(43.1, 59, 9.3, 0.3));
                    shapes.Add(new VCurve(40.1, 64.8, -8.2, 2));
                    shapes.Add(new VCurve(36.5, 70.4, 7.8, 3.5));
                    shapes.Add(new VCurve(32.4, 75.1, -4.9, 3.5));
                    shapes.Add(new VCurve(27.4, 78.9, 3.6, 7));
                    shapes.Add(new VCurve(21.4, 81.2, -4, 5.8));
                    shapes.Add(new VCurve(14.3, 82.1, -2.3, 6.7));
                    shapes.Add(new VLine(1.8, 82.1));
                    shapes.Add(new VCurve(0.5, 81.6, 2.8, 20.7));
                    shapes.Add(new VCurve(0, 80.4, -2.8, 20.7));
                    shapes.Add(new VLine(0, 69.6));
                    shapes.Add(new VCurve(0.5, 68.4, 2.8, 20.7));
                    shapes.Add(new VCurve(1.8, 67.9, -2.8, 20.7));
                    shapes.Add(new VLine(14.3, 67.9));
                    shapes.Add(new VCurve(19.1, 67, 3.6, -9.2));
                    shapes.Add(new VCurve(23, 64.5, -0.4, -10.6));
                    shapes.Add(new VCurve(25.8, 61.1, 2.9, -4.9));
                    shapes.Add(new VCurve(28.3, 56.8, -7.8, -2.6));
                    shapes.Add(new VCurve(32.7, 47.2, -12.9, -1.8));
                    shapes.Add(new VCurve(35.5, 41, 9.3, 0.3));
                    shapes.Add(new VCurve(38.5, 35.2, -8.2, 2));
                    shapes.Add(new VCurve(42, 29.6, 7.8, 3.5));
                    shapes.Add(new VCurve(46.2, 24.9, -4.9, 3.5));
                    shapes.Add(new VCurve(51.2, 21.1, 3.6, 7));
                    shapes.Add(new VCurve(57.1, 18.8, -4, 5.8));
                    shapes.Add(new VCurve(64.3, 17.9, -2.3, 6.7));
                    shapes.Add(new VLine(78.6, 17.9));
                    shapes.Add(new VLine(78.6, 7.1));
                    shapes.Add(new VCurve(79.1, 5.9, 2.8, 20.7));
                    shapes.Add(new VCurve(80.4, 5.4, -2.8, 20.7));
                    shapes.Add(new VCurve(81.7, 5.9, -7.4, 17.8));
                    shapes.Add(new VLine(99.5, 23.7));
                    shapes.Add(new VCurve(100, 25, -2.8, 20.7));
                    shapes.Add(new VClose());
                    break;
            }

            return shapes;
        }

        #endregion Methods 
    }
}
