/*
 * Builds a three-gear icon as six closed paths inside the 0 to 100 box, each chosen by index.
 * Indices 0, 1 and 2 are round rings, and 3, 4 and 5 are toothed outlines. Each ring shares its
 * centre with one outline: ring 0 with the large left outline 3, ring 1 with the lower-right
 * outline 4, and ring 2 with the upper-right outline 5. Count reports six, matching the case
 * labels, and any index outside 0 to 5 yields an empty list.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	/// <summary>'Gears' Symbol</summary>
	public class GearsSymbol : AVSymbol
	{
		/// <inheritdoc />
		public override SymbolCategories Category =>
			SymbolCategories.MiscIcons;

		/// <inheritdoc />
		public override Symbols Name =>
			Symbols.Gears;

		/// <inheritdoc />
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			// A fresh list is built on each call, so no result is shared between calls or indices.
			var items = new List<IVElement>();
			// Each case begins with one VMove and ends with VClose after returning to its start
			// point, so every non-empty result is a single closed path.
			switch (Index)
			{
				case 0:
					// This ring has eight points 45 degrees apart around (33.3, 50.0), with radius
					// 13.4. The start point is 46.7 − 33.3 = 13.4 to the right of the centre, and
					// (33.3, 36.6) is 13.4 above it.
					items.Add(new VMove(46.7, 50.0));
					items.Add(new VCurve(42.8, 40.5, 0.0, -20.7));
					items.Add(new VCurve(33.3, 36.6, 0.0, -20.7));
					items.Add(new VCurve(23.9, 40.5, 0.0, -20.7));
					items.Add(new VCurve(20.0, 50.0, 0.0, -20.7));
					items.Add(new VCurve(23.9, 59.4, 0.0, -20.7));
					items.Add(new VCurve(33.3, 63.3, 0.0, -20.7));
					items.Add(new VCurve(42.8, 59.4, 0.0, -20.7));
					items.Add(new VCurve(46.7, 50.0, 0.0, -20.7));
					items.Add(new VClose());
					break;

				case 1:
					// A smaller eight-point ring around (80.0, 76.6), with radius 6.7 from 86.7 −
					// 80.0. It lies within the y range 57.5 to 95.9 of the case 4 outline.
					items.Add(new VMove(86.7, 76.6));
					items.Add(new VCurve(84.7, 72.0, -1.0, -20.7));
					items.Add(new VCurve(80.0, 70.0, 1.0, -20.7));
					items.Add(new VCurve(75.3, 72.0, -1.0, -20.7));
					items.Add(new VCurve(73.3, 76.6, 1.0, -20.7));
					items.Add(new VCurve(75.3, 81.4, 0.0, -20.7));
					items.Add(new VCurve(80.0, 83.3, 0.0, -20.7));
					items.Add(new VCurve(84.7, 81.4, 0.0, -20.7));
					items.Add(new VCurve(86.7, 76.6, 0.0, -20.7));
					items.Add(new VClose());
					break;

				case 2:
					// This is the case 1 ring moved up by about 53.3. Its centre (80.0, 23.3) is
					// 76.6 − 53.3, and its third and fourth arguments repeat case 1 exactly.
					items.Add(new VMove(86.7, 23.3));
					items.Add(new VCurve(84.7, 18.6, -1.0, -20.7));
					items.Add(new VCurve(80.0, 16.6, 1.0, -20.7));
					items.Add(new VCurve(75.3, 18.6, -1.0, -20.7));
					items.Add(new VCurve(73.3, 23.3, 1.0, -20.7));
					items.Add(new VCurve(75.3, 28.0, 0.0, -20.7));
					items.Add(new VCurve(80.0, 30.0, 0.0, -20.7));
					items.Add(new VCurve(84.7, 28.0, 0.0, -20.7));
					items.Add(new VCurve(86.7, 23.3, 0.0, -20.7));
					items.Add(new VClose());
					break;

				case 3:
					// The largest toothed outline spans x 0 to 66.7 and y 16.6 to 83.3, so its
					// middle is (33.3, 50.0), the centre of ring 0. Flat runs such as x = 66.7
					// from y 45.2 to 54.9, x = 0 from 54.7 to 45.1, and y = 83.3 from x 38.2 to
					// 28.5 are its outermost teeth.
					items.Add(new VMove(66.7, 45.2));
					items.Add(new VLine(66.7, 54.9));
					items.Add(new VCurve(66.3, 55.9, -4.6, 16.3));
					items.Add(new VCurve(65.5, 56.4, 7.8, 21.4));
					items.Add(new VLine(57.4, 57.7));
					items.Add(new VCurve(55.7, 61.6, -5.7, 4.2));
					items.Add(new VCurve(60.4, 67.6, -9.8, -1.9));
					items.Add(new VCurve(60.8, 68.7, 5.5, 15.6));
					items.Add(new VCurve(60.4, 69.7, 5.6, 20.5));
					items.Add(new VCurve(56.1, 74.3, -19.1, 2.8));
					items.Add(new VCurve(52.0, 77.4, 34.6, 11.7));
					items.Add(new VCurve(50.9, 77.1, -2.9, 15.7));
					items.Add(new VLine(44.9, 72.4));
					items.Add(new VCurve(40.9, 74.0, -0.1, 4.6));
					items.Add(new VCurve(39.7, 82.1, 19.2, 3.2));
					items.Add(new VCurve(38.2, 83.3, 3.3, 37.4));
					items.Add(new VLine(28.5, 83.3));
					items.Add(new VCurve(27.4, 82.9, -1.8, 18.1));
					items.Add(new VCurve(26.9, 82.0, 4.5, 20.3));
					items.Add(new VLine(25.7, 74.0));
					items.Add(new VCurve(21.8, 72.4, -6.6, 4.6));
					items.Add(new VLine(15.7, 77.1));
					items.Add(new VCurve(14.6, 77.4, -7.9, 20.3));
					items.Add(new VCurve(13.5, 77.0, -4.3, 17.4));
					items.Add(new VCurve(6.0, 68.7, 40.7, 8.4));
					items.Add(new VCurve(6.4, 67.7, -8.3, 15.4));
					items.Add(new VCurve(8.5, 64.9, -24.3, 1.0));
					items.Add(new VCurve(11.0, 61.7, 14.7, -1.0));
					items.Add(new VCurve(9.2, 57.5, 5.5, 4.4));
					items.Add(new VLine(1.3, 56.2));
					items.Add(new VCurve(0.4, 55.7, -2.7, 20.6));
					items.Add(new VCurve(0.0, 54.7, 0.0, 17.9));
					items.Add(new VLine(0.0, 45.1));
					items.Add(new VCurve(0.4, 44.1, -4.6, 16.3));
					items.Add(new VCurve(1.2, 43.5, 7.8, 21.4));
					items.Add(new VLine(9.3, 42.3));
					items.Add(new VCurve(10.9, 38.3, -5.7, 4.2));
					items.Add(new VCurve(6.3, 32.3, -9.8, -1.9));
					items.Add(new VCurve(5.9, 31.3, 9.9, 14.0));
					items.Add(new VCurve(6.3, 30.2, 3.5, 18.7));
					items.Add(new VCurve(10.5, 25.6, -19.5, 3.4));
					items.Add(new VCurve(14.6, 22.5, 34.6, 11.5));
					items.Add(new VCurve(15.7, 22.9, -2.9, 15.7));
					items.Add(new VLine(21.7, 27.6));
					items.Add(new VCurve(25.7, 25.9, -4.1, 4.3));
					items.Add(new VCurve(26.9, 17.9, 19.6, 3.3));
					items.Add(new VCurve(28.5, 16.6, 3.3, 37.4));
					items.Add(new VLine(38.2, 16.6));
					items.Add(new VCurve(39.2, 17.0, -1.8, 18.1));
					items.Add(new VCurve(39.7, 17.9, 4.5, 20.3));
					items.Add(new VLine(40.9, 25.9));
					items.Add(new VCurve(44.8, 27.5, -6.6, 4.6));
					items.Add(new VLine(51.0, 22.9));
					items.Add(new VCurve(52.0, 22.5, -3.5, 18.7));
					items.Add(new VCurve(53.1, 22.9, -4.3, 17.4));
					items.Add(new VCurve(60.6, 31.3, 40.7, 8.4));
					items.Add(new VCurve(60.3, 32.3, -8.3, 15.4));
					items.Add(new VCurve(58.1, 35.1, -20.8, 0.5));
					items.Add(new VCurve(55.7, 38.2, 14.5, -1.6));
					items.Add(new VCurve(57.5, 42.5, 9.9, 3.2));
					items.Add(new VLine(65.4, 43.7));
					items.Add(new VCurve(66.3, 44.2, -2.2, 17.8));
					// The final curve lands on (66.7, 45.2), the VMove point, before VClose.
					items.Add(new VCurve(66.7, 45.2, 0.0, 17.9));
					items.Add(new VClose());
					break;

				case 4:
					// The lower-right toothed outline spans x 60.0 to 100.0 and y 57.5 to 95.9, so
					// it is centred near (80, 76.7), around ring 1. Its vertical VLine runs are
					// the side edges x = 100 (y 73.0 to 80.3) and x = 60 (y 80.3 to 73.0).
					items.Add(new VMove(100.0, 73.0));
					items.Add(new VLine(100.0, 80.3));
					items.Add(new VCurve(92.2, 81.9, -47.9, 10.3));
					items.Add(new VCurve(90.7, 84.6, -1.1, 5.2));
					items.Add(new VCurve(93.3, 91.8, 34.1, 5.9));
					items.Add(new VCurve(93.1, 92.2, -6.9, 24.6));
					items.Add(new VCurve(86.7, 95.9, 48.8, 0.7));
					items.Add(new VCurve(84.3, 93.4, -41.5, 8.7));
					items.Add(new VCurve(81.6, 89.9, 20.6, 1.9));
					items.Add(new VCurve(80.0, 90.0, 16.8, 2.2));
					items.Add(new VCurve(78.4, 89.9, -16.8, 2.2));
					items.Add(new VCurve(75.7, 93.4, -20.6, 1.9));
					items.Add(new VCurve(73.3, 95.9, 41.5, 8.7));
					items.Add(new VCurve(66.9, 92.2, -48.8, 0.7));
					items.Add(new VCurve(66.7, 91.8, 6.9, 24.6));
					items.Add(new VCurve(69.3, 84.6, -34.1, 5.9));
					items.Add(new VCurve(67.8, 81.9, 1.1, 5.2));
					items.Add(new VCurve(60.0, 80.3, 47.9, 10.3));
					items.Add(new VLine(60.0, 73.0));
					items.Add(new VCurve(67.8, 71.4, -47.9, 10.3));
					items.Add(new VCurve(69.3, 68.7, 2.7, 5.4));
					items.Add(new VCurve(66.7, 61.5, 34.1, 5.9));
					items.Add(new VCurve(66.9, 61.1, -6.9, 24.6));
					items.Add(new VCurve(68.7, 60.1, -38.9, -0.6));
					items.Add(new VCurve(71.8, 58.3, 2.6, 0.2));
					items.Add(new VCurve(73.3, 57.5, 44.8, 2.8));
					items.Add(new VCurve(75.7, 59.9, -41.4, 8.7));
					items.Add(new VCurve(78.4, 63.4, 20.4, 2.0));
					items.Add(new VCurve(80.0, 63.3, 16.8, 2.2));
					items.Add(new VCurve(81.6, 63.4, -16.8, 2.2));
					items.Add(new VCurve(86.4, 57.6, 10.2, 3.9));
					// A short straight step from (86.4, 57.6) to (86.7, 57.5). Case 5 repeats it
					// as (86.4, 4.2) to (86.7, 4.1).
					items.Add(new VLine(86.7, 57.5));
					items.Add(new VCurve(93.1, 61.1, -47.6, 1.4));
					items.Add(new VCurve(93.3, 61.5, 6.9, 24.6));
					items.Add(new VCurve(90.7, 68.7, -34.1, 5.9));
					items.Add(new VCurve(92.2, 71.4, -2.7, 5.4));
					items.Add(new VCurve(100.0, 73.0, 47.9, 10.3));
					items.Add(new VClose());
					break;

				case 5:
					// This is case 4 shifted up by 53.3 to form the upper-right outline around
					// ring 2. For example, (100.0, 73.0) becomes (100.0, 19.7) and (60.0, 80.3)
					// becomes (60.0, 27.0). The x values and the third and fourth arguments stay
					// the same.
					items.Add(new VMove(100.0, 19.7));
					items.Add(new VLine(100.0, 27.0));
					items.Add(new VCurve(92.2, 28.6, -47.9, 10.3));
					items.Add(new VCurve(90.7, 31.3, -1.1, 5.2));
					items.Add(new VCurve(93.3, 38.5, 34.1, 5.9));
					items.Add(new VCurve(93.1, 38.8, -6.9, 24.6));
					items.Add(new VCurve(86.7, 42.5, 48.8, 0.7));
					items.Add(new VCurve(84.3, 40.1, -41.5, 8.7));
					items.Add(new VCurve(81.6, 36.5, 20.6, 1.9));
					items.Add(new VCurve(80.0, 36.6, 16.8, 2.2));
					items.Add(new VCurve(78.4, 36.5, -16.8, 2.2));
					items.Add(new VCurve(75.7, 40.1, -20.6, 1.9));
					items.Add(new VCurve(73.3, 42.5, 41.5, 8.7));
					items.Add(new VCurve(66.9, 38.8, -48.8, 0.7));
					items.Add(new VCurve(66.7, 38.5, 6.9, 24.6));
					items.Add(new VCurve(69.3, 31.3, -34.1, 5.9));
					items.Add(new VCurve(67.8, 28.6, 1.1, 5.2));
					items.Add(new VCurve(60.0, 27.0, 47.9, 10.3));
					items.Add(new VLine(60.0, 19.7));
					items.Add(new VCurve(67.8, 18.0, -47.9, 10.3));
					items.Add(new VCurve(69.3, 15.3, 2.7, 5.4));
					items.Add(new VCurve(66.7, 8.2, 34.1, 5.9));
					items.Add(new VCurve(66.9, 7.8, -6.9, 24.6));
					items.Add(new VCurve(68.7, 6.7, -38.9, -0.6));
					items.Add(new VCurve(71.8, 5.0, 2.6, 0.2));
					items.Add(new VCurve(73.3, 4.1, 44.8, 2.8));
					items.Add(new VCurve(75.7, 6.6, -41.4, 8.7));
					items.Add(new VCurve(78.4, 10.1, 20.4, 2.0));
					items.Add(new VCurve(80.0, 10.0, 16.8, 2.2));
					items.Add(new VCurve(81.6, 10.1, -16.8, 2.2));
					items.Add(new VCurve(86.4, 4.2, 10.2, 3.9));
					items.Add(new VLine(86.7, 4.1));
					items.Add(new VCurve(93.1, 7.8, -47.6, 1.4));
					items.Add(new VCurve(93.3, 8.2, 6.9, 24.6));
					items.Add(new VCurve(90.7, 15.3, -34.1, 5.9));
					items.Add(new VCurve(92.2, 18.0, -2.7, 5.4));
					// The path closes back at (100.0, 19.7), the VMove point of this case.
					items.Add(new VCurve(100.0, 19.7, 47.9, 10.3));
					items.Add(new VClose());
					break;

			}
			// The list is returned even when no case matched, so an unknown index gives an empty
			// list rather than null.
			return items;
		}

		/// <inheritdoc />
		public override int Count =>
			6;
	}
}
