/*
 * Supplies six closed rounded-rectangle paths laid out in three rows. Each row holds a short tile
 * at x 0 to 28.6 and a long bar at x 35.7 to 100. Vectors builds the path for one index into a new
 * list, Count gives how many indexes have paths, and Category and Name are constants. The index
 * order follows neither rows nor columns, so code that wants one particular element must use the
 * mapping given at Vectors.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class ThListSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.TextEditorIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.ThList;
            }
        }

        /// <summary>
        /// Index to position: 0 is the short tile at y 67.9 to 89.3, 1 short at 39.3 to 60.7, 2
        /// long at 67.9 to 89.3, 3 short at 10.7 to 32.1, 4 long at 39.3 to 60.7, and 5 long at
        /// 10.7 to 32.1. Any other index returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Vectors = new List<IVElement>();

            switch (Index)
            {
                // Every rectangle is 21.4 tall, and the rows start 28.6 apart (67.9, 39.3, 10.7),
                // leaving about 7.2 between rows. Each corner covers 5.4 on both axes through two
                // VCurve steps, e.g. (28.6, 83.9) to (23.2, 89.3).
                case 0:
                    Vectors.Add(new VMove(28.6, 73.2));
                    Vectors.Add(new VLine(28.6, 83.9));
                    Vectors.Add(new VCurve(27d, 87.7, 0.3, 20.7));
                    Vectors.Add(new VCurve(23.2, 89.3, -0.3, 20.7));
                    Vectors.Add(new VLine(5.4, 89.3));
                    Vectors.Add(new VCurve(1.6, 87.7, 0.3, 20.7));
                    Vectors.Add(new VCurve(0d, 83.9, -0.3, 20.7));
                    Vectors.Add(new VLine(0d, 73.2));
                    Vectors.Add(new VCurve(1.6, 69.4, 0.3, 20.7));
                    Vectors.Add(new VCurve(5.4, 67.9, -0.3, 20.7));
                    Vectors.Add(new VLine(23.2, 67.9));
                    Vectors.Add(new VCurve(27d, 69.4, 0.3, 20.7));
                    // Lands back on the VMove point, so VClose adds a zero-length step.
                    Vectors.Add(new VCurve(28.6, 73.2, -0.3, 20.7));
                    Vectors.Add(new VClose());
                    break;

                // Case 0 shifted by -28.6 in y: 73.2 becomes 44.6 and 89.3 becomes 60.7.
                case 1:
                    Vectors.Add(new VMove(28.6, 44.6));
                    Vectors.Add(new VLine(28.6, 55.4));
                    Vectors.Add(new VCurve(27d, 59.2, 0.3, 20.7));
                    Vectors.Add(new VCurve(23.2, 60.7, -0.3, 20.7));
                    Vectors.Add(new VLine(5.4, 60.7));
                    Vectors.Add(new VCurve(1.6, 59.2, 0.3, 20.7));
                    Vectors.Add(new VCurve(0d, 55.4, -0.3, 20.7));
                    Vectors.Add(new VLine(0d, 44.6));
                    Vectors.Add(new VCurve(1.6, 40.8, 0.3, 20.7));
                    Vectors.Add(new VCurve(5.4, 39.3, -0.3, 20.7));
                    Vectors.Add(new VLine(23.2, 39.3));
                    Vectors.Add(new VCurve(27d, 40.8, 0.3, 20.7));
                    Vectors.Add(new VCurve(28.6, 44.6, -0.3, 20.7));
                    Vectors.Add(new VClose());
                    break;

                // Long bar in the row of case 0. It keeps the same y values, but x runs from 35.7
                // to 100, which leaves a 7.1 gap after the short tile's 28.6 edge. Its corners use
                // the same 5.4 span.
                case 2:
                    Vectors.Add(new VMove(100, 73.2));
                    Vectors.Add(new VLine(100, 83.9));
                    Vectors.Add(new VCurve(98.4, 87.7, 0.3, 20.7));
                    Vectors.Add(new VCurve(94.6, 89.3, -0.3, 20.7));
                    Vectors.Add(new VLine(41.1, 89.3));
                    Vectors.Add(new VCurve(37.3, 87.7, 0.3, 20.7));
                    Vectors.Add(new VCurve(35.7, 83.9, -0.3, 20.7));
                    Vectors.Add(new VLine(35.7, 73.2));
                    Vectors.Add(new VCurve(37.3, 69.4, 0.3, 20.7));
                    Vectors.Add(new VCurve(41.1, 67.9, -0.3, 20.7));
                    Vectors.Add(new VLine(94.6, 67.9));
                    Vectors.Add(new VCurve(98.4, 69.4, 0.3, 20.7));
                    Vectors.Add(new VCurve(100d, 73.2, -0.3, 20.7));
                    Vectors.Add(new VClose());
                    break;

                // Case 1 shifted by another -28.6 in y, giving the third row.
                case 3:
                    Vectors.Add(new VMove(28.6, 16.1));
                    Vectors.Add(new VLine(28.6, 26.8));
                    Vectors.Add(new VCurve(27d, 30.6, 0.3, 20.7));
                    Vectors.Add(new VCurve(23.2, 32.1, -0.3, 20.7));
                    Vectors.Add(new VLine(5.4, 32.1));
                    Vectors.Add(new VCurve(1.6, 30.6, 0.3, 20.7));
                    Vectors.Add(new VCurve(0d, 26.8, -0.3, 20.7));
                    Vectors.Add(new VLine(0d, 16.1));
                    Vectors.Add(new VCurve(1.6, 12.3, 0.3, 20.7));
                    Vectors.Add(new VCurve(5.4, 10.7, -0.3, 20.7));
                    Vectors.Add(new VLine(23.2, 10.7));
                    Vectors.Add(new VCurve(27d, 12.3, 0.3, 20.7));
                    Vectors.Add(new VCurve(28.6, 16.1, -0.3, 20.7));
                    Vectors.Add(new VClose());
                    break;

                // Long bar in the row of case 1, with y values identical to that case.
                case 4:
                    Vectors.Add(new VMove(100, 44.6));
                    Vectors.Add(new VLine(100, 55.4));
                    Vectors.Add(new VCurve(98.4, 59.2, 0.3, 20.7));
                    Vectors.Add(new VCurve(94.6, 60.7, -0.3, 20.7));
                    Vectors.Add(new VLine(41.1, 60.7));
                    Vectors.Add(new VCurve(37.3, 59.2, 0.3, 20.7));
                    Vectors.Add(new VCurve(35.7, 55.4, -0.3, 20.7));
                    Vectors.Add(new VLine(35.7, 44.6));
                    Vectors.Add(new VCurve(37.3, 40.8, 0.3, 20.7));
                    Vectors.Add(new VCurve(41.1, 39.3, -0.3, 20.7));
                    Vectors.Add(new VLine(94.6, 39.3));
                    Vectors.Add(new VCurve(98.4, 40.8, 0.3, 20.7));
                    Vectors.Add(new VCurve(100d, 44.6, -0.3, 20.7));
                    Vectors.Add(new VClose());
                    break;

                // Long bar in the row of case 3, with y values identical to that case.
                case 5:
                    Vectors.Add(new VMove(100, 16.1));
                    Vectors.Add(new VLine(100, 26.8));
                    Vectors.Add(new VCurve(98.4, 30.6, 0.3, 20.7));
                    Vectors.Add(new VCurve(94.6, 32.1, -0.3, 20.7));
                    Vectors.Add(new VLine(41.1, 32.1));
                    Vectors.Add(new VCurve(37.3, 30.6, 0.3, 20.7));
                    Vectors.Add(new VCurve(35.7, 26.8, -0.3, 20.7));
                    Vectors.Add(new VLine(35.7, 16.1));
                    Vectors.Add(new VCurve(37.3, 12.3, 0.3, 20.7));
                    Vectors.Add(new VCurve(41.1, 10.7, -0.3, 20.7));
                    Vectors.Add(new VLine(94.6, 10.7));
                    Vectors.Add(new VCurve(98.4, 12.3, 0.3, 20.7));
                    Vectors.Add(new VCurve(100d, 16.1, -0.3, 20.7));
                    Vectors.Add(new VClose());
                    break;
            }

            return Vectors;
        }

        /// <summary>
        /// Six, matching cases 0 to 5. Adding or removing a row means changing this value and the
        /// switch together; otherwise indexes either return empty lists or are never requested.
        /// </summary>
        public override int Count
        {
            get { return 6; }
        }
    }
}
