/*
 * Describes a brand icon as two element lists chosen by index. Vectors fills a new list for index
 * 0 or 1, Count reports that two indexes exist, and Category and Name return fixed enum values.
 * Nothing is stored between calls, so the order in which members are used does not matter.
 */
using SolbeRia.Art;
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class SlackSymbol: SolbeRia.Art.AVSymbol
	{

		public override SymbolCategories Category {
			get {
				return  SymbolCategories.BrandIcons;
			}
		}

		public override Symbols Name { 
			get {
				return  Symbols.Slack;
			}
		}

		/// <summary>
		/// Index 0 gives a 61-element outline mixing VCurve and VLine steps; index 1 gives a
		/// five-element, four-sided shape made only of VLine steps.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> Elements = new List<IVElement>();
			// With no default case, any Index outside 0 and 1 leaves the list empty; the caller
			// gets an empty list, not an exception.
			switch (Index) {
				case 0:
					// The outline opens at 91.3, 46.6, and its last VCurve before VClose repeats
					// those two values, so they have to be changed together.
					Elements.Add(new SolbeRia.Art.VMove(91.3, 46.6));
					Elements.Add(new SolbeRia.Art.VCurve(97.5, 49.1, 1.9, 20.3));
					Elements.Add(new SolbeRia.Art.VCurve(100, 55.2, -1.5, 21.1));
					Elements.Add(new SolbeRia.Art.VCurve(94.4, 63, -0.6, 35.3));
					Elements.Add(new SolbeRia.Art.VLine(84.1, 66.5));
					Elements.Add(new SolbeRia.Art.VLine(87.4, 76.6));
					Elements.Add(new SolbeRia.Art.VCurve(87.9, 79.4, -4.1, 8.1));
					Elements.Add(new SolbeRia.Art.VCurve(85.3, 85.5, -0.5, 20.4));
					Elements.Add(new SolbeRia.Art.VCurve(79.3, 88.1, 0.5, 21.1));
					Elements.Add(new SolbeRia.Art.VCurve(74.1, 86.5, 0, 15.8));
					Elements.Add(new SolbeRia.Art.VCurve(70.9, 82.2, -0.2, 16.5));
					// The straight runs use the same offsets as part 1's sides. For example, 67.6,
					// 72.2 to 49, 78.6 changes by -18.6, +6.4; 27.1, 68 to 20.8, 49.2 by -6.3,
					// -18.8; and 31.9, 27.5 to 50.5, 21.2 by +18.6, -6.3.
					Elements.Add(new SolbeRia.Art.VLine(67.6, 72.2));
					Elements.Add(new SolbeRia.Art.VLine(49, 78.6));
					Elements.Add(new SolbeRia.Art.VLine(52.3, 88.5));
					Elements.Add(new SolbeRia.Art.VCurve(52.8, 91.3, 2.4, 8.1));
					Elements.Add(new SolbeRia.Art.VCurve(50.2, 97.4, -0.5, 20.4));
					Elements.Add(new SolbeRia.Art.VCurve(44.1, 100, 0.1, 21.1));
					Elements.Add(new SolbeRia.Art.VCurve(39, 98.4, 0.2, 16));
					Elements.Add(new SolbeRia.Art.VCurve(35.8, 94.1, -0.5, 16.3));
					Elements.Add(new SolbeRia.Art.VLine(32.5, 84.3));
					Elements.Add(new SolbeRia.Art.VLine(23.3, 87.4));
					Elements.Add(new SolbeRia.Art.VCurve(20.3, 88, 9.3, 7.3));
					Elements.Add(new SolbeRia.Art.VCurve(14.2, 85.6, 2, 20.5));
					Elements.Add(new SolbeRia.Art.VCurve(11.8, 79.5, -2, 20.9));
					Elements.Add(new SolbeRia.Art.VCurve(13.4, 74.4, 0.1, 16.2));
					Elements.Add(new SolbeRia.Art.VCurve(17.7, 71.2, 0.2, 15.9));
					Elements.Add(new SolbeRia.Art.VLine(27.1, 68));
					Elements.Add(new SolbeRia.Art.VLine(20.8, 49.2));
					Elements.Add(new SolbeRia.Art.VLine(11.4, 52.5));
					Elements.Add(new SolbeRia.Art.VCurve(8.5, 52.9, 5.4, 7.4));
					Elements.Add(new SolbeRia.Art.VCurve(2.5, 50.5, 1.2, 20.5));
					Elements.Add(new SolbeRia.Art.VCurve(0, 44.5, -1.2, 20.9));
					Elements.Add(new SolbeRia.Art.VCurve(1.7, 39.4, 0.1, 16.2));
					Elements.Add(new SolbeRia.Art.VCurve(5.9, 36.2, 0.2, 15.9));
					Elements.Add(new SolbeRia.Art.VLine(15.4, 33));
					Elements.Add(new SolbeRia.Art.VLine(12.2, 23.4));
					Elements.Add(new SolbeRia.Art.VCurve(11.7, 20.6, 2.4, 8.1));
					Elements.Add(new SolbeRia.Art.VCurve(14.2, 14.5, 0.1, 20.5));
					Elements.Add(new SolbeRia.Art.VCurve(20.4, 11.9, -0.1, 20.9));
					Elements.Add(new SolbeRia.Art.VCurve(25.5, 13.5, 0.2, 16));
					Elements.Add(new SolbeRia.Art.VCurve(28.7, 17.8, -0.5, 16.3));
					Elements.Add(new SolbeRia.Art.VLine(31.9, 27.5));
					Elements.Add(new SolbeRia.Art.VLine(50.5, 21.2));
					Elements.Add(new SolbeRia.Art.VLine(47.3, 11.5));
					Elements.Add(new SolbeRia.Art.VCurve(46.8, 8.7, 2.4, 8.1));
					Elements.Add(new SolbeRia.Art.VCurve(49.4, 2.6, -0.7, 20.5));
					Elements.Add(new SolbeRia.Art.VCurve(55.5, 0, 0.7, 20.9));
					Elements.Add(new SolbeRia.Art.VCurve(60.6, 1.7, -0.2, 16));
					Elements.Add(new SolbeRia.Art.VCurve(63.8, 5.9, 0.5, 16.1));
					Elements.Add(new SolbeRia.Art.VLine(67, 15.6));
					Elements.Add(new SolbeRia.Art.VLine(76.7, 12.3));
					Elements.Add(new SolbeRia.Art.VCurve(79.3, 12, -0.2, 7));
					Elements.Add(new SolbeRia.Art.VCurve(85.5, 14.3, 1, 19.6));
					Elements.Add(new SolbeRia.Art.VCurve(88, 20.3, -0.5, 21.8));
					Elements.Add(new SolbeRia.Art.VCurve(86.2, 25.2, -1.4, 17.9));
					Elements.Add(new SolbeRia.Art.VCurve(81.8, 28.2, 0.4, 14.2));
					Elements.Add(new SolbeRia.Art.VLine(72.4, 31.5));
					Elements.Add(new SolbeRia.Art.VLine(78.7, 50.5));
					Elements.Add(new SolbeRia.Art.VLine(88.5, 47.1));
					Elements.Add(new SolbeRia.Art.VCurve(91.3, 46.6, 3.6, 8.1));
					Elements.Add(new SolbeRia.Art.VClose());
					break;
				case 1:
					// The corners step by +18.6, -6.3, then -6.3, -19, then -18.6, +6.5. The last
					// VLine stops at 37.3, 43.6, and unlike part 0, no element repeats the
					// starting values before VClose.
					Elements.Add(new SolbeRia.Art.VMove(43.6, 62.4));
					Elements.Add(new SolbeRia.Art.VLine(62.2, 56.1));
					Elements.Add(new SolbeRia.Art.VLine(55.9, 37.1));
					Elements.Add(new SolbeRia.Art.VLine(37.3, 43.6));
					Elements.Add(new SolbeRia.Art.VClose());
					break;
			}
			return Elements;
		}

		/// <summary>
		/// Matches the two case labels in Vectors; a new case needs this raised as well, since an
		/// index of 2 or more only ever yields an empty list.
		/// </summary>
		public override int Count {
			get {
				return 2;
			}
		}
	}
}
