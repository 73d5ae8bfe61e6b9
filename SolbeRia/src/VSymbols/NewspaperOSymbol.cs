/*
 * Defines the newspaper icon as ten closed contours made mostly of straight lines. Callers read
 * Count and call Vectors for indices 0 to 9; each call builds a new list for one contour and keeps
 * no state. Contour 9 is the outer border, contour 8 is a panel inside it, and contours 0 to 7 are
 * rectangles and a rounded strip placed within the border.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class NewspaperOSymbol: AVSymbol
    {
		#region Properties

		public override SymbolCategories Category
		{
			get { return SymbolCategories.MiscIcons; }
		}

		public override Symbols Name
		{
			get { return Symbols.NewspaperO; }
		}

		#region Abstarct methods implementation

		/// <summary>
		/// Any Index outside 0 to 9 matches no case, and the empty list is returned.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> list = new List<IVElement>();

            switch (Index) {
                // Contour 0 is an 18.7-wide square (x 31.3 to 50.0, y 34.4 to 53.1). It lies
                // inside contour 2's 31.3-wide square (x 25.0 to 56.3, y 28.1 to 59.4) with a 6.3
                // margin on every side.
                case (0):
                    list.Add(new VMove(50.0, 34.4));
                    list.Add(new VLine(31.3, 34.4));
                    list.Add(new VLine(31.3, 53.1));
                    list.Add(new VLine(50.0, 53.1));
                    list.Add(new VLine(50.0, 34.4));
                    list.Add(new VClose());
                    break;
                // This bar, 6.3 tall, covers the same x range as contour 2 at y 65.6 to 71.9, the
                // same rows as contour 3.
                case (1):
                    list.Add(new VMove(56.3, 65.6));
                    list.Add(new VLine(56.3, 71.9));
                    list.Add(new VLine(25.0, 71.9));
                    list.Add(new VLine(25.0, 65.6));
                    list.Add(new VLine(56.3, 65.6));
                    list.Add(new VClose());
                    break;
                case (2):
                    list.Add(new VMove(56.3, 28.1));
                    list.Add(new VLine(56.3, 59.4));
                    list.Add(new VLine(25.0, 59.4));
                    list.Add(new VLine(25.0, 28.1));
                    list.Add(new VLine(56.3, 28.1));
                    list.Add(new VClose());
                    break;
                // Contours 3 to 6 are identical 25.0 by 6.3 bars at x 62.5 to 87.5, stepping 12.5
                // in y with lower edges at 65.6, 53.1, 40.6 and 28.1. Contour 6 lines up with
                // contour 2's edge at 28.1, and contour 4 with its edge at 59.4.
                case (3):
                    list.Add(new VMove(87.5, 65.6));
                    list.Add(new VLine(87.5, 71.9));
                    list.Add(new VLine(62.5, 71.9));
                    list.Add(new VLine(62.5, 65.6));
                    list.Add(new VLine(87.5, 65.6));
                    list.Add(new VClose());
                    break;
                case (4):
                    list.Add(new VMove(87.5, 53.1));
                    list.Add(new VLine(87.5, 59.4));
                    list.Add(new VLine(62.5, 59.4));
                    list.Add(new VLine(62.5, 53.1));
                    list.Add(new VLine(87.5, 53.1));
                    list.Add(new VClose());
                    break;
                case (5):
                    list.Add(new VMove(87.5, 40.6));
                    list.Add(new VLine(87.5, 46.9));
                    list.Add(new VLine(62.5, 46.9));
                    list.Add(new VLine(62.5, 40.6));
                    list.Add(new VLine(87.5, 40.6));
                    list.Add(new VClose());
                    break;
                case (6):
                    list.Add(new VMove(87.5, 28.1));
                    list.Add(new VLine(87.5, 34.4));
                    list.Add(new VLine(62.5, 34.4));
                    list.Add(new VLine(62.5, 28.1));
                    list.Add(new VLine(87.5, 28.1));
                    list.Add(new VClose());
                    break;
                // This strip is 6.2 wide (x 6.3 to 12.5) and runs from y 28.1 to 75.0. Four curves
                // finish it through (9.4, 78.1), the strip's x midpoint.
                case (7):
                    list.Add(new VMove(12.5, 75.0));
                    list.Add(new VLine(12.5, 28.1));
                    list.Add(new VLine(6.3, 28.1));
                    list.Add(new VLine(6.3, 75.0));
                    list.Add(new VCurve(7.2, 77.2, -1.0, -20.7));
                    list.Add(new VCurve(9.4, 78.1, 1.0, -20.7));
                    list.Add(new VCurve(11.6, 77.2, -1.0, -20.7));
                    list.Add(new VCurve(12.5, 75.0, 1.0, -20.7));
                    list.Add(new VClose());
                    break;
                // The inner panel spans x 18.8 to 93.8 and y 21.9 to 78.1. One corner uses a
                // single curve and the opposite corner uses a two-curve rounding.
                case (8):
                    list.Add(new VMove(93.8, 75.0));
                    list.Add(new VLine(93.8, 21.9));
                    list.Add(new VLine(18.8, 21.9));
                    list.Add(new VLine(18.8, 75.0));
                    list.Add(new VCurve(18.2, 78.1, 0.1, 8.6));
                    list.Add(new VLine(90.6, 78.1));
                    list.Add(new VCurve(92.8, 77.2, -1.0, -20.7));
                    list.Add(new VCurve(93.8, 75.0, 1.0, -20.7));
                    list.Add(new VClose());
                    break;
                // The border spans x 0 to 100 and y 15.6 to 84.4. The steps at (0.0, 21.9), (12.5,
                // 21.9) and (12.5, 15.6) cut one corner by 12.5 in x and 6.3 in y.
                case (9):
                    list.Add(new VMove(100.0, 15.6));
                    list.Add(new VLine(100.0, 75.0));
                    list.Add(new VCurve(97.3, 81.6, 0.3, 20.7));
                    list.Add(new VCurve(90.6, 84.4, -0.3, 20.7));
                    list.Add(new VLine(9.4, 84.4));
                    list.Add(new VCurve(2.7, 81.6, 0.3, 20.7));
                    list.Add(new VCurve(0.0, 75.0, -0.3, 20.7));
                    list.Add(new VLine(0.0, 21.9));
                    list.Add(new VLine(12.5, 21.9));
                    list.Add(new VLine(12.5, 15.6));
                    list.Add(new VLine(100.0, 15.6));
                    list.Add(new VClose());
                    break;
            }

            return list;
        }

        /// <summary>
        /// Reports 10 to match cases 0 to 9, so adding or removing a case in Vectors means changing
        /// this value too.
        /// </summary>
        public override int Count
        {
            get { return 10; }
        }

		#endregion

		#endregion
	}

}
