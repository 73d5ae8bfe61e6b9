/*
 * Defines the music icon as a single closed contour built from one move, straight lines, curves
 * and a close. Count is 1, so callers ask Vectors only for index 0, which returns a newly built
 * list. The shape spans x 3.8 to 96.2 and y 0.0 to 100.0.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class MusicSymbol: AVSymbol
    {
		#region Properties

		public override SymbolCategories Category
		{
			get { return SymbolCategories.MiscIcons; }
		}

		public override Symbols Name
		{
			get { return Symbols.Music; }
		}

		#region Abstarct methods implementation

		/// <summary>
		/// With only one contour, an if stands in for the switch; every Index except 0, negative
		/// ones included, returns the empty list.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> list = new List<IVElement>();

            if (Index == 0) {
                // The path goes down a vertical run at x 96.2 (7.7 wide, back up at 88.5) and
                // around an oval between x 57.7 and 96.2. It then crosses to a second vertical run
                // at x 34.6 to 42.3 and goes around a second oval whose points are those of the
                // first moved about 53.8 lower in x and 15.4 higher in y; for example, (76.9,
                // 84.6) becomes (23.1, 100.0).
                list.Add(new VMove(96.2, 5.8));
                list.Add(new VLine(96.2, 73.1));
                list.Add(new VCurve(94.1, 78.4, -1.0, 18.7));
                list.Add(new VCurve(88.9, 82.1, -2.2, 11.7));
                list.Add(new VCurve(82.7, 84.0, 1.7, 4.8));
                list.Add(new VCurve(76.9, 84.6, 3.9, 5.0));
                list.Add(new VCurve(71.1, 84.0, -3.9, 5.0));
                list.Add(new VCurve(64.9, 82.1, -1.7, 4.8));
                list.Add(new VCurve(59.7, 78.4, 2.2, 11.7));
                list.Add(new VCurve(57.7, 73.1, 1.0, 18.7));
                list.Add(new VCurve(59.7, 67.7, -1.0, 18.7));
                list.Add(new VCurve(64.9, 64.1, -2.2, 11.7));
                list.Add(new VCurve(71.1, 62.2, 1.7, 4.8));
                list.Add(new VCurve(76.9, 61.5, 3.9, 5.0));
                list.Add(new VCurve(88.5, 63.9, 2.5, 10.7));
                list.Add(new VLine(88.5, 31.6));
                list.Add(new VLine(42.3, 45.9));
                list.Add(new VLine(42.3, 88.5));
                list.Add(new VCurve(40.3, 93.8, -1.0, 18.7));
                list.Add(new VCurve(35.1, 97.4, -2.2, 11.7));
                list.Add(new VCurve(28.9, 99.4, 1.7, 4.8));
                list.Add(new VCurve(23.1, 100.0, 3.9, 5.0));
                list.Add(new VCurve(17.3, 99.4, -3.9, 5.0));
                list.Add(new VCurve(11.1, 97.4, -1.7, 4.8));
                list.Add(new VCurve(5.9, 93.8, 2.2, 11.7));
                list.Add(new VCurve(3.8, 88.5, 1.0, 18.7));
                list.Add(new VCurve(5.9, 83.1, -1.0, 18.7));
                list.Add(new VCurve(11.1, 79.5, -2.2, 11.7));
                list.Add(new VCurve(17.3, 77.6, 1.7, 4.8));
                list.Add(new VCurve(23.1, 76.9, 3.9, 5.0));
                list.Add(new VCurve(34.6, 79.3, 2.5, 10.7));
                list.Add(new VLine(34.6, 21.2));
                list.Add(new VCurve(35.8, 17.8, -0.7, 16.6));
                list.Add(new VCurve(38.7, 15.6, 0.2, 15.7));
                // The line from (38.7, 15.6) to (88.7, 0.2) and the earlier one from (88.5, 31.6)
                // to (42.3, 45.9) both have a slope of about -0.31, so they bound a band of even
                // width between the two vertical runs.
                list.Add(new VLine(88.7, 0.2));
                list.Add(new VCurve(90.4, 0.0, -6.0, 8.0));
                list.Add(new VCurve(94.5, 1.7, 0.3, 20.7));
                list.Add(new VCurve(96.2, 5.8, -0.3, 20.7));
                list.Add(new VClose());
            }

            return list;
        }

        public override int Count
        {
            get { return 1; }
        }

		#endregion

		#endregion
	}

}
