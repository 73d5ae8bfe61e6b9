/*
 * Builds the vector outline of a gear icon as two closed paths, chosen by index: a small
 * eight-point ring in the middle and a toothed outline that fills the 0 to 100 coordinate box.
 * Vectors returns the elements for one index, and Count reports two, so indices 0 and 1 each give
 * a path.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	/// <summary>'Gear' Symbol</summary>
	public class GearSymbol : AVSymbol
	{
		/// <inheritdoc />
		public override SymbolCategories Category =>
			SymbolCategories.SpinnerIcons;

		/// <inheritdoc />
		public override Symbols Name =>
			Symbols.Gear;

		/// <inheritdoc />
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			// A new list is built on every call, so a caller can change or keep the result without
			// affecting later calls.
			var items = new List<IVElement>();
			// Only 0 and 1 match a case. Any other Index, negative ones included, adds no elements
			// and returns an empty list, which is why Count is 2.
			switch (Index)
			{
				case 0:
					// The eight points sit 45 degrees apart on a circle of radius 16.7 around (50,
					// 50). For example, (61.8, 38.2) is 11.8 across and 11.8 up from the centre,
					// and sqrt(11.8² + 11.8²) ≈ 16.7, which equals 66.7 − 50 for this start point.
					items.Add(new VMove(66.7, 50.0));
					items.Add(new VCurve(61.8, 38.2, 0.0, -20.7));
					items.Add(new VCurve(50.0, 33.3, 0.0, -20.7));
					items.Add(new VCurve(38.2, 38.2, 0.0, -20.7));
					items.Add(new VCurve(33.3, 50.0, 0.0, -20.7));
					items.Add(new VCurve(38.2, 61.8, 0.0, -20.7));
					items.Add(new VCurve(50.0, 66.7, 0.0, -20.7));
					items.Add(new VCurve(61.8, 61.8, 0.0, -20.7));
					// The last curve ends on the VMove point, so the path is back at its start
					// before VClose.
					items.Add(new VCurve(66.7, 50.0, 0.0, -20.7));
					items.Add(new VClose());
					break;

				case 1:
					// This outline reaches every edge of the 0 to 100 box. Straight runs such as x
					// = 100 from y 42.9 to 57.4, and y = 100 from x 57.2 to 42.8, form the flat
					// tips, joined by curves and shorter lines.
					items.Add(new VMove(100.0, 42.9));
					items.Add(new VLine(100.0, 57.4));
					items.Add(new VCurve(99.5, 58.9, -3.5, 16.2));
					items.Add(new VCurve(98.2, 59.7, 3.3, 20.4));
					items.Add(new VLine(86.1, 61.5));
					items.Add(new VCurve(83.6, 67.4, 7.7, 3.8));
					items.Add(new VCurve(90.6, 76.4, -15.1, -1.7));
					items.Add(new VCurve(91.2, 78.1, 5.2, 17.9));
					items.Add(new VCurve(90.6, 79.6, -1.0, 19.2));
					items.Add(new VCurve(84.2, 86.6, -18.9, 3.5));
					items.Add(new VCurve(78.1, 91.2, 35.1, 11.3));
					items.Add(new VCurve(76.4, 90.6, -8.8, 14.3));
					items.Add(new VLine(67.4, 83.6));
					items.Add(new VCurve(61.5, 86.1, 0.2, 4.3));
					items.Add(new VCurve(59.6, 98.2, 22.7, 2.7));
					items.Add(new VCurve(57.2, 100.0, -0.2, 39.0));
					items.Add(new VLine(42.8, 100.0));
					items.Add(new VCurve(41.2, 99.4, 1.0, 17.7));
					items.Add(new VCurve(40.4, 98.0, 1.1, 21.5));
					items.Add(new VLine(38.6, 86.1));
					items.Add(new VCurve(32.7, 83.7, 2.8, 3.9));
					items.Add(new VLine(23.6, 90.6));
					items.Add(new VCurve(21.9, 91.2, -3.1, 19.1));
					items.Add(new VCurve(20.3, 90.5, -3.1, 20.6));
					items.Add(new VCurve(9.6, 79.6, 22.0, 4.3));
					items.Add(new VCurve(9.1, 78.1, -1.7, 15.7));
					items.Add(new VCurve(9.6, 76.6, -3.5, 16.2));
					items.Add(new VCurve(13.0, 72.2, -19.2, 1.0));
					items.Add(new VCurve(16.5, 67.6, 15.3, -1.0));
					items.Add(new VCurve(13.8, 61.2, 2.8, 5.4));
					items.Add(new VLine(1.9, 59.4));
					items.Add(new VCurve(0.5, 58.6, -0.1, 20.2));
					items.Add(new VCurve(0.0, 57.1, 0.4, 16.9));
					items.Add(new VLine(0.0, 42.6));
					items.Add(new VCurve(0.5, 41.1, -3.5, 16.2));
					items.Add(new VCurve(1.8, 40.3, 5.7, 19.8));
					items.Add(new VLine(13.9, 38.5));
					items.Add(new VCurve(16.4, 32.5, -2.1, 5.1));
					items.Add(new VCurve(9.4, 23.5, -10.2, -1.9));
					items.Add(new VCurve(8.8, 21.9, 7.4, 17.8));
					items.Add(new VCurve(9.4, 20.4, -12.3, 14.8));
					items.Add(new VCurve(15.8, 13.4, -19.7, 3.5));
					items.Add(new VCurve(21.9, 8.8, 35.2, 11.2));
					items.Add(new VCurve(23.6, 9.4, -6.4, 16.8));
					items.Add(new VLine(32.6, 16.4));
					items.Add(new VCurve(38.5, 13.9, 0.2, 4.3));
					items.Add(new VCurve(40.4, 1.8, 22.7, 2.7));
					items.Add(new VCurve(42.8, 0.0, -0.2, 39.0));
					items.Add(new VLine(57.2, 0.0));
					items.Add(new VCurve(58.8, 0.6, 1.0, 17.7));
					items.Add(new VCurve(59.6, 2.0, 1.1, 21.5));
					items.Add(new VLine(61.4, 13.9));
					items.Add(new VCurve(67.3, 16.3, 2.8, 3.9));
					items.Add(new VLine(76.5, 9.4));
					items.Add(new VCurve(78.1, 8.8, -4.8, 20.5));
					items.Add(new VCurve(79.7, 9.4, -5.2, 17.9));
					items.Add(new VCurve(90.4, 20.5, 24.0, 4.1));
					items.Add(new VCurve(90.9, 21.9, -7.8, 18.4));
					items.Add(new VCurve(90.4, 23.4, -3.5, 16.2));
					items.Add(new VCurve(87.0, 27.8, -19.2, 1.0));
					items.Add(new VCurve(83.5, 32.4, 15.3, -1.0));
					items.Add(new VCurve(86.2, 38.7, 2.9, 4.4));
					items.Add(new VLine(98.1, 40.6));
					items.Add(new VCurve(99.5, 41.4, -0.1, 20.2));
					// The path ends again at (100.0, 42.9), the VMove point of this case.
					items.Add(new VCurve(100.0, 42.9, 0.4, 16.9));
					items.Add(new VClose());
					break;

			}
			return items;
		}

		/// <inheritdoc />
		public override int Count =>
			2;
	}
}
