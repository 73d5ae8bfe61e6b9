/*
 * Describes a brand icon as four element lists selected by index: Vectors builds a new list for
 * each index from 0 to 3, and Count reports four. Parts 0 and 1 share one closed-curve layout with
 * shifted first values, and part 2 ends in a long run of short VCurve steps. Part 3 spans nearly 0
 * to 100 in both values. Category and Name return fixed values, and no state is stored.
 */
using SolbeRia.Art;
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class SlideshareSymbol: SolbeRia.Art.AVSymbol
	{

		public override SymbolCategories Category {
			get {
				return  SymbolCategories.BrandIcons;
			}
		}

		public override Symbols Name { 
			get {
				return  Symbols.Slideshare;
			}
		}

		/// <summary>
		/// Parts 0 and 1 each have 10 elements, and parts 2 and 3 each have 31, counting VMove and
		/// VClose.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> Elements = new List<IVElement>();
			// No default case exists, so an Index outside 0 to 3 returns the empty list.
			switch (Index) {
				case 0:
					// The eighth VCurve repeats the opening values 48.7, 40.8, and every second
					// value in this part is matched exactly in part 1.
					Elements.Add(new SolbeRia.Art.VMove(48.7, 40.8));
					Elements.Add(new SolbeRia.Art.VCurve(45.2, 48.7, -1.4, 21.7));
					Elements.Add(new SolbeRia.Art.VCurve(36.8, 52, -0.7, 19.8));
					Elements.Add(new SolbeRia.Art.VCurve(28.4, 48.7, 0.7, 19.8));
					Elements.Add(new SolbeRia.Art.VCurve(24.9, 40.8, 1.4, 21.7));
					Elements.Add(new SolbeRia.Art.VCurve(28.4, 32.9, -0.9, 21.8));
					Elements.Add(new SolbeRia.Art.VCurve(36.8, 29.7, -0.8, 19.6));
					Elements.Add(new SolbeRia.Art.VCurve(45.2, 32.9, 0.8, 19.6));
					Elements.Add(new SolbeRia.Art.VCurve(48.7, 40.8, 0.9, 21.8));
					Elements.Add(new SolbeRia.Art.VClose());
					break;
				case 1:
					// The first values are largely part 0's plus 27.7, e.g. 48.7 becomes 76.4 and
					// 24.9 becomes 52.6, though 73 against 45.2 is 27.8. The last two VCurve
					// values also differ slightly, such as -1.1, 19.9 against -0.7, 19.8, so this
					// is not a plain copy.
					Elements.Add(new SolbeRia.Art.VMove(76.4, 40.8));
					Elements.Add(new SolbeRia.Art.VCurve(73, 48.7, -1.3, 21.5));
					Elements.Add(new SolbeRia.Art.VCurve(64.5, 52, -1.1, 19.9));
					Elements.Add(new SolbeRia.Art.VCurve(56.1, 48.7, 0.7, 19.8));
					Elements.Add(new SolbeRia.Art.VCurve(52.6, 40.8, 1.4, 21.7));
					Elements.Add(new SolbeRia.Art.VCurve(56.1, 32.9, -0.9, 21.8));
					Elements.Add(new SolbeRia.Art.VCurve(64.5, 29.7, -0.8, 19.6));
					Elements.Add(new SolbeRia.Art.VCurve(73, 32.9, 1.2, 19.7));
					Elements.Add(new SolbeRia.Art.VCurve(76.4, 40.8, 0.8, 21.7));
					Elements.Add(new SolbeRia.Art.VClose());
					break;
				case 2:
					// After reaching 11.8, 51.1 through VLine and VCurve steps, the part runs
					// through 22 VCurve steps. Their first values rise from 16.6 to 88.9, while
					// the second values stay between 53.3 and 61.3, ending on the opening 88.9,
					// 50.8.
					Elements.Add(new SolbeRia.Art.VMove(88.9, 50.8));
					Elements.Add(new SolbeRia.Art.VLine(88.9, 14));
					Elements.Add(new SolbeRia.Art.VCurve(87.1, 7.1, 16, -17.1));
					Elements.Add(new SolbeRia.Art.VCurve(81, 5.1, -14.2, -21.1));
					Elements.Add(new SolbeRia.Art.VLine(19.6, 5.1));
					Elements.Add(new SolbeRia.Art.VCurve(13.4, 7, 17.6, -20.4));
					Elements.Add(new SolbeRia.Art.VCurve(11.8, 14, -19.2, -16.2));
					Elements.Add(new SolbeRia.Art.VLine(11.8, 51.1));
					Elements.Add(new SolbeRia.Art.VCurve(16.6, 53.3, 0.1, -3.3));
					Elements.Add(new SolbeRia.Art.VCurve(21.1, 54.9, 6.7, -1.4));
					Elements.Add(new SolbeRia.Art.VCurve(25.6, 55.9, -5.4, -3.4));
					Elements.Add(new SolbeRia.Art.VCurve(29.5, 56.5, 14.2, -0.6));
					Elements.Add(new SolbeRia.Art.VCurve(33.4, 56.7, -13.4, -2.9));
					Elements.Add(new SolbeRia.Art.VCurve(36.6, 56.7, 26.1, -0.2));
					Elements.Add(new SolbeRia.Art.VCurve(39.7, 56.6, -25.3, -0.9));
					Elements.Add(new SolbeRia.Art.VCurve(42.2, 56.5, 45.5, 0.2));
					Elements.Add(new SolbeRia.Art.VCurve(47.4, 58, 16, 19.8));
					Elements.Add(new SolbeRia.Art.VCurve(48, 58.5, 13, -3.3));
					Elements.Add(new SolbeRia.Art.VCurve(51.3, 61.3, -4.7, -3.1));
					Elements.Add(new SolbeRia.Art.VCurve(57.8, 56.5, -9.3, 47.1));
					Elements.Add(new SolbeRia.Art.VCurve(59.9, 56.6, -36.3, 0.6));
					Elements.Add(new SolbeRia.Art.VCurve(62.2, 56.7, 23.3, -0.1));
					Elements.Add(new SolbeRia.Art.VCurve(64.7, 56.8, -24.7, -0.5));
					Elements.Add(new SolbeRia.Art.VCurve(67.7, 56.7, 14.1, -2.2));
					Elements.Add(new SolbeRia.Art.VCurve(70.7, 56.5, -15.1, -0.1));
					Elements.Add(new SolbeRia.Art.VCurve(74, 56, 7.8, -3.1));
					Elements.Add(new SolbeRia.Art.VCurve(77.5, 55.2, -8.9, -0.1));
					Elements.Add(new SolbeRia.Art.VCurve(81.2, 54.2, 3.4, -3.6));
					Elements.Add(new SolbeRia.Art.VCurve(84.9, 52.7, -5.2, -0.9));
					Elements.Add(new SolbeRia.Art.VCurve(88.9, 50.8, 0.2, -2.5));
					Elements.Add(new SolbeRia.Art.VClose());
					break;
				case 3:
					// Nearly mirrored around a first value of 50: 97.8, 50.5 pairs with 2.2, 50.5,
					// 77.3, 64.4 with 22.7, 64.4, and 15.3, 0 with 84.7, 0. Not every pair is
					// exact, e.g. 6.5 against 93.6.
					Elements.Add(new SolbeRia.Art.VMove(97.8, 50.5));
					Elements.Add(new SolbeRia.Art.VCurve(77.3, 64.4, -9.1, 12.4));
					Elements.Add(new SolbeRia.Art.VCurve(76, 90.1, 10.2, 21));
					Elements.Add(new SolbeRia.Art.VCurve(65.9, 98.2, 2, 19.7));
					Elements.Add(new SolbeRia.Art.VCurve(55.9, 97.4, 5.3, 22.1));
					Elements.Add(new SolbeRia.Art.VCurve(51.4, 88.4, -4.1, 29.5));
					Elements.Add(new SolbeRia.Art.VLine(51.3, 70.4));
					Elements.Add(new SolbeRia.Art.VLine(51.3, 70.3));
					Elements.Add(new SolbeRia.Art.VCurve(50, 70, -17.3, -0.2));
					Elements.Add(new SolbeRia.Art.VCurve(48.7, 69.7, 20.6, -2));
					Elements.Add(new SolbeRia.Art.VLine(48.6, 88.4));
					Elements.Add(new SolbeRia.Art.VCurve(44, 97.4, 4.4, 29.9));
					Elements.Add(new SolbeRia.Art.VCurve(33.9, 98.2, -5, 22));
					Elements.Add(new SolbeRia.Art.VCurve(23.9, 90, -2, 19.8));
					Elements.Add(new SolbeRia.Art.VCurve(22.7, 64.4, -10.1, 20.8));
					Elements.Add(new SolbeRia.Art.VCurve(2.2, 50.5, 9.1, 12.4));
					Elements.Add(new SolbeRia.Art.VCurve(1.9, 47, 11, 35.8));
					Elements.Add(new SolbeRia.Art.VCurve(5.2, 47.1, -15.7, 43.9));
					Elements.Add(new SolbeRia.Art.VCurve(5.8, 47.5, -22.4, -0.6));
					Elements.Add(new SolbeRia.Art.VCurve(6.5, 47.9, 19.2, 4.9));
					Elements.Add(new SolbeRia.Art.VLine(6.5, 9.6));
					Elements.Add(new SolbeRia.Art.VCurve(9.1, 2.8, 1.1, 19.5));
					Elements.Add(new SolbeRia.Art.VCurve(15.3, 0, 1, 21.9));
					Elements.Add(new SolbeRia.Art.VLine(84.7, 0));
					Elements.Add(new SolbeRia.Art.VCurve(91, 2.8, -1, 21.9));
					Elements.Add(new SolbeRia.Art.VCurve(93.6, 9.6, -1.1, 19.5));
					Elements.Add(new SolbeRia.Art.VLine(93.6, 47.9));
					Elements.Add(new SolbeRia.Art.VLine(94.8, 47.1));
					// These last two curves reuse the magnitudes 15.7, 43.9 and 11, 35.8 from the
					// steps at 1.9, 47 and 5.2, 47.1, with signs and order changed, and end on the
					// opening values.
					Elements.Add(new SolbeRia.Art.VCurve(98.1, 47, 15.7, 43.9));
					Elements.Add(new SolbeRia.Art.VCurve(97.8, 50.5, -11, 35.8));
					Elements.Add(new SolbeRia.Art.VClose());
					break;
			}
			return Elements;
		}

		/// <summary>
		/// Matches the four case labels in Vectors and has to change with them.
		/// </summary>
		public override int Count {
			get {
				return 4;
			}
		}
	}
}
