/*
 * Defines the navicon form-control icon as three closed contours that repeat one shape at three
 * heights. Callers read Count and then call Vectors for indices 0 to 2; each call builds a new
 * list for one contour, and no state is kept. Every contour spans x 0 to 100 and is about 16.7
 * tall, with straight edges joined at each corner by a pair of curves.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class NaviconSymbol: AVSymbol
    {
		#region Properties

		public override SymbolCategories Category
		{
			get { return SymbolCategories.FormControlIcons; }
		}

		public override Symbols Name
		{
			get { return Symbols.Navicon; }
		}

		#region Abstarct methods implementation

		/// <summary>
		/// Index 0 gives the contour with the largest y values and index 2 the smallest. Any other
		/// Index leaves the list empty.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> list = new List<IVElement>();

            switch (Index) {
                // This contour spans y 75.0 to 91.7. Its straight edges run from x 4.2 to 95.8 and
                // from y 79.2 to 87.5, so each corner covers 4.2 in both x and y, rounded by two
                // curves through a midpoint such as (98.8, 90.4).
                case (0):
                    list.Add(new VMove(100.0, 79.2));
                    list.Add(new VLine(100.0, 87.5));
                    list.Add(new VCurve(98.8, 90.4, -1.0, 20.7));
                    list.Add(new VCurve(95.8, 91.7, 1.0, 20.7));
                    list.Add(new VLine(4.2, 91.7));
                    list.Add(new VCurve(1.2, 90.4, -1.0, 20.7));
                    list.Add(new VCurve(0.0, 87.5, 1.0, 20.7));
                    list.Add(new VLine(0.0, 79.2));
                    list.Add(new VCurve(1.2, 76.2, -1.0, 20.7));
                    list.Add(new VCurve(4.2, 75.0, 1.0, 20.7));
                    list.Add(new VLine(95.8, 75.0));
                    list.Add(new VCurve(98.8, 76.2, -1.0, 20.7));
                    list.Add(new VCurve(100.0, 79.2, 1.0, 20.7));
                    list.Add(new VClose());
                    break;
                // This is the shape of case 0 shifted by 33.3 to 33.4 in y, with every x
                // unchanged; for example, 79.2 becomes 45.8 and 91.7 becomes 58.3.
                case (1):
                    list.Add(new VMove(100.0, 45.8));
                    list.Add(new VLine(100.0, 54.2));
                    list.Add(new VCurve(98.8, 57.1, -1.0, 20.7));
                    list.Add(new VCurve(95.8, 58.3, 1.0, 20.7));
                    list.Add(new VLine(4.2, 58.3));
                    list.Add(new VCurve(1.2, 57.1, -1.0, 20.7));
                    list.Add(new VCurve(0.0, 54.2, 1.0, 20.7));
                    list.Add(new VLine(0.0, 45.8));
                    list.Add(new VCurve(1.2, 42.9, -1.0, 20.7));
                    list.Add(new VCurve(4.2, 41.7, 1.0, 20.7));
                    list.Add(new VLine(95.8, 41.7));
                    list.Add(new VCurve(98.8, 42.9, -1.0, 20.7));
                    list.Add(new VCurve(100.0, 45.8, 1.0, 20.7));
                    list.Add(new VClose());
                    break;
                // This shifts the shape by about 33.3 again, giving y 8.3 to 25.0. Adding a fourth
                // contour would continue that step and would also need Count raised to match.
                case (2):
                    list.Add(new VMove(100.0, 12.5));
                    list.Add(new VLine(100.0, 20.8));
                    list.Add(new VCurve(98.8, 23.8, -1.0, 20.7));
                    list.Add(new VCurve(95.8, 25.0, 1.0, 20.7));
                    list.Add(new VLine(4.2, 25.0));
                    list.Add(new VCurve(1.2, 23.8, -1.0, 20.7));
                    list.Add(new VCurve(0.0, 20.8, 1.0, 20.7));
                    list.Add(new VLine(0.0, 12.5));
                    list.Add(new VCurve(1.2, 9.6, -1.0, 20.7));
                    list.Add(new VCurve(4.2, 8.3, 1.0, 20.7));
                    list.Add(new VLine(95.8, 8.3));
                    list.Add(new VCurve(98.8, 9.6, -1.0, 20.7));
                    list.Add(new VCurve(100.0, 12.5, 1.0, 20.7));
                    list.Add(new VClose());
                    break;
            }

            return list;
        }

        /// <summary>
        /// Reports 3, the number of cases in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 3; }
        }

		#endregion

		#endregion
	}

}
