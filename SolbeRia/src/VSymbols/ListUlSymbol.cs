/*
 * Supplies the outline of a three-row list symbol as six closed paths: three dots in a left column
 * and three bars to their right, one dot and one bar per row. Vectors returns one path per index,
 * and Count reports how many indices it answers. Category and Name return fixed enum values. Each
 * call builds a new list from fixed coordinates inside a 0 to 100 box. Dots and bars are
 * interleaved by index (dot, dot, bar, dot, bar, bar), not grouped by shape.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
	public class ListUlSymbol : AVSymbol
	{
		public override SymbolCategories Category {
            get {
                return SymbolCategories.TextEditorIcons;
            }
        }
        public override Symbols Name {
            get {
                return Symbols.ListUl;
            }
        }
        /// <summary>
        /// Each call switches on Index and appends one closed path: a VMove to the start point,
        /// then lines and curves, then VClose. The last point equals the VMove point, so each
        /// outline closes on itself. The first two numbers of every element trace the outline. The
        /// remaining two VCurve numbers are passed as written and alternate in sign from one curve
        /// to the next.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> D = new List<IVElement>();
            switch (Index) {
                // Dot centred on (10.7, 78.6). Its eight points sit 10.7 from the centre at
                // 45-degree steps, e.g. 18.3 = 10.7 + 7.6, where 7.6 ≈ 10.7 × 0.707. So x spans 0
                // to 21.4 and y spans 67.9 to 89.3.
                case 0:
                    D.Add(new VMove(21.4, 78.6));
                    D.Add(new VCurve(18.3, 86.2, 0.3, 20.7));
                    D.Add(new VCurve(10.7, 89.3, -0.3, 20.7));
                    D.Add(new VCurve(3.1, 86.2, 0.3, 20.7));
                    D.Add(new VCurve(0, 78.6, -0.3, 20.7));
                    D.Add(new VCurve(3.1, 71.0, 0.3, 20.7));
                    D.Add(new VCurve(10.7, 67.9, -0.3, 20.7));
                    D.Add(new VCurve(18.3, 71.0, 0.3, 20.7));
                    D.Add(new VCurve(21.4, 78.6, -0.3, 20.7));
                    D.Add(new VClose());
                    break;
                // Same dot as case 0 with only the y values changed, now centred on y 50 and
                // spanning y 39.3 to 60.7.
                case 1:
                    D.Add(new VMove(21.4, 50));
                    D.Add(new VCurve(18.3, 57.6, 0.3, 20.7));
                    D.Add(new VCurve(10.7, 60.7, -0.3, 20.7));
                    D.Add(new VCurve(3.1, 57.6, 0.3, 20.7));
                    D.Add(new VCurve(0, 50, -0.3, 20.7));
                    D.Add(new VCurve(3.1, 42.4, 0.3, 20.7));
                    D.Add(new VCurve(10.7, 39.3, -0.3, 20.7));
                    D.Add(new VCurve(18.3, 42.4, 0.3, 20.7));
                    D.Add(new VCurve(21.4, 50, -0.3, 20.7));
                    D.Add(new VClose());
                    break;
                // Bar level with the case 0 dot: x 28.6 to 100, y 71.4 to 85.7, corners rounded
                // over about 1.8 units (100 - 98.2). It starts 7.2 units past the dot's right edge
                // at 21.4.
                case 2:
                    D.Add(new VMove(100, 73.2));
                    D.Add(new VLine(100, 83.9));
                    D.Add(new VCurve(99.5, 85.2, -1, 20.7));
                    D.Add(new VCurve(98.2, 85.7, 1, 20.7));
                    D.Add(new VLine(30.4, 85.7));
                    D.Add(new VCurve(29.1, 85.2, -1, 20.7));
                    D.Add(new VCurve(28.6, 83.9, 1, 20.7));
                    D.Add(new VLine(28.6, 73.2));
                    D.Add(new VCurve(29.1, 72, -1, 20.7));
                    D.Add(new VCurve(30.4, 71.4, 1, 20.7));
                    D.Add(new VLine(98.2, 71.4));
                    D.Add(new VCurve(99.5, 72, -1, 20.7));
                    D.Add(new VCurve(100, 73.2, 1, 20.7));
                    D.Add(new VClose());
                    break;
                // Third dot, centred on (10.7, 21.4). Across cases 0, 1 and 3 the dot centres step
                // by 28.6 in y.
                case 3:
                    D.Add(new VMove(21.4, 21.4));
                    D.Add(new VCurve(18.3, 29, 0.3, 20.7));
                    D.Add(new VCurve(10.7, 32.1, -0.3, 20.7));
                    D.Add(new VCurve(3.1, 29, 0.3, 20.7));
                    D.Add(new VCurve(0, 21.4, -0.3, 20.7));
                    D.Add(new VCurve(3.1, 13.8, 0.3, 20.7));
                    D.Add(new VCurve(10.7, 10.7, -0.3, 20.7));
                    D.Add(new VCurve(18.3, 13.8, 0.3, 20.7));
                    D.Add(new VCurve(21.4, 21.4, -0.3, 20.7));
                    D.Add(new VClose());
                    break;
                // Bar level with the case 1 dot, y 42.9 to 57.1. It repeats case 2's x values with
                // every y lowered by 28.6.
                case 4:
                    D.Add(new VMove(100, 44.6));
                    D.Add(new VLine(100, 55.4));
                    D.Add(new VCurve(99.5, 56.6, -1, 20.7));
                    D.Add(new VCurve(98.2, 57.1, 1, 20.7));
                    D.Add(new VLine(30.4, 57.1));
                    D.Add(new VCurve(29.1, 56.6, -1, 20.7));
                    D.Add(new VCurve(28.6, 55.4, 1, 20.7));
                    D.Add(new VLine(28.6, 44.6));
                    D.Add(new VCurve(29.1, 43.4, -1, 20.7));
                    D.Add(new VCurve(30.4, 42.9, 1, 20.7));
                    D.Add(new VLine(98.2, 42.9));
                    D.Add(new VCurve(99.5, 43.4, -1, 20.7));
                    D.Add(new VCurve(100, 44.6, 1, 20.7));
                    D.Add(new VClose());
                    break;
                // Bar level with the case 3 dot, y 14.3 to 28.6. The y values sit 28.5 to 28.6
                // below case 4's because the coordinates are rounded to one decimal.
                case 5:
                    D.Add(new VMove(100, 16.1));
                    D.Add(new VLine(100, 26.8));
                    D.Add(new VCurve(99.5, 28, -1, 20.7));
                    D.Add(new VCurve(98.2, 28.6, 1, 20.7));
                    D.Add(new VLine(30.4, 28.6));
                    D.Add(new VCurve(29.1, 28, -1, 20.7));
                    D.Add(new VCurve(28.6, 26.8, 1, 20.7));
                    D.Add(new VLine(28.6, 16.1));
                    D.Add(new VCurve(29.1, 14.8, -1, 20.7));
                    D.Add(new VCurve(30.4, 14.3, 1, 20.7));
                    D.Add(new VLine(98.2, 14.3));
                    D.Add(new VCurve(99.5, 14.8, -1, 20.7));
                    D.Add(new VCurve(100, 16.1, 1, 20.7));
                    D.Add(new VClose());
                    break;
                // Any index outside 0 to 5, including a negative one, gets the empty list rather
                // than an exception.
                default: return D;
            }
            return D;
        }
        /// <summary>
        /// Must equal the number of cases in Vectors. A larger value leads to indices that only
        /// return empty lists; a smaller one hides the highest paths from anything that counts up
        /// to it.
        /// </summary>
        public override int Count {
            get {
                return 6;
            }
        }
	}
}
