/*
 * Defines the neuter gender icon as two closed contours. The first is an outline with a rounded
 * upper part and a narrow straight strip below it; the second is a circle lying inside that
 * rounded part. Callers read Count and call Vectors for indices 0 and 1, and each call returns a
 * newly built list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class NeuterSymbol: AVSymbol
    {
		#region Properties

		public override SymbolCategories Category
		{
			get { return SymbolCategories.GenderIcons; }
		}

		public override Symbols Name
		{
			get { return Symbols.Neuter; }
		}

		#region Abstarct methods implementation

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> list = new List<IVElement>();

            // Any Index other than 0 or 1 matches no case and gives an empty list.
            switch (Index) {
                case (0):
                    // The rounded part runs from (82.1, 32.1) over (50.0, 0.0) to (17.9, 32.1), so
                    // it is 64.2 wide around x 50.0. The strip below it is 7.2 wide (x 46.4 to
                    // 53.6) and reaches y 100.0.
                    list.Add(new VMove(82.1, 32.1));
                    list.Add(new VCurve(73.9, 53.6, 0.1, 19.2));
                    list.Add(new VCurve(53.6, 64.1, 0.2, 19.0));
                    list.Add(new VLine(53.6, 98.2));
                    list.Add(new VCurve(53.1, 99.5, 2.8, 20.7));
                    list.Add(new VCurve(51.8, 100.0, -2.8, 20.7));
                    list.Add(new VLine(48.2, 100.0));
                    list.Add(new VCurve(46.9, 99.5, 2.8, 20.7));
                    list.Add(new VCurve(46.4, 98.2, -2.8, 20.7));
                    list.Add(new VLine(46.4, 64.1));
                    list.Add(new VCurve(26.1, 53.6, -0.2, 19.0));
                    list.Add(new VCurve(17.9, 32.1, -0.1, 19.2));
                    list.Add(new VCurve(20.4, 19.7, 0.3, 10.2));
                    list.Add(new VCurve(27.3, 9.4, 1.4, 9.7));
                    list.Add(new VCurve(37.5, 2.5, -1.4, 9.7));
                    list.Add(new VCurve(50.0, 0.0, -0.3, 10.2));
                    list.Add(new VCurve(62.5, 2.5, 0.3, 10.2));
                    list.Add(new VCurve(72.7, 9.4, 1.4, 9.7));
                    list.Add(new VCurve(79.6, 19.7, -1.4, 9.7));
                    list.Add(new VCurve(82.1, 32.1, -0.3, 10.2));
                    list.Add(new VClose());
                    break;
                case (1):
                    // Eight curves step through points 45 degrees apart at radius 25 around (50.0,
                    // 32.1). For example, (75.0, 32.1) is 25 along x, and (67.7, 49.8) is 17.7 =
                    // 25 × 0.707 along each axis. This keeps the circle within contour 0's rounded
                    // part, whose half-width is 32.1.
                    list.Add(new VMove(50.0, 57.1));
                    list.Add(new VCurve(67.7, 49.8, -0.2, -20.7));
                    list.Add(new VCurve(75.0, 32.1, 0.2, -20.7));
                    list.Add(new VCurve(67.7, 14.5, -0.2, -20.7));
                    list.Add(new VCurve(50.0, 7.1, 0.2, -20.7));
                    list.Add(new VCurve(32.3, 14.5, -0.2, -20.7));
                    list.Add(new VCurve(25.0, 32.1, 0.2, -20.7));
                    list.Add(new VCurve(32.3, 49.8, -0.2, -20.7));
                    list.Add(new VCurve(50.0, 57.1, 0.2, -20.7));
                    list.Add(new VClose());
                    break;
            }

            return list;
        }

        /// <summary>
        /// Reports 2, matching cases 0 and 1 in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 2; }
        }

		#endregion

		#endregion
	}

}
