/*
 * Describes a technical icon as nine element lists requested by index. Vectors returns a new list
 * for each index from 0 through 8, starting with VMove and ending with VClose, and Count reports
 * nine. Six parts are four-sided shapes built only from VLine steps, and three are boxes with
 * curved corners. They fall into three groups sharing a band of second values, with two straight
 * parts beside one box. Category and Name return fixed values, and no state is kept between calls.
 */
using SolbeRia.Art;
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class SlidersSymbol: SolbeRia.Art.AVSymbol
	{

		public override SymbolCategories Category {
			get {
				return  SymbolCategories.TechIcons;
			}
		}

		public override Symbols Name { 
			get {
				return  Symbols.Sliders;
			}
		}

		/// <summary>
		/// The bands are 79.2 to 87.5 for parts 0, 4 and box 1; 45.8 to 54.2 for parts 2, 7 and box
		/// 6; and 12.5 to 20.8 for parts 3, 8 and box 5. Each box spans 25 in both values and is
		/// centred on its band, e.g. 70.8 to 95.8 around 83.3.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> Elements = new List<IVElement>();
			// Without a default case, an Index outside 0 to 8 produces an empty list rather than
			// an exception.
			switch (Index) {
				case 0:
					// Each straight part's final VLine repeats its VMove values before VClose,
					// here 22.9, 79.2.
					Elements.Add(new SolbeRia.Art.VMove(22.9, 79.2));
					Elements.Add(new SolbeRia.Art.VLine(22.9, 87.5));
					Elements.Add(new SolbeRia.Art.VLine(0, 87.5));
					Elements.Add(new SolbeRia.Art.VLine(0, 79.2));
					Elements.Add(new SolbeRia.Art.VLine(22.9, 79.2));
					Elements.Add(new SolbeRia.Art.VClose());
					break;
				case 1:
					// Every corner VCurve in the boxes ends with -1, 20.7 or 1, 20.7, alternating,
					// and this pattern is identical in parts 1, 5 and 6.
					Elements.Add(new SolbeRia.Art.VMove(45.8, 70.8));
					Elements.Add(new SolbeRia.Art.VCurve(48.8, 72.1, -1, 20.7));
					Elements.Add(new SolbeRia.Art.VCurve(50, 75, 1, 20.7));
					Elements.Add(new SolbeRia.Art.VLine(50, 91.7));
					Elements.Add(new SolbeRia.Art.VCurve(48.8, 94.6, -1, 20.7));
					Elements.Add(new SolbeRia.Art.VCurve(45.8, 95.8, 1, 20.7));
					Elements.Add(new SolbeRia.Art.VLine(29.2, 95.8));
					Elements.Add(new SolbeRia.Art.VCurve(26.2, 94.6, -1, 20.7));
					Elements.Add(new SolbeRia.Art.VCurve(25, 91.7, 1, 20.7));
					Elements.Add(new SolbeRia.Art.VLine(25, 75));
					Elements.Add(new SolbeRia.Art.VCurve(26.2, 72.1, -1, 20.7));
					Elements.Add(new SolbeRia.Art.VCurve(29.2, 70.8, 1, 20.7));
					Elements.Add(new SolbeRia.Art.VLine(45.8, 70.8));
					Elements.Add(new SolbeRia.Art.VClose());
					break;
				case 2:
					Elements.Add(new SolbeRia.Art.VMove(56.2, 45.8));
					Elements.Add(new SolbeRia.Art.VLine(56.2, 54.2));
					Elements.Add(new SolbeRia.Art.VLine(0, 54.2));
					Elements.Add(new SolbeRia.Art.VLine(0, 45.8));
					Elements.Add(new SolbeRia.Art.VLine(56.2, 45.8));
					Elements.Add(new SolbeRia.Art.VClose());
					break;
				case 3:
					Elements.Add(new SolbeRia.Art.VMove(14.6, 12.5));
					Elements.Add(new SolbeRia.Art.VLine(14.6, 20.8));
					Elements.Add(new SolbeRia.Art.VLine(0, 20.8));
					Elements.Add(new SolbeRia.Art.VLine(0, 12.5));
					Elements.Add(new SolbeRia.Art.VLine(14.6, 12.5));
					Elements.Add(new SolbeRia.Art.VClose());
					break;
				case 4:
					Elements.Add(new SolbeRia.Art.VMove(100, 79.2));
					Elements.Add(new SolbeRia.Art.VLine(100, 87.5));
					// The straight parts leave a 2.1 gap on each side of their box: part 0 ends at
					// 22.9 against box 1's 25, and this part starts at 52.1 against its 50. Parts
					// 2 and 7 around box 6, and 3 and 8 around box 5, keep the same 2.1 gap.
					Elements.Add(new SolbeRia.Art.VLine(52.1, 87.5));
					Elements.Add(new SolbeRia.Art.VLine(52.1, 79.2));
					Elements.Add(new SolbeRia.Art.VLine(100, 79.2));
					Elements.Add(new SolbeRia.Art.VClose());
					break;
				case 5:
					Elements.Add(new SolbeRia.Art.VMove(37.5, 4.2));
					Elements.Add(new SolbeRia.Art.VCurve(40.4, 5.4, -1, 20.7));
					Elements.Add(new SolbeRia.Art.VCurve(41.7, 8.3, 1, 20.7));
					Elements.Add(new SolbeRia.Art.VLine(41.7, 25));
					Elements.Add(new SolbeRia.Art.VCurve(40.4, 27.9, -1, 20.7));
					Elements.Add(new SolbeRia.Art.VCurve(37.5, 29.2, 1, 20.7));
					Elements.Add(new SolbeRia.Art.VLine(20.8, 29.2));
					Elements.Add(new SolbeRia.Art.VCurve(17.9, 27.9, -1, 20.7));
					Elements.Add(new SolbeRia.Art.VCurve(16.7, 25, 1, 20.7));
					Elements.Add(new SolbeRia.Art.VLine(16.7, 8.3));
					Elements.Add(new SolbeRia.Art.VCurve(17.9, 5.4, -1, 20.7));
					Elements.Add(new SolbeRia.Art.VCurve(20.8, 4.2, 1, 20.7));
					Elements.Add(new SolbeRia.Art.VLine(37.5, 4.2));
					Elements.Add(new SolbeRia.Art.VClose());
					break;
				case 6:
					Elements.Add(new SolbeRia.Art.VMove(79.2, 37.5));
					Elements.Add(new SolbeRia.Art.VCurve(82.1, 38.7, -1, 20.7));
					Elements.Add(new SolbeRia.Art.VCurve(83.3, 41.7, 1, 20.7));
					Elements.Add(new SolbeRia.Art.VLine(83.3, 58.3));
					Elements.Add(new SolbeRia.Art.VCurve(82.1, 61.3, -1, 20.7));
					Elements.Add(new SolbeRia.Art.VCurve(79.2, 62.5, 1, 20.7));
					Elements.Add(new SolbeRia.Art.VLine(62.5, 62.5));
					Elements.Add(new SolbeRia.Art.VCurve(59.6, 61.3, -1, 20.7));
					Elements.Add(new SolbeRia.Art.VCurve(58.3, 58.3, 1, 20.7));
					Elements.Add(new SolbeRia.Art.VLine(58.3, 41.7));
					Elements.Add(new SolbeRia.Art.VCurve(59.6, 38.7, -1, 20.7));
					Elements.Add(new SolbeRia.Art.VCurve(62.5, 37.5, 1, 20.7));
					Elements.Add(new SolbeRia.Art.VLine(79.2, 37.5));
					Elements.Add(new SolbeRia.Art.VClose());
					break;
				case 7:
					// This is the shortest straight part in its band, 85.4 to 100, because box 6
					// occupies 58.3 to 83.3.
					Elements.Add(new SolbeRia.Art.VMove(100, 45.8));
					Elements.Add(new SolbeRia.Art.VLine(100, 54.2));
					Elements.Add(new SolbeRia.Art.VLine(85.4, 54.2));
					Elements.Add(new SolbeRia.Art.VLine(85.4, 45.8));
					Elements.Add(new SolbeRia.Art.VLine(100, 45.8));
					Elements.Add(new SolbeRia.Art.VClose());
					break;
				case 8:
					Elements.Add(new SolbeRia.Art.VMove(100, 12.5));
					Elements.Add(new SolbeRia.Art.VLine(100, 20.8));
					Elements.Add(new SolbeRia.Art.VLine(43.8, 20.8));
					Elements.Add(new SolbeRia.Art.VLine(43.8, 12.5));
					Elements.Add(new SolbeRia.Art.VLine(100, 12.5));
					Elements.Add(new SolbeRia.Art.VClose());
					break;
			}
			return Elements;
		}

		/// <summary>
		/// Equals the nine case labels, 0 through 8, in Vectors, and has to move with them.
		/// </summary>
		public override int Count {
			get {
				return 9;
			}
		}
	}
}
