/*
 * Supplies the vector outlines for the Skyatlas symbol in the brand icon category. Count reports
 * two paths. Vectors builds the list for one index using a switch, and an index with no case
 * returns an empty list. Index 0 holds only a start point and a close. Index 1 carries all the
 * visible geometry as one long closed outline made almost entirely of VCurve elements.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art
{
	namespace VSymbols
	{
		public class SkyatlasSymbol : AVSymbol
		{
			public override SymbolCategories Category {
				get {
					return SymbolCategories.BrandIcons;
				}
			}

			public override Symbols Name {
				get {
					return Symbols.Skyatlas;
				}
			}

			public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
			{
				List<IVElement> P = new List<IVElement>();

				switch (Index)
				{
					case 0:
						// Index 0 contains just a VMove and a VClose. Its list therefore has two
						// elements and no drawing segments.
						P.Add(new VMove(69.8, 34.7));
						P.Add(new VClose());
						break;

					case 1:
						// Index 1 starts and ends at x 82.5, y 44.7. Its points reach x 100.0 on
						// the right and x 0.0 on the left, and its y values span 20.7 to 79.3.
						P.Add(new VMove(82.5, 44.7));
						P.Add(new VCurve(94.9, 49.5, 0.8, 19.8));
						P.Add(new VCurve(100.0, 61.5, -0.4, 21.7));
						P.Add(new VCurve(94.7, 74.2, 1.2, 21.3));
						P.Add(new VCurve(81.6, 79.3, -1.3, 20.1));
						P.Add(new VCurve(73.7, 78.0, 1.0, 8.7));
						P.Add(new VCurve(67.0, 74.4, 1.7, 7.6));
						P.Add(new VCurve(61.2, 69.2, -2.0, 4.1));
						P.Add(new VCurve(55.9, 63.0, -0.5, 2.4));
						// Near x 50.9, y 56.6 the outline crosses the centre of the figure. It
						// then traces the inner side of the left loop, whose leftmost point is x
						// 8.4.
						P.Add(new VCurve(50.9, 56.6, 0.2, 0.0));
						P.Add(new VCurve(45.6, 50.4, 0.3, -2.4));
						P.Add(new VCurve(39.8, 45.2, 2.3, -3.9));
						P.Add(new VCurve(33.2, 41.7, -1.7, -7.7));
						P.Add(new VCurve(25.4, 40.3, -0.7, -8.8));
						P.Add(new VCurve(13.2, 44.8, 4.1, -19.7));
						P.Add(new VCurve(8.4, 56.7, -4.0, -21.5));
						P.Add(new VCurve(13.5, 68.9, 3.5, -22.3));
						P.Add(new VCurve(26.3, 73.5, -3.7, -19.0));
						P.Add(new VCurve(36.5, 71.6, -3.4, -8.4));
						P.Add(new VCurve(45.9, 66.8, 2.3, -7.2));
						// Between x 46.9 and 51.2, near y 64 to 66, these curves turn the outline
						// around. It then heads back along the outer side of the left loop toward
						// x 0.0.
						P.Add(new VCurve(46.9, 65.9, -27.1, -1.1));
						P.Add(new VCurve(48.4, 64.7, 6.1, 3.5));
						P.Add(new VCurve(49.5, 64.3, 19.4, 13.2));
						P.Add(new VCurve(50.7, 64.8, -1.7, 20.7));
						P.Add(new VCurve(51.2, 66.0, 1.7, 20.7));
						P.Add(new VCurve(48.2, 69.8, -30.6, 15.1));
						P.Add(new VCurve(36.8, 76.7, -1.9, 8.4));
						P.Add(new VCurve(24.1, 79.3, 3.3, 9.7));
						P.Add(new VCurve(12.1, 76.5, 1.3, 12.1));
						P.Add(new VCurve(3.3, 68.4, 0.0, 13.6));
						P.Add(new VCurve(0.0, 56.7, -1.6, 14.4));
						// After reaching x 0.0, the path crosses back through the centre near x
						// 58.2, y 56.7 on its way to the inner side of the right loop.
						P.Add(new VCurve(6.9, 40.0, 1.3, 21.3));
						P.Add(new VCurve(23.9, 33.4, -1.4, 20.1));
						P.Add(new VCurve(34.9, 35.5, 1.1, 9.8));
						P.Add(new VCurve(44.0, 41.0, 2.3, 8.4));
						P.Add(new VCurve(51.4, 48.5, -1.2, 3.4));
						P.Add(new VCurve(58.2, 56.7, 0.8, 1.1));
						P.Add(new VCurve(64.7, 64.2, 2.6, -2.4));
						P.Add(new VCurve(72.0, 69.7, 0.9, -8.0));
						P.Add(new VCurve(80.4, 71.8, 0.9, -12.4));
						P.Add(new VCurve(88.6, 68.8, 3.4, -19.5));
						P.Add(new VCurve(91.9, 60.9, -3.2, -21.8));
						P.Add(new VCurve(88.7, 53.1, 1.3, -20.8));
						P.Add(new VCurve(81.0, 50.0, -1.3, -20.6));
						P.Add(new VCurve(77.0, 50.9, -15.0, -7.9));
						P.Add(new VCurve(73.6, 51.8, 26.9, 6.2));
						P.Add(new VCurve(71.9, 51.0, -2.2, 20.2));
						P.Add(new VCurve(71.1, 49.3, 2.2, 21.2));
						P.Add(new VCurve(71.6, 46.6, -19.1, 4.6));
						P.Add(new VCurve(72.0, 43.7, 16.8, -4.8));
						// From x 72.0, y 43.7 the outline rises over an upper arc that reaches y
						// 20.7 near x 55.4. It comes back down toward the start point.
						P.Add(new VCurve(66.7, 30.8, 1.8, -21.2));
						P.Add(new VCurve(53.7, 25.8, -1.8, -20.2));
						P.Add(new VCurve(48.3, 26.7, 0.6, -8.4));
						P.Add(new VCurve(44.2, 28.6, 10.3, -7.0));
						P.Add(new VCurve(41.5, 30.6, 4.7, -0.3));
						P.Add(new VCurve(39.8, 31.5, 31.6, 10.3));
						P.Add(new VCurve(38.6, 31.0, 0.3, 20.7));
						P.Add(new VCurve(38.1, 29.8, -0.3, 20.7));
						P.Add(new VCurve(39.3, 27.5, -18.1, 17.3));
						P.Add(new VCurve(46.5, 22.5, -1.7, 11.6));
						P.Add(new VCurve(55.4, 20.7, 0.3, 10.0));
						P.Add(new VCurve(70.9, 26.8, 2.0, 20.5));
						P.Add(new VCurve(77.1, 42.2, -1.8, 20.9));
						P.Add(new VCurve(76.9, 45.4, 5.9, 3.4));
						// This final curve ends exactly at the VMove point, x 82.5, y 44.7, so the
						// VClose adds no visible segment.
						P.Add(new VCurve(82.5, 44.7, 0.4, 6.5));
						P.Add(new VClose());
						break;
				}
				// Any Index other than 0 or 1 returns this list empty.
				return P;
			}

			/// <summary>
			/// This count covers both cases, including the index 0 path that has only a move and a
			/// close.
			/// </summary>
			public override int Count {
				get {
					return 2;
				}
			}
		}
	}
}
