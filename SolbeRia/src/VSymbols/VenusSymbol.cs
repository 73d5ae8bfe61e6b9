/*
 * Supplies two closed vector paths for a symbol reported as Symbols.Venus in the GenderIcons
 * category. Vectors selects the path by Index into a new list. Count returns 2, matching cases 0
 * and 1, and any other index yields an empty list.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace SolbeRia.Art.VSymbols
{
	/// <summary>
	/// Vector image for 'Venus' icon.
	/// </summary>
	public class VenusSymbol : AVSymbol
	{
		public VenusSymbol()
			:base()
		{
			
		}
		
		
		public override Symbols Name { get { return Symbols.Venus; } }
		public override SymbolCategories Category { get { return SymbolCategories.GenderIcons; } }
		/// <summary>
		/// Builds a new list each call. An Index without a case leaves it empty.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> elems = new List<IVElement>();
			switch (Index)
			{
				// Outer outline, starting and ending at (82.2, 32.7). A stem between x 46.7 and
				// 53.8 runs down to y 100. It is crossed by a bar from x 32.6 to 68 between y 78.7
				// and 85.8.
				case 0:
					elems.Add(new VMove(82.2, 32.7));
					elems.Add(new VCurve(74, 54, 0.1, 19.2));
					elems.Add(new VCurve(53.8, 64.4, 0.2, 19));
					elems.Add(new VLine(53.8, 78.7));
					elems.Add(new VLine(66.2, 78.7));
					elems.Add(new VCurve(67.5, 79.2, 2.8, 20.7));
					elems.Add(new VCurve(68, 80.5, -2.8, 20.7));
					elems.Add(new VLine(68, 84.1));
					elems.Add(new VCurve(67.5, 85.3, 2.8, 20.7));
					elems.Add(new VCurve(66.2, 85.8, -2.8, 20.7));
					elems.Add(new VLine(53.8, 85.8));
					elems.Add(new VLine(53.8, 98.2));
					elems.Add(new VCurve(53.3, 99.5, 2.8, 20.7));
					elems.Add(new VCurve(52, 100, -2.8, 20.7));
					elems.Add(new VLine(48.5, 100));
					elems.Add(new VCurve(47.2, 99.5, 2.8, 20.7));
					elems.Add(new VCurve(46.7, 98.2, -2.8, 20.7));
					elems.Add(new VLine(46.7, 85.8));
					elems.Add(new VLine(34.3, 85.8));
					elems.Add(new VCurve(33.1, 85.3, 2.8, 20.7));
					elems.Add(new VCurve(32.6, 84.1, -2.8, 20.7));
					elems.Add(new VLine(32.6, 80.5));
					elems.Add(new VCurve(33.1, 79.2, 2.8, 20.7));
					elems.Add(new VCurve(34.3, 78.7, -2.8, 20.7));
					elems.Add(new VLine(46.7, 78.7));
					elems.Add(new VLine(46.7, 64.4));
					elems.Add(new VCurve(31.7, 58.7, 0.3, 13.2));
					elems.Add(new VCurve(21.4, 46.3, -0.4, 13));
					elems.Add(new VCurve(18.5, 30.1, -0.7, 13.2));
					elems.Add(new VCurve(23, 16.3, 0, 11.8));
					elems.Add(new VCurve(33, 5.9, 0.1, 11.5));
					elems.Add(new VCurve(46.6, 1.1, 0.1, 11.8));
					elems.Add(new VCurve(64.3, 4, 0.8, 14.6));
					elems.Add(new VCurve(77.3, 15.8, 0.3, 14.3));
					elems.Add(new VCurve(82.2, 32.7, -0.5, 14.4));
					elems.Add(new VClose());
					break;

				// Closed loop that starts and ends at (25.5, 32.7). It spans x 25.5 to 75.1 and y
				// 7.9 to 57.5, both 49.6 wide, so its centre is (50.3, 32.7).
				case 1:
					elems.Add(new VMove(25.5, 32.7));
					elems.Add(new VCurve(32.8, 50.2, -0.2, -20.7));
					elems.Add(new VCurve(50.3, 57.5, 0.2, -20.7));
					elems.Add(new VCurve(67.8, 50.2, -0.2, -20.7));
					elems.Add(new VCurve(75.1, 32.7, 0.2, -20.7));
					elems.Add(new VCurve(67.8, 15.2, -0.2, -20.7));
					elems.Add(new VCurve(50.3, 7.9, 0.2, -20.7));
					elems.Add(new VCurve(32.8, 15.2, -0.2, -20.7));
					elems.Add(new VCurve(25.5, 32.7, 0.2, -20.7));
					elems.Add(new VClose());
					break;
			}

			return elems;

		}

		/// <summary>
		/// Matches the two switch cases.
		/// </summary>
		public override int Count { get { return 2; } }
	}
}
