/*
 * Supplies the vector paths for a symbol reported as Symbols.VenusDouble in the GenderIcons
 * category. Vectors builds a new list on each call and picks one of five closed paths by Index.
 * Each path starts with a VMove, adds VLine and VCurve steps, and ends with a VClose. Count
 * returns 5, which matches cases 0 to 4, so each index below Count yields a non-empty list. Any
 * other index, including a negative one, falls through the switch and returns an empty list.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace SolbeRia.Art.VSymbols
{
	/// <summary>
	/// Vector image for 'VenusDouble' icon.
	/// </summary>
	public class VenusDoubleSymbol : AVSymbol
	{
		public VenusDoubleSymbol()
			:base()
		{
			
		}
		
		
		public override Symbols Name { get { return Symbols.VenusDouble; } }
		public override SymbolCategories Category { get { return SymbolCategories.GenderIcons; } }
		/// <summary>
		/// Returns a fresh list on every call, so callers never share or mutate a cached path. Only
		/// the first two arguments of each element are used below as points; the others are passed
		/// through unchanged.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> elems = new List<IVElement>();
			switch (Index)
			{
				// Outer outline, starting and ending at (99.3, 30.2). Its two halves mirror each
				// other about x = 50, since each left x equals 100 minus its right partner: 99.3
				// and 0.7, 71.2 and 28.8, 85.3 and 14.7.
				case 0:
					elems.Add(new VMove(99.3, 30.2));
					elems.Add(new VCurve(96.4, 46.4, 0.7, 13.2));
					elems.Add(new VCurve(86.2, 58.7, 0.4, 13));
					elems.Add(new VCurve(71.2, 64.4, -0.3, 13.2));
					elems.Add(new VLine(71.2, 78.8));
					elems.Add(new VLine(83.6, 78.8));
					elems.Add(new VCurve(84.8, 79.2, 2.8, 20.7));
					elems.Add(new VCurve(85.3, 80.5, -2.8, 20.7));
					elems.Add(new VLine(85.3, 84.1));
					elems.Add(new VCurve(84.8, 85.3, 2.8, 20.7));
					elems.Add(new VCurve(83.6, 85.8, -2.8, 20.7));
					elems.Add(new VLine(71.2, 85.8));
					elems.Add(new VLine(71.2, 98.2));
					elems.Add(new VCurve(70.7, 99.4, 2.8, 20.7));
					elems.Add(new VCurve(69.4, 99.9, -2.8, 20.7));
					elems.Add(new VLine(65.9, 99.9));
					elems.Add(new VCurve(64.6, 99.4, 2.8, 20.7));
					elems.Add(new VCurve(64.1, 98.2, -2.8, 20.7));
					elems.Add(new VLine(64.1, 85.8));
					elems.Add(new VLine(35.9, 85.8));
					elems.Add(new VLine(35.9, 98.2));
					elems.Add(new VCurve(35.4, 99.4, 2.8, 20.7));
					elems.Add(new VCurve(34.1, 99.9, -2.8, 20.7));
					elems.Add(new VLine(30.6, 99.9));
					elems.Add(new VCurve(29.3, 99.4, 2.8, 20.7));
					elems.Add(new VCurve(28.8, 98.2, -2.8, 20.7));
					elems.Add(new VLine(28.8, 85.8));
					elems.Add(new VLine(16.4, 85.8));
					elems.Add(new VCurve(15.2, 85.3, 2.8, 20.7));
					elems.Add(new VCurve(14.7, 84.1, -2.8, 20.7));
					elems.Add(new VLine(14.7, 80.5));
					elems.Add(new VCurve(15.2, 79.2, 2.8, 20.7));
					elems.Add(new VCurve(16.4, 78.8, -2.8, 20.7));
					elems.Add(new VLine(28.8, 78.8));
					elems.Add(new VLine(28.8, 64.4));
					elems.Add(new VCurve(13.8, 58.7, 0.3, 13.2));
					elems.Add(new VCurve(3.6, 46.4, -0.4, 13));
					elems.Add(new VCurve(0.7, 30.2, -0.7, 13.2));
					elems.Add(new VCurve(9.7, 10.6, -0.5, 18.1));
					elems.Add(new VCurve(29.2, 1.2, 0.7, 18.3));
					elems.Add(new VCurve(50, 6.4, 0.1, 18.1));
					elems.Add(new VCurve(70.8, 1.2, -0.1, 18.1));
					elems.Add(new VCurve(90.3, 10.6, -0.7, 18.3));
					elems.Add(new VCurve(99.3, 30.2, 0.5, 18.1));
					elems.Add(new VClose());
					break;

				// Closed loop that starts and ends at (50, 50.1). Its side points at x 57.1 and
				// 42.9 lie 7.1 either side of x = 50.
				case 1:
					elems.Add(new VMove(50, 50.1));
					elems.Add(new VCurve(57.1, 32.8, 0.2, -20.4));
					elems.Add(new VCurve(50, 15.6, -0.2, -20.4));
					elems.Add(new VCurve(42.9, 32.8, 0.2, -20.4));
					elems.Add(new VCurve(50, 50.1, -0.2, -20.4));
					elems.Add(new VClose());
					break;

				// Closed loop that starts and ends at (32.3, 57.6) and reaches furthest left at x
				// 7.6, level with y 32.8.
				case 2:
					elems.Add(new VMove(32.3, 57.6));
					elems.Add(new VCurve(44.4, 54.4, -0.6, -12.9));
					elems.Add(new VCurve(35.9, 32.8, 0, 19.7));
					elems.Add(new VCurve(44.4, 11.3, -0.4, 19.5));
					elems.Add(new VCurve(32.3, 8.1, 0.6, -12.9));
					elems.Add(new VCurve(14.9, 15.4, -0.2, -20.7));
					elems.Add(new VCurve(7.6, 32.8, 0.2, -20.7));
					elems.Add(new VCurve(14.9, 50.3, -0.2, -20.7));
					elems.Add(new VCurve(32.3, 57.6, 0.2, -20.7));
					elems.Add(new VClose());
					break;

				// Straight-edged region between x 35.9 and 64.1 whose lower edge is y 78.8. These
				// are the same values case 0 uses for its inner stem edges and crossbar line.
				case 3:
					elems.Add(new VMove(64.1, 78.8));
					elems.Add(new VLine(64.1, 64.4));
					elems.Add(new VCurve(50, 59.2, -0.9, 12.2));
					elems.Add(new VCurve(35.9, 64.4, 0.9, 12.2));
					elems.Add(new VLine(35.9, 78.8));
					elems.Add(new VLine(64.1, 78.8));
					elems.Add(new VClose());
					break;

				// Mirror of case 2 about x = 50: each x here is 100 minus the matching x there,
				// such as 32.3 to 67.7 and 44.4 to 55.6. The y values are unchanged.
				case 4:
					elems.Add(new VMove(67.7, 57.6));
					elems.Add(new VCurve(85.1, 50.3, -0.2, -20.7));
					elems.Add(new VCurve(92.4, 32.8, 0.2, -20.7));
					elems.Add(new VCurve(85.1, 15.4, -0.2, -20.7));
					elems.Add(new VCurve(67.7, 8.1, 0.2, -20.7));
					elems.Add(new VCurve(55.6, 11.3, -0.6, -12.9));
					elems.Add(new VCurve(64.1, 32.8, 0.4, 19.5));
					elems.Add(new VCurve(55.6, 54.4, 0, 19.7));
					elems.Add(new VCurve(67.7, 57.6, 0.6, -12.9));
					elems.Add(new VClose());
					break;
			}

			return elems;

		}

		/// <summary>
		/// Must stay equal to the number of switch cases. A value above 5 would give empty lists
		/// for the extra indexes, and a value below 5 would leave paths unreachable through Count.
		/// </summary>
		public override int Count { get { return 5; } }
	}
}
