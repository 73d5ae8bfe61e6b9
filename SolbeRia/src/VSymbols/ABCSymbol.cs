/*
 * Supplies the ABC symbol's outline data as six separate parts chosen by index. Vectors builds a
 * new list on each call. For Index 0 to 5 the list opens with one VMove, runs through VLine and
 * VCurve elements and ends with a VClose; any other Index yields an empty list. Count reports 6 so
 * a caller walking 0 to Count − 1 reaches every part, and Name, Type and Category return fixed
 * enumeration values that label the symbol.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class ABCSymbol : AVSymbol
	{
		public override Symbols Name => Symbols.ABC;

		public override VSymbolTypes Type => VSymbolTypes.Custom;

		public override SymbolCategories Category => SymbolCategories.TextIcons;

		/// <summary>
		/// Each call allocates its own list, so a caller can keep or change the result without
		/// affecting later calls. The first two arguments of every element here stay within x 0 to
		/// 100 and y 32.9 to 67.1.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			var L = new List<IVElement>();

			switch(Index)
			{
				// Case 0 is a closed polygon of eight straight segments. From (34.1, 66.5) it runs
				// left along y = 66.5 with a notch up to y = 59.8, rises to the short edge at y =
				// 33.5 between x = 12.2 and 22, and comes back down to the start.
				case 0:
					L.Add(new VMove(34.1, 66.5));
					L.Add(new VLine(25.3, 66.5));
					L.Add(new VLine(23.1, 59.8));
					L.Add(new VLine(10.8, 59.8));
					L.Add(new VLine(8.6, 66.5));
					L.Add(new VLine(0, 66.5));
					L.Add(new VLine(12.2, 33.5));
					L.Add(new VLine(22, 33.5));
					// This final VLine already ends on the VMove point (34.1, 66.5), so the
					// outline meets its own start before the VClose.
					L.Add(new VLine(34.1, 66.5));
					L.Add(new VClose());
					break;
				// Case 1 is a triangle with corners (21, 53.8), (17, 42) and (12.9, 53.8). It lies
				// inside case 0: at y = 42, case 0's slanted edges sit near x = 9.1 and 25.1.
				case 1:
					L.Add(new VMove(21, 53.8));
					L.Add(new VLine(17, 42));
					L.Add(new VLine(12.9, 53.8));
					L.Add(new VLine(21, 53.8));
					L.Add(new VClose());
					break;
				// Case 2 spans x 38.9 to 67.1 and y 33.5 to 66.5. Cases 3 and 4 fall inside those
				// bounds, case 3 at y 39.6 to 46.5 and case 4 at y 52.2 to 60.4.
				case 2:
					L.Add(new VMove(67.1, 56.4));
					// Every VCurve in this symbol passes 0 as its third argument. The first VCurve
					// after a VMove or VLine also passes 0 as its fourth argument, while later
					// curves in a run vary it.
					L.Add(new VCurve(66.1, 60.7, 0, 0));
					L.Add(new VCurve(63.5, 63.8, 0, 11.5));
					L.Add(new VCurve(59.2, 65.9, 0, 8));
					L.Add(new VCurve(53.3, 66.5, 0, 6.3));
					L.Add(new VLine(38.9, 66.5));
					L.Add(new VLine(38.9, 33.5));
					L.Add(new VLine(51.7, 33.5));
					L.Add(new VCurve(57.5, 33.8, 0, 0));
					L.Add(new VCurve(61.2, 35, 0, 7.9));
					L.Add(new VCurve(64, 37.5, 0, 14.8));
					L.Add(new VCurve(64.9, 41.2, 0, 12.8));
					L.Add(new VCurve(63.7, 45.4, 0, 13.3));
					L.Add(new VCurve(60.1, 48.2, 0, 14.3));
					L.Add(new VLine(60.1, 48.4));
					L.Add(new VCurve(65.2, 51.1, 0, 0));
					L.Add(new VCurve(67.1, 56.4, 0, 19.3));
					L.Add(new VClose());
					break;
				case 3:
					L.Add(new VMove(56.2, 42.8));
					L.Add(new VCurve(55.8, 41.2, 0, 0));
					L.Add(new VCurve(54.4, 40, 0, -18.8));
					L.Add(new VCurve(52, 39.6, 0, -9.6));
					L.Add(new VCurve(48.2, 39.6, 0, -0.2));
					L.Add(new VLine(47.4, 39.6));
					L.Add(new VLine(47.4, 46.5));
					L.Add(new VLine(48.7, 46.5));
					L.Add(new VCurve(52.1, 46.5, 0, 0));
					L.Add(new VCurve(54.4, 46, 0, -9.2));
					L.Add(new VCurve(55.9, 44.7, 0, -12.7));
					L.Add(new VCurve(56.2, 42.8, 0, -10.5));
					L.Add(new VClose());
					break;
				case 4:
					L.Add(new VMove(58.3, 56.3));
					L.Add(new VCurve(57.7, 53.8, 0, 0));
					L.Add(new VCurve(55.6, 52.6, 0, -15.9));
					L.Add(new VCurve(52.9, 52.2, 0, -9.2));
					L.Add(new VCurve(49.2, 52.2, 0, -0.3));
					L.Add(new VLine(47.4, 52.2));
					L.Add(new VLine(47.4, 60.4));
					L.Add(new VLine(48, 60.4));
					L.Add(new VCurve(53.1, 60.4, 0, 0));
					L.Add(new VCurve(56, 59.8, 0, -9.8));
					L.Add(new VCurve(57.8, 58.4, 0, -16.6));
					L.Add(new VCurve(58.3, 56.3, 0, -12));
					L.Add(new VClose());
					break;
				// Case 5 starts and ends at (88.3, 67.1). It reaches x = 100 in two straight runs,
				// (100, 35.6) to (100, 43.6) and (100, 56.4) to (100, 64.3), which form the
				// symbol's right edge.
				case 5:
					L.Add(new VMove(88.3, 67.1));
					L.Add(new VCurve(81.5, 66, 0, 0));
					L.Add(new VCurve(76.2, 62.8, 0, 11.1));
					L.Add(new VCurve(72.7, 57.4, 0, 11.1));
					L.Add(new VCurve(71.5, 50, 0, 9.4));
					L.Add(new VCurve(72.7, 42.9, 0, 9.5));
					L.Add(new VCurve(76.1, 37.5, 0, 10.7));
					L.Add(new VCurve(81.4, 34.1, 0, 11.4));
					L.Add(new VCurve(88.4, 32.9, 0, 9.1));
					L.Add(new VCurve(92.1, 33.1, 0, 6.5));
					L.Add(new VCurve(95.2, 33.7, 0, 2.4));
					L.Add(new VCurve(97.9, 34.7, 0, 4.2));
					L.Add(new VCurve(100, 35.6, 0, 0.2));
					L.Add(new VLine(100, 43.6));
					L.Add(new VLine(99, 43.6));
					L.Add(new VCurve(97.5, 42.4, 0, 0));
					L.Add(new VCurve(95.3, 40.9, 0, -2.8));
					L.Add(new VCurve(92.7, 39.7, 0, -5.2));
					L.Add(new VCurve(89.7, 39.2, 0, -8.3));
					L.Add(new VCurve(86.3, 39.8, 0, -7.8));
					L.Add(new VCurve(83.3, 41.7, 0, -10.4));
					L.Add(new VCurve(81.1, 45, 0, -11.5));
					L.Add(new VCurve(80.3, 50.1, 0, -9.5));
					L.Add(new VCurve(81.2, 55.2, 0, -9.3));
					L.Add(new VCurve(83.4, 58.5, 0, -11.4));
					L.Add(new VCurve(86.4, 60.3, 0, -10.5));
					L.Add(new VCurve(89.7, 60.8, 0, -8.1));
					L.Add(new VCurve(92.8, 60.3, 0, -7.9));
					L.Add(new VCurve(95.6, 59, 0, -6.2));
					L.Add(new VCurve(97.6, 57.7, 0, -2.6));
					L.Add(new VCurve(99.1, 56.4, 0, -1.5));
					L.Add(new VLine(100, 56.4));
					L.Add(new VLine(100, 64.3));
					L.Add(new VCurve(97.6, 65.3, 0, 0));
					L.Add(new VCurve(95.3, 66.2, 0, 3.2));
					L.Add(new VCurve(92.2, 66.9, 0, 2));
					L.Add(new VCurve(88.3, 67.1, 0, 4));
					L.Add(new VClose());
					break;
				// Any Index outside 0 to 5, negative ones included, returns the empty list rather
				// than throwing.
				default:
					break;
			}

			return L;
		}

		/// <summary>
		/// Keep this equal to the number of cases above, so a new part needs both a new case and a
		/// higher count.
		/// </summary>
		public override int Count => 6;
	}
}
