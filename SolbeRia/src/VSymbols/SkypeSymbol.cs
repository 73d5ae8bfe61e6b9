/*
 * Supplies the drawing data for one brand icon as two parts requested by index. Vectors builds a
 * new list for index 0 or 1, opening with one VMove, continuing with VCurve and VLine elements and
 * ending with one VClose. Count reports how many indexes Vectors answers, and Category and Name
 * return fixed enum values. No fields are kept, so members can be called in any order, and
 * repeated calls with the same index give lists with the same values.
 */
using SolbeRia.Art;
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class SkypeSymbol: SolbeRia.Art.AVSymbol
	{

		/// <summary>
		/// Groups the icon under BrandIcons; the result is constant and does not depend on any
		/// index.
		/// </summary>
		public override SymbolCategories Category {
			get {
				return  SymbolCategories.BrandIcons;
			}
		}

		public override Symbols Name { 
			get {
				return  Symbols.Skype;
			}
		}

		/// <summary>
		/// Index 0 yields a 50-element list and index 1 a 22-element list, both counting the
		/// opening VMove and the closing VClose.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			// A new list is allocated on each call, so a caller that adds to or removes from the
			// returned list does not change what later calls return.
			List<IVElement> Elements = new List<IVElement>();
			// There is no default branch: any Index other than 0 or 1, negative ones included,
			// matches no case, and the method returns the empty list rather than throwing.
			switch (Index) {
				case 0:
					// Part 0's VMove and VLine values, and the first two values of each VCurve,
					// lie between 24.5 and 76.4, inside the 0 to 100 span that part 1 covers; only
					// two VLine steps break the run of curves.
					Elements.Add(new SolbeRia.Art.VMove(76.4, 60.9));
					Elements.Add(new SolbeRia.Art.VCurve(75.1, 54.9, 2.3, -11.1));
					Elements.Add(new SolbeRia.Art.VCurve(71.9, 50.5, 3.8, -9.6));
					Elements.Add(new SolbeRia.Art.VCurve(67.2, 47.3, -5.5, -7.1));
					Elements.Add(new SolbeRia.Art.VCurve(61.8, 45.1, 5, -4));
					Elements.Add(new SolbeRia.Art.VCurve(56.1, 43.6, -5.5, -2));
					Elements.Add(new SolbeRia.Art.VLine(49.3, 42));
					Elements.Add(new SolbeRia.Art.VCurve(46.5, 41.3, 18.1, 0.3));
					Elements.Add(new SolbeRia.Art.VCurve(44.2, 40.6, -10.9, 2.8));
					Elements.Add(new SolbeRia.Art.VCurve(42.3, 39.5, 15.6, 8.3));
					Elements.Add(new SolbeRia.Art.VCurve(41.2, 38.2, -5.6, 8));
					Elements.Add(new SolbeRia.Art.VCurve(40.7, 36.2, -3.3, 13.3));
					Elements.Add(new SolbeRia.Art.VCurve(50.1, 31.2, -27.8, 41.6));
					Elements.Add(new SolbeRia.Art.VCurve(55.1, 32, 4.5, 8.5));
					Elements.Add(new SolbeRia.Art.VCurve(58.6, 33.8, 8.4, 8.6));
					Elements.Add(new SolbeRia.Art.VCurve(61.1, 36, 1.2, 1.7));
					Elements.Add(new SolbeRia.Art.VCurve(63.7, 37.9, -0.3, -6.5));
					Elements.Add(new SolbeRia.Art.VCurve(66.8, 38.7, -1, -12.7));
					Elements.Add(new SolbeRia.Art.VCurve(71.7, 36.6, 2.8, -22.4));
					Elements.Add(new SolbeRia.Art.VCurve(73.6, 31.6, -1.4, -19));
					Elements.Add(new SolbeRia.Art.VCurve(69.9, 25.1, -8, -23.6));
					Elements.Add(new SolbeRia.Art.VCurve(60.7, 20.7, -5.7, -10.3));
					Elements.Add(new SolbeRia.Art.VCurve(48.8, 19.2, -1.9, -6.6));
					Elements.Add(new SolbeRia.Art.VCurve(40.2, 20.2, 0.8, -6));
					Elements.Add(new SolbeRia.Art.VCurve(32.5, 23.3, 0.8, -7));
					Elements.Add(new SolbeRia.Art.VCurve(26.7, 28.9, -0.4, -13.1));
					Elements.Add(new SolbeRia.Art.VCurve(24.5, 37.3, -3.2, -13.9));
					Elements.Add(new SolbeRia.Art.VCurve(25.7, 44.2, 5.5, -9.9));
					Elements.Add(new SolbeRia.Art.VCurve(29.4, 49.2, 0.9, -12.6));
					Elements.Add(new SolbeRia.Art.VCurve(34.6, 52.3, 0.4, -6.9));
					Elements.Add(new SolbeRia.Art.VCurve(41.3, 54.4, -6.9, -4.4));
					Elements.Add(new SolbeRia.Art.VLine(50.8, 56.8));
					Elements.Add(new SolbeRia.Art.VCurve(58.1, 59.1, 28.6, 5.6));
					Elements.Add(new SolbeRia.Art.VCurve(60.2, 63, -1.9, 27.7));
					Elements.Add(new SolbeRia.Art.VCurve(57.6, 67.2, -6.3, 27.1));
					Elements.Add(new SolbeRia.Art.VCurve(50.7, 68.9, -8.5, 14.2));
					Elements.Add(new SolbeRia.Art.VCurve(44.8, 67.8, 4.1, 9.5));
					Elements.Add(new SolbeRia.Art.VCurve(40.5, 65.3, 6.9, 9.1));
					Elements.Add(new SolbeRia.Art.VCurve(37.6, 62.4, 1.9, 1.9));
					Elements.Add(new SolbeRia.Art.VCurve(34.6, 59.9, 0.9, -6.3));
					Elements.Add(new SolbeRia.Art.VCurve(31.1, 58.9, 0.6, -14.6));
					Elements.Add(new SolbeRia.Art.VCurve(26.1, 60.8, 7.2, -22.7));
					Elements.Add(new SolbeRia.Art.VCurve(24.5, 65.7, -3.8, -18.3));
					Elements.Add(new SolbeRia.Art.VCurve(32.4, 75.9, -13.5, -28.3));
					Elements.Add(new SolbeRia.Art.VCurve(51.4, 80.2, -5.3, -12.4));
					Elements.Add(new SolbeRia.Art.VCurve(60.5, 79, 1.2, -6.8));
					Elements.Add(new SolbeRia.Art.VCurve(68.5, 75.5, 1.5, -7.4));
					Elements.Add(new SolbeRia.Art.VCurve(74.2, 69.4, -0.6, -12.6));
					// The first two values, 76.4 and 60.9, repeat the opening VMove's values, so
					// changing where this part starts means editing both lines.
					Elements.Add(new SolbeRia.Art.VCurve(76.4, 60.9, -2.2, -13.1));
					Elements.Add(new SolbeRia.Art.VClose());
					break;
				case 1:
					// Part 1 is point-symmetric about 50, 50: each pair in the second half is 100
					// minus a pair in the first, e.g. 100, 75 against 0, 25 and 92.7, 92.7 against
					// 7.3, 7.3. The last two VCurve values repeat in the same order in both
					// halves, starting 0, 20.7 twice.
					Elements.Add(new SolbeRia.Art.VMove(100, 75));
					Elements.Add(new SolbeRia.Art.VCurve(92.7, 92.7, 0, 20.7));
					Elements.Add(new SolbeRia.Art.VCurve(75, 100, 0, 20.7));
					Elements.Add(new SolbeRia.Art.VCurve(59.8, 94.8, -0.3, 17));
					Elements.Add(new SolbeRia.Art.VCurve(50, 95.8, 1.9, 5.1));
					Elements.Add(new SolbeRia.Art.VCurve(32.2, 92.2, 0.2, 10.2));
					Elements.Add(new SolbeRia.Art.VCurve(17.5, 82.5, 1.5, 9.7));
					Elements.Add(new SolbeRia.Art.VCurve(7.8, 67.8, -1.5, 9.7));
					Elements.Add(new SolbeRia.Art.VCurve(4.2, 50, -0.2, 10.2));
					Elements.Add(new SolbeRia.Art.VCurve(5.2, 40.2, -1.9, 5.1));
					Elements.Add(new SolbeRia.Art.VCurve(0, 25, 0.3, 17));
					Elements.Add(new SolbeRia.Art.VCurve(7.3, 7.3, 0, 20.7));
					Elements.Add(new SolbeRia.Art.VCurve(25, 0, 0, 20.7));
					Elements.Add(new SolbeRia.Art.VCurve(40.2, 5.2, -0.3, 17));
					Elements.Add(new SolbeRia.Art.VCurve(50, 4.2, 1.9, 5.1));
					Elements.Add(new SolbeRia.Art.VCurve(67.8, 7.8, 0.2, 10.2));
					Elements.Add(new SolbeRia.Art.VCurve(82.5, 17.5, 1.5, 9.7));
					Elements.Add(new SolbeRia.Art.VCurve(92.2, 32.2, -1.5, 9.7));
					Elements.Add(new SolbeRia.Art.VCurve(95.8, 50, -0.2, 10.2));
					Elements.Add(new SolbeRia.Art.VCurve(94.8, 59.8, -1.9, 5.1));
					Elements.Add(new SolbeRia.Art.VCurve(100, 75, 0.3, 17));
					Elements.Add(new SolbeRia.Art.VClose());
					break;
			}
			return Elements;
		}

		/// <summary>
		/// Has to equal the number of case labels in Vectors, here 0 and 1; adding a part means
		/// adding case 2 and returning 3, otherwise Count and the indexes Vectors answers disagree.
		/// </summary>
		public override int Count {
			get {
				return 2;
			}
		}
	}
}
