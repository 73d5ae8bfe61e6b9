/*
 * Supplies the vector outlines for the SignOut symbol in the directional icon category, as two
 * closed paths. Count reports how many paths there are. Vectors builds the path for one index as a
 * new list: a VMove, then VLine and VCurve segments, then a VClose after the path has returned to
 * its start point. Index 0 stays within x 0.0 to 40.9. Index 1 stays within x 24.5 to 100.0. The
 * two paths therefore overlap only between x 24.5 and 40.9.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art
{
	namespace VSymbols
	{
		public class SignOutSymbol : AVSymbol
		{
			public override SymbolCategories Category {
				get {
					return SymbolCategories.DirectionalIcons;
				}
			}

			public override Symbols Name {
				get {
					return Symbols.SignOut;
				}
			}

			public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
			{
				List<IVElement> P = new List<IVElement>();

				switch (Index)
				{
					case 0:
						// Index 0 begins near the lower right end of a bracket shape. It has an
						// outer edge at x 0.0 and an inner edge at x 8.2, with horizontal runs
						// ending near x 40.9 at the top (y 9.2 to 17.3) and at the bottom (y 82.7
						// to 90.8).
						P.Add(new VMove(40.8, 84.7));
						P.Add(new VCurve(40.9, 86.0, -30.0, -1.0));
						P.Add(new VCurve(40.9, 87.7, 10.4, 2.6));
						P.Add(new VCurve(40.7, 89.2, -5.8, 3.5));
						P.Add(new VCurve(40.1, 90.4, 8.0, 16.9));
						P.Add(new VCurve(38.8, 90.8, -7.6, 18.3));
						P.Add(new VLine(18.4, 90.8));
						P.Add(new VCurve(5.4, 85.4, -0.1, 20.7));
						P.Add(new VCurve(0.0, 72.4, 0.1, 20.7));
						P.Add(new VLine(0.0, 27.6));
						P.Add(new VCurve(5.4, 14.6, -0.1, 20.7));
						P.Add(new VCurve(18.4, 9.2, 0.1, 20.7));
						P.Add(new VLine(38.8, 9.2));
						P.Add(new VCurve(40.2, 9.8, -1.0, 20.7));
						P.Add(new VCurve(40.8, 11.2, 1.0, 20.7));
						P.Add(new VCurve(40.9, 12.5, -30.0, -1.0));
						P.Add(new VCurve(40.9, 14.2, 10.4, 2.6));
						P.Add(new VCurve(40.7, 15.7, -5.8, 3.5));
						P.Add(new VCurve(40.1, 16.9, 8.0, 16.9));
						P.Add(new VCurve(38.8, 17.3, -7.6, 18.3));
						P.Add(new VLine(18.4, 17.3));
						P.Add(new VCurve(11.2, 20.3, -0.2, -20.7));
						P.Add(new VCurve(8.2, 27.6, 0.2, -20.7));
						P.Add(new VLine(8.2, 72.4));
						P.Add(new VCurve(11.2, 79.7, -0.2, -20.7));
						P.Add(new VCurve(18.4, 82.7, 0.2, -20.7));
						// These three VLine steps all stay on y 82.7, moving from x 36.7 to 38.3,
						// before the curves round the bottom run back up to the start point at x
						// 40.8, y 84.7.
						P.Add(new VLine(36.7, 82.7));
						P.Add(new VLine(37.4, 82.7));
						P.Add(new VLine(38.3, 82.7));
						P.Add(new VCurve(39.0, 82.7, -50.0, 0.0));
						P.Add(new VCurve(39.7, 82.9, 45.8, 16.3));
						P.Add(new VCurve(40.2, 83.3, -38.3, -17.0));
						P.Add(new VCurve(40.7, 83.8, 17.3, 36.5));
						P.Add(new VCurve(40.8, 84.7, -11.2, -13.2));
						P.Add(new VClose());

						break;

					case 1:
						// Index 1 starts at x 100.0, y 50.0, its rightmost point. A band between y
						// 33.7 and y 66.3 extends left to x 24.5, and the last curve returns to
						// the starting point.
						P.Add(new VMove(100.0, 50.0));
						P.Add(new VCurve(98.8, 52.9, -1.0, 20.7));
						P.Add(new VLine(64.1, 87.6));
						P.Add(new VCurve(61.2, 88.8, 1.0, 20.7));
						P.Add(new VCurve(58.4, 87.6, -1.0, 20.7));
						P.Add(new VCurve(57.1, 84.7, 1.0, 20.7));
						P.Add(new VLine(57.1, 66.3));
						P.Add(new VLine(28.6, 66.3));
						P.Add(new VCurve(25.7, 65.1, -1.0, 20.7));
						P.Add(new VCurve(24.5, 62.2, 1.0, 20.7));
						P.Add(new VLine(24.5, 37.8));
						P.Add(new VCurve(25.7, 34.9, -1.0, 20.7));
						P.Add(new VCurve(28.6, 33.7, 1.0, 20.7));
						P.Add(new VLine(57.1, 33.7));
						P.Add(new VLine(57.1, 15.3));
						P.Add(new VCurve(58.4, 12.4, -1.0, 20.7));
						P.Add(new VCurve(61.2, 11.2, 1.0, 20.7));
						P.Add(new VCurve(64.1, 12.4, -1.0, 20.7));
						P.Add(new VLine(98.8, 47.1));
						P.Add(new VCurve(100.0, 50.0, 1.0, 20.7));
						P.Add(new VClose());

						break;

				}
				// Any Index other than 0 or 1 matches no case, so the list comes back empty.
				return P;
			}

			/// <summary>
			/// This value must stay equal to the number of cases in Vectors. Indexes 0 and 1 are
			/// the only ones that return geometry.
			/// </summary>
			public override int Count {
				get {
					return 2;
				}
			}
		}
	}
}
