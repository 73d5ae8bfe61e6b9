using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace SolbeRia.Art.VSymbols
{
    public class RecycleSymbol : AVSymbol
    {
        #region Properties (3) 

        public override SymbolCategories Category { get { return SymbolCategories.MiscIcons; } }

        /// <summary>
        /// This is six, matching case labels 0 through 5 in Vectors.
        /// </summary>
        public override int Count { get { return 6; } }

        public override Symbols Name { get { return Symbols.Recycle; } }

        #endregion Properties 

        #region Methods (1) 

        // Public Methods (1) 

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> shapes = new List<IVElement>();

            // There is no default branch, so indices above 5 or below 0 fall through to the empty
            // list.
            switch (Index)
            {
                case 0:
                    // This is the lower left piece, x 14.4 to 46.5 and y 66.4 to 90.1. Its last
                    // curve returns to the starting point 46.5, 68.
                    shapes.Add(new VMove(46.5, 68));
                    shapes.Add(new VLine(45.6, 88.9));
                    shapes.Add(new VLine(45.5, 90.1));
                    shapes.Add(new VLine(21.7, 88.5));
                    shapes.Add(new VCurve(17.9, 86.7, -4.3, 17));
                    shapes.Add(new VCurve(15.2, 83, 1.1, 10.6));
                    shapes.Add(new VCurve(14.4, 79.8, 0.8, 6.6));
                    shapes.Add(new VCurve(14.7, 76.2, -7.4, 8));
                    shapes.Add(new VCurve(15.3, 73, 17.1, 1));
                    shapes.Add(new VCurve(16.6, 69.4, -22.6, 2.2));
                    shapes.Add(new VCurve(17.6, 66.4, 37.1, -0.9));
                    shapes.Add(new VCurve(46.5, 68, -34.6, -1.5));
                    shapes.Add(new VClose());

                    break;
                case 1:
                    // This is the left piece, spanning x 0 to 34.8 and y 33.8 to 76.4. Unlike
                    // cases 0, 3 and 5, its last element, a line to 0, 33.8, does not repeat the
                    // starting 24.5, 34.8.
                    shapes.Add(new VMove(24.5, 34.8));
                    shapes.Add(new VLine(34.8, 56.3));
                    shapes.Add(new VLine(26.4, 51));
                    shapes.Add(new VCurve(20.1, 59.2, 2.3, -3.2));
                    shapes.Add(new VCurve(16, 66.3, 10.2, -3.9));
                    shapes.Add(new VCurve(13.7, 71.7, 6.3, -1.9));
                    shapes.Add(new VCurve(12.7, 75.3, 18, -4.6));
                    shapes.Add(new VLine(12.5, 76.4));
                    shapes.Add(new VLine(1.7, 56.2));
                    shapes.Add(new VCurve(0.7, 53, 0.9, 14));
                    shapes.Add(new VCurve(1, 50.4, 12.5, 10.1));
                    shapes.Add(new VLine(1.5, 49.3));
                    shapes.Add(new VCurve(7.9, 38.7, -17.2, 1.2));
                    shapes.Add(new VLine(0, 33.8));
                    shapes.Add(new VClose());

                    break;
                case 2:
                    // This is the lower right piece, x 53.1 to 94.3 and y 57.1 to 98.4. As in case
                    // 1, its last point, 91.2, 65.3, differs from its start.
                    shapes.Add(new VMove(94.3, 64.1));
                    shapes.Add(new VLine(83.7, 84.4));
                    shapes.Add(new VCurve(81.6, 87.1, 1.1, 14.3));
                    shapes.Add(new VCurve(79.1, 88.2, 11.6, 11.2));
                    shapes.Add(new VLine(78.1, 88.5));
                    shapes.Add(new VCurve(65.7, 89.1, -17.5, 1.4));
                    shapes.Add(new VLine(66.2, 98.4));
                    shapes.Add(new VLine(53.1, 77.6));
                    shapes.Add(new VLine(65.1, 57.1));
                    shapes.Add(new VLine(65.5, 66.9));
                    shapes.Add(new VCurve(81.5, 67.2, 10.2, -4.6));
                    shapes.Add(new VCurve(91.2, 65.3, 15.3, -6.2));
                    shapes.Add(new VClose());

                    break;
                case 3:
                    // This is the upper left piece, x 15.8 to 49.8 and y 1.8 to 36.4. It starts
                    // and ends at 49.8, 11.7.
                    shapes.Add(new VMove(49.8, 11.7));
                    shapes.Add(new VCurve(34.8, 36.4, -34.6, -1.4));
                    shapes.Add(new VLine(16.8, 25.8));
                    shapes.Add(new VLine(15.8, 25.1));
                    shapes.Add(new VLine(28.5, 4.9));
                    shapes.Add(new VCurve(31.9, 2.4, -3.9, 17.1));
                    shapes.Add(new VCurve(36.5, 1.8, 1.4, 11.1));
                    shapes.Add(new VCurve(39.2, 2.5, -2.4, 7.7));
                    shapes.Add(new VCurve(41.6, 3.7, 6.2, 4.3));
                    shapes.Add(new VCurve(43.9, 5.5, -11.3, 4.3));
                    shapes.Add(new VCurve(46, 7.5, 15.3, 1.4));
                    shapes.Add(new VCurve(48, 9.7, -17.6, 0.8));
                    shapes.Add(new VCurve(49.8, 11.7, 26.2, -1.1));
                    shapes.Add(new VClose());

                    break;
                case 4:
                    // This is the right piece, x 68.1 to 99.7 and y 29.1 to 65.5. It ends at 85.9,
                    // 29.7, which is near the start at 87, 29.1 but not on it.
                    shapes.Add(new VMove(87, 29.1));
                    shapes.Add(new VLine(99, 49.7));
                    shapes.Add(new VCurve(99.7, 54, 1.2, 15.3));
                    shapes.Add(new VCurve(98.1, 58.2, -1.3, 10.7));
                    shapes.Add(new VCurve(96.3, 60.3, -2.4, 7.3));
                    shapes.Add(new VCurve(94.1, 61.9, 5.5, 3.9));
                    shapes.Add(new VCurve(91.4, 63.1, -10.7, 4.8));
                    shapes.Add(new VCurve(88.7, 64, 15.3, 1.2));
                    shapes.Add(new VCurve(85.8, 64.8, -17.7, 0.9));
                    shapes.Add(new VCurve(83.2, 65.5, 26, -0.3));
                    shapes.Add(new VCurve(68.1, 40.8, -34.5, -1.6));
                    shapes.Add(new VLine(85.9, 29.7));
                    shapes.Add(new VClose());

                    break;
                case 5:
                    // This is the top piece, x 43.4 to 86.9 and y 2.4 to 32.7. Its final curve
                    // returns to the starting point 78.9, 16.3.
                    shapes.Add(new VMove(78.9, 16.3));
                    shapes.Add(new VLine(86.9, 11.6));
                    shapes.Add(new VLine(74.4, 32.7));
                    shapes.Add(new VLine(50.7, 31.6));
                    shapes.Add(new VLine(59.2, 26.7));
                    shapes.Add(new VCurve(55, 17.3, 2.2, -3.1));
                    shapes.Add(new VCurve(50.7, 10.3, 10.2, -3.6));
                    shapes.Add(new VCurve(47.1, 5.8, 6.3, -2.3));
                    shapes.Add(new VCurve(44.4, 3.1, 17.9, -4.1));
                    shapes.Add(new VLine(43.4, 2.4));
                    shapes.Add(new VLine(66.4, 2.5));
                    shapes.Add(new VCurve(69.7, 3.1, 0.8, 14.4));
                    shapes.Add(new VCurve(71.9, 4.7, 11.6, 10.4));
                    shapes.Add(new VLine(72.5, 5.5));
                    shapes.Add(new VCurve(78.9, 16.3, -17.2, 1.2));
                    shapes.Add(new VClose());

                    break;
            }

            return shapes;
        }

        #endregion Methods 
    }
}
