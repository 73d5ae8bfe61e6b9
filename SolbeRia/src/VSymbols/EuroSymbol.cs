/*
 * Supplies the vector outline of the euro currency icon as a single closed path. Vectors fills a
 * new list for Index 0 with one VMove, then VLine and VCurve steps whose first two arguments stay
 * inside a 0 to 100 box, then VClose. Any other Index gets an empty list. Count reports 1 to match
 * that single path, and Category and Name return fixed enum values.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class EuroSymbol : AVSymbol
	{
		public override SymbolCategories Category							{ get { return SymbolCategories.CurrencyIcons; }}
		public override Symbols Name										{ get { return Symbols.Euro; }}
		/// <summary>
		/// A new list is built on every call, so a caller that changes the returned list does not
		/// alter what the next call returns.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			var list = new List<IVElement>();
			// Only Index 0 has a path. For 1 or any negative value the branch is skipped and the
			// empty list is returned, which agrees with Count being 1.
			if(Index == 0)
			{

				// The path starts at (83.3, 83.7), and its last VCurve ends at that same point, so
				// the outline already returns to its start before VClose.
				list.Add(new VMove(83.3, 83.7));
				list.Add(new VLine(85.8, 95.0));
				list.Add(new VCurve(85.6, 96.6, 0.7, 20.1));
				list.Add(new VCurve(84.4, 97.7, 0.9, 18.3));
				list.Add(new VLine(84.0, 97.7));
				list.Add(new VCurve(83.3, 98.0, -10.0, 5.7));
				list.Add(new VCurve(82.1, 98.3, -9.9, -1.9));
				list.Add(new VCurve(80.6, 98.7, -5.2, 2.5));
				list.Add(new VCurve(78.8, 99.0, -2.8, 0.6));
				list.Add(new VCurve(76.7, 99.4, -4.9, 0.8));
				list.Add(new VCurve(74.3, 99.7, -0.6, 0.8));
				list.Add(new VCurve(71.7, 99.9, -3.3, 1.6));
				list.Add(new VCurve(69.0, 100.0, 0.7, 1.3));
				list.Add(new VCurve(39.9, 90.7, 1.9, 16.6));
				list.Add(new VCurve(23.0, 65.8, -1.4, 16.9));
				// Here the outline steps out to its leftmost first coordinate, 14.0, and back in
				// twice. This forms one projection between second coordinates 53.2 and 65.8 and
				// another between 33.1 and 45.7.
				list.Add(new VLine(16.3, 65.8));
				list.Add(new VCurve(14.7, 65.1, -1.0, 20.7));
				list.Add(new VCurve(14.0, 63.5, 1.0, 20.7));
				list.Add(new VLine(14.0, 55.5));
				list.Add(new VCurve(14.7, 53.9, -1.0, 20.7));
				list.Add(new VCurve(16.3, 53.2, 1.0, 20.7));
				list.Add(new VLine(21.0, 53.2));
				list.Add(new VCurve(21.0, 45.7, 4.3, 2.4));
				list.Add(new VLine(16.3, 45.7));
				list.Add(new VCurve(14.6, 45.1, 2.8, 20.7));
				list.Add(new VCurve(14.0, 43.5, -2.8, 20.7));
				list.Add(new VLine(14.0, 35.4));
				list.Add(new VCurve(14.6, 33.7, 2.8, 20.7));
				list.Add(new VCurve(16.3, 33.1, -2.8, 20.7));
				list.Add(new VLine(23.2, 33.1));
				list.Add(new VCurve(40.5, 9.1, 0.3, 16.4));
				list.Add(new VCurve(69.0, 0.0, -0.7, 16.2));
				list.Add(new VCurve(82.7, 1.6, 1.8, 6.1));
				list.Add(new VCurve(84.2, 2.7, -7.6, 16.8));
				list.Add(new VCurve(84.4, 4.4, -1.8, 19.0));
				list.Add(new VLine(81.3, 15.7));
				list.Add(new VCurve(80.3, 17.1, 1.3, 21.4));
				list.Add(new VCurve(78.6, 17.3, -1.9, 22.1));
				list.Add(new VLine(78.3, 17.2));
				list.Add(new VCurve(77.5, 17.0, -15.0, -1.1));
				list.Add(new VLine(76.3, 16.8));
				list.Add(new VCurve(74.7, 16.5, -50.0, 0));
				list.Add(new VCurve(72.8, 16.3, 36.9, -3.4));
				list.Add(new VCurve(70.8, 16.1, -38.2, 2.7));
				list.Add(new VCurve(68.7, 16.1, 36.7, -7.2));
				list.Add(new VCurve(52.6, 20.6, 1.6, -14.6));
				list.Add(new VCurve(42.0, 33.1, -0.9, -15.0));
				// The inner edge reaches back to the right over the same second-coordinate ranges,
				// 33.1 to 45.7 and 53.2 to 65.8. Each bar therefore runs from 14.0 out to about 73
				// to 77 on the first coordinate.
				list.Add(new VLine(75.2, 33.1));
				list.Add(new VCurve(77.0, 33.9, 2.0, 25.0));
				list.Add(new VCurve(77.5, 35.8, 2.7, 24.3));
				list.Add(new VLine(75.8, 43.9));
				list.Add(new VCurve(73.5, 45.7, -0.8, 41.3));
				list.Add(new VLine(38.8, 45.7));
				list.Add(new VCurve(38.8, 53.2, -14.8, -2.9));
				list.Add(new VLine(71.4, 53.2));
				list.Add(new VCurve(73.2, 54.0, -1.2, 23.4));
				list.Add(new VCurve(73.7, 56.0, -0.6, 22.4));
				list.Add(new VLine(71.9, 63.9));
				list.Add(new VCurve(71.2, 65.2, -1.3, 18.1));
				list.Add(new VCurve(69.7, 65.8, 1.8, 18.1));
				list.Add(new VLine(42.3, 65.8));
				list.Add(new VCurve(52.9, 78.9, 0.9, -15.1));
				list.Add(new VCurve(69.1, 83.8, -1, -15.3));
				list.Add(new VCurve(71.7, 83.7, -0.1, -2.1));
				list.Add(new VCurve(74.0, 83.5, 3.6, -1.1));
				list.Add(new VCurve(76.1, 83.1, 2.4, -1.2));
				list.Add(new VCurve(77.9, 82.8, 6.9, -1.4));
				list.Add(new VCurve(79.2, 82.5, 6.7, -0.3));
				list.Add(new VLine(80.0, 82.2));
				list.Add(new VLine(80.4, 82.1));
				list.Add(new VCurve(82.2, 82.2, -1.8, 22.9));
				list.Add(new VCurve(83.3, 83.7, -0.9, 22.1));
				list.Add(new VClose());
			}	
			return list;
		}

		/// <summary>
		/// Must stay equal to the number of Index values Vectors answers. If it is raised without a
		/// matching branch, the extra index yields an empty list.
		/// </summary>
		public override int Count { get { return 1; }}

	}
}
