/*
 * Supplies a brand symbol as four closed parts that Vectors builds on demand by index. Each call
 * returns a new list that opens with a VMove, runs mostly through VCurve elements with a few VLine
 * steps, and ends with a VClose. An Index outside 0 to 3 returns an empty list. Count is 4, one
 * per case, and Name and Category return fixed enumeration values.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class AmazonSymbol : AVSymbol
	{
		public override SymbolCategories Category => SymbolCategories.BrandIcons;

		public override Symbols Name => Symbols.Amazon;

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			var L = new List<IVElement>();

			switch(Index)
			{
				// Case 0 is a band near the bottom of the symbol. From (86.4, 82.4) it curves out
				// to y = 100 at x = 48.7 and to x = 1.5 around y = 76.5, then returns through (20,
				// 84.9) and (64.6, 89.9) to the start.
				case 0:
					L.Add(new VMove(86.4, 82.4));
					// The two trailing arguments of each VCurve differ in sign and size from curve
					// to curve, so each pair has to stay with its own point when editing.
					L.Add(new VCurve(87.9, 82.2, 9.6, 16.2));
					L.Add(new VCurve(88.5, 83.2, -9.4, 37.3));
					L.Add(new VCurve(87.7, 85, -13.9, 16.1));
					L.Add(new VCurve(85.2, 87.5, -16.9, 3.6));
					L.Add(new VCurve(79.9, 91.3, -14.9, 3.8));
					L.Add(new VCurve(72, 95.4, -2.3, 3.7));
					L.Add(new VCurve(61.5, 98.6, -7.8, 4.8));
					L.Add(new VCurve(48.7, 100, -0.8, 5.4));
					L.Add(new VCurve(35.4, 98.3, -0.8, 6.4));
					L.Add(new VCurve(23.8, 94, 5, 5.3));
					L.Add(new VCurve(14.1, 88.2, -0.1, 3.7));
					L.Add(new VCurve(6.8, 82.3, 9.7, 3.2));
					L.Add(new VCurve(2.1, 77.5, 6.2, 3.2));
					L.Add(new VCurve(1.5, 76.5, 11.4, 11.3));
					L.Add(new VCurve(1.6, 75.9, 10.7, 21.7));
					L.Add(new VCurve(2, 75.5, -0.9, 13.3));
					L.Add(new VCurve(2.7, 75.4, -4.1, 13.8));
					L.Add(new VCurve(3.3, 75.6, 0.5, 15.4));
					L.Add(new VCurve(20, 84.9, 15.5, -2.7));
					L.Add(new VCurve(64.6, 89.9, 0.5, -16.3));
					L.Add(new VCurve(86.4, 82.4, -3.4, -5.9));
					L.Add(new VClose());
					break;
				// Case 1 lies to the right of case 0. It spans x 79.4 to 98.1 and y 74.6 to 93,
				// and it starts and ends at (98, 75.9).
				case 1:
					L.Add(new VMove(98, 75.9));
					L.Add(new VCurve(98.1, 79.8, -26.4, 15));
					L.Add(new VCurve(96.5, 85.5, 0.6, 5.8));
					L.Add(new VCurve(91.8, 92.5, 8.3, 12.6));
					L.Add(new VCurve(90.3, 93, 25, 27.9));
					L.Add(new VCurve(90.3, 91.6, -29.2, 37.5));
					L.Add(new VCurve(92.8, 84.8, -11.8, -3.3));
					L.Add(new VCurve(93.2, 79.4, 28.9, -18.7));
					L.Add(new VCurve(92.3, 78.7, -7.6, -13.7));
					L.Add(new VCurve(90.8, 78.4, -9.4, -7.6));
					L.Add(new VCurve(89.2, 78.2, 6, -0.3));
					L.Add(new VCurve(87.2, 78.2, -12.9, -2.9));
					L.Add(new VCurve(85.5, 78.3, 19.8, -1.3));
					L.Add(new VCurve(83.7, 78.5, -19.3, 0.3));
					L.Add(new VCurve(82.5, 78.6, 45.6, 0.4));
					L.Add(new VCurve(81.8, 78.7, -3.6, 2.3));
					L.Add(new VCurve(81.1, 78.8, 13.5, -1.2));
					L.Add(new VCurve(80.7, 78.8, -2.9, 0.3));
					L.Add(new VCurve(80.3, 78.9, 14.5, 2.5));
					// These VLine steps to (80, 78.9), (79.7, 78.9) and (79.4, 78.6) form the
					// straight pieces at case 1's left end, around x 79.4 to 80.
					L.Add(new VLine(80, 78.9));
					L.Add(new VLine(79.7, 78.9));
					L.Add(new VCurve(79.5, 78.8, -50, 0));
					L.Add(new VCurve(79.4, 78.7, 0, -56));
					L.Add(new VLine(79.4, 78.6));
					L.Add(new VCurve(82, 76.3, -40.6, 26));
					L.Add(new VCurve(87.7, 74.7, 3.7, 7.7));
					L.Add(new VCurve(93.7, 74.6, -7.4, 6.1));
					L.Add(new VCurve(98, 75.9, 26.4, 16.2));
					L.Add(new VClose());
					break;
				// Case 2 is the largest part, spanning x 19.5 to 83.2 and y 0 to 75.6. Its
				// straight spans are the VLine entries to (83.2, 63), (70.5, 75.5), (61.8, 66.9),
				// (57.3, 22.1), (20.9, 23.3) and the closing (76, 51.2); all other steps are
				// curves.
				case 2:
					L.Add(new VMove(76, 51.2));
					L.Add(new VCurve(76.8, 54.8, -3.6, -9.8));
					L.Add(new VCurve(78.5, 58, 3.5, -6.2));
					L.Add(new VCurve(80.6, 60.6, 2.3, -2.5));
					L.Add(new VCurve(82.5, 62.4, 11.5, -4));
					L.Add(new VLine(83.2, 63));
					L.Add(new VLine(70.5, 75.5));
					L.Add(new VCurve(66.1, 71.3, -0.1, 0.8));
					L.Add(new VCurve(62.9, 68, 16.5, 0.7));
					L.Add(new VLine(61.8, 66.9));
					L.Add(new VCurve(60.4, 65.1, -12.8, 5.1));
					L.Add(new VCurve(55, 70.8, -1.3, 9.3));
					L.Add(new VCurve(47.9, 74.3, 1, 8.7));
					L.Add(new VCurve(40.1, 75.6, -0.4, 6.1));
					L.Add(new VCurve(32.4, 74.4, 0.8, 9.9));
					L.Add(new VCurve(25.8, 70.8, 1.2, 8.1));
					L.Add(new VCurve(21.2, 64.5, -4.2, 12.4));
					L.Add(new VCurve(19.5, 55.4, -4, 10.3));
					L.Add(new VCurve(21, 46.8, 2.8, 9.6));
					L.Add(new VCurve(25.1, 40.3, 4.2, 9.5));
					L.Add(new VCurve(31, 35.7, -3.1, 7.1));
					L.Add(new VCurve(37.8, 32.5, 3.3, 5));
					L.Add(new VCurve(45.1, 30.6, -3, 3.3));
					L.Add(new VCurve(51.8, 29.5, 9, 2.6));
					L.Add(new VCurve(57.3, 29.2, -0.2, 1.3));
					L.Add(new VLine(57.3, 22.1));
					L.Add(new VCurve(56.1, 16.7, 14, -13.9));
					L.Add(new VCurve(49.4, 13.7, -10.3, -26.4));
					L.Add(new VCurve(48.5, 13.8, -13.8, -2.2));
					L.Add(new VCurve(46.2, 14.5, -25.5, -4.8));
					L.Add(new VCurve(43.1, 16.1, 0, -6.7));
					L.Add(new VCurve(40, 19.4, -11.7, -7.7));
					L.Add(new VCurve(37.3, 24.8, -3.3, -7.9));
					// This VLine crosses from x = 37.3 to 20.9 at nearly the same y, about 23.3 to
					// 24.8, before the curves climb to y = 0 at (50.9, 0).
					L.Add(new VLine(20.9, 23.3));
					L.Add(new VCurve(22.1, 16.6, -1.2, 9));
					L.Add(new VCurve(25.8, 10.3, -2.8, 8.5));
					L.Add(new VCurve(31.9, 5, -1.7, 7.5));
					L.Add(new VCurve(40.3, 1.4, -5.1, 7.7));
					L.Add(new VCurve(50.9, 0, -2.7, 6.8));
					L.Add(new VCurve(61, 1.4, 4.2, 7.5));
					L.Add(new VCurve(68.3, 4.8, 8.5, 8.5));
					L.Add(new VCurve(72.8, 9.5, 1.7, 7.9));
					L.Add(new VCurve(75.3, 14.3, 8, 7.5));
					L.Add(new VCurve(76, 18.4, 5, 7.6));
					L.Add(new VLine(76, 51.2));
					L.Add(new VClose());
					break;
				// Case 3 falls within case 2's bounds, spanning x 38.5 to 57.3 and y 39.5 to 61.
				// It meets x = 57.3 along a straight step from (57.3, 48.5) to (57.3, 39.5).
				case 3:
					L.Add(new VMove(38.5, 52.4));
					L.Add(new VCurve(42.4, 59.8, 0.6, -26.7));
					L.Add(new VCurve(50.2, 61, 1.2, -23.5));
					L.Add(new VCurve(56.5, 54.2, -5, -26.6));
					L.Add(new VCurve(57.3, 48.5, -4.4, -7.5));
					L.Add(new VLine(57.3, 39.5));
					L.Add(new VCurve(51.1, 40.2, 2.7, -3.9));
					L.Add(new VCurve(45.2, 42, -2.9, -5.4));
					L.Add(new VCurve(40.3, 46, 0.8, -14.5));
					L.Add(new VCurve(38.5, 52.4, -4.2, -15.4));
					L.Add(new VClose());
					break;
				// An Index outside 0 to 3 leaves the list empty.
				default:
					break;
			}

			return L;
		}

		/// <summary>
		/// Matches the four cases above; change both together.
		/// </summary>
		public override int Count => 4;
	}
}
