/*
 * Supplies the three closed paths of the exclamation-in-circle icon, one per Index from 0 to 2.
 * Count reports 3 to match. Each case fills a new list and returns it at once, and any other Index
 * gets an empty list. Every path ends on the point it started from before VClose. The order in
 * which the paths are combined or drawn is left to the caller.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class ExclamationCircleSymbol : AVSymbol
	{
		public override SymbolCategories Category							{ get { return SymbolCategories.TextIcons; }}
		public override Symbols Name										{ get { return Symbols.ExclamationCircle; }}
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			var list = new List<IVElement>();
			
			switch(Index)
			{
				case 0:
					// Outer disc made of twelve VCurve steps. They pass through (50, 0), (100,
					// 50), (50, 100) and (0, 50), the midpoints of the sides of the 0 to 100 box,
					// and end back at the start.
					list.Add(new VMove(50.0, 0.0));
					list.Add(new VCurve(75.1, 6.7, 0.6, 13.5));
					list.Add(new VCurve(93.3, 24.9, 0.0, 13.1));
					list.Add(new VCurve(100.0, 50.0, -0.6, 13.5));
					list.Add(new VCurve(93.3, 75.1, 0.6, 13.5));
					list.Add(new VCurve(75.1, 93.3, 0.0, 13.1));
					list.Add(new VCurve(50.0, 100.0, -0.6, 13.5));
					list.Add(new VCurve(24.9, 93.3, 0.6, 13.5));
					list.Add(new VCurve(6.7, 75.1, 0.0, 13.1));
					list.Add(new VCurve(0.0, 50.0, -0.6, 13.5));
					list.Add(new VCurve(6.7, 24.9, 0.6, 13.5));
					list.Add(new VCurve(24.9, 6.7, 0.0, 13.1));
					list.Add(new VCurve(50.0, 0.0, -0.6, 13.5));
					list.Add(new VClose());
					return list;

				case 1:
					// Rounded box spanning 41.7 to 58.3 on the first coordinate and 66.7 to 83.3
					// on the second. It is centred on 50 like the disc: (41.7 + 58.3) / 2 = 50.
					list.Add(new VMove(58.3, 81.2));
					list.Add(new VLine(58.3, 68.8));
					list.Add(new VCurve(57.7, 67.3, 2.0, -19.9));
					list.Add(new VCurve(56.3, 66.7, 0.2, -21.5));
					list.Add(new VLine(43.8, 66.7));
					list.Add(new VCurve(42.3, 67.3, -2.5, -20.7));
					list.Add(new VCurve(41.7, 68.8, 2.5, -20.7));
					list.Add(new VLine(41.7, 81.2));
					list.Add(new VCurve(42.3, 82.7, -2.5, -20.7));
					list.Add(new VCurve(43.8, 83.3, 2.5, -20.7));
					list.Add(new VLine(56.3, 83.3));
					list.Add(new VCurve(57.7, 82.7, -0.2, -21.5));
					list.Add(new VCurve(58.3, 81.2, -2.0, -19.9));
					list.Add(new VClose());
					return list;

				case 2:
					// Tapered bar, wider at second coordinate 18.4 (40.6 to 59.4) than at 58.8
					// (41.7 to 58.2). It stops at 60.4, leaving a gap up to 66.7 where the box of
					// case 1 begins.
					list.Add(new VMove(58.2, 58.8));
					list.Add(new VLine(59.4, 18.4));
					list.Add(new VCurve(58.7, 17.2, 0.9, -28.3));
					list.Add(new VCurve(57.2, 16.7, -2.5, -17.5));
					list.Add(new VLine(42.8, 16.7));
					list.Add(new VCurve(41.3, 17.2, 2.5, -17.5));
					list.Add(new VCurve(40.6, 18.4, -0.9, -28.3));
					list.Add(new VLine(41.7, 58.8));
					list.Add(new VCurve(42.4, 59.9, -6.9, -24.6));
					list.Add(new VCurve(43.9, 60.4, -3.1, -16.6));
					list.Add(new VLine(56.0, 60.4));
					list.Add(new VCurve(57.5, 59.9, 4.1, -17.3));
					list.Add(new VCurve(58.2, 58.8, 5.5, -21.0));
					list.Add(new VClose());
					return list;
			}
			return list;
		}

		/// <summary>
		/// Must match the three cases in Vectors; Index 3 and above yield an empty list.
		/// </summary>
		public override int Count { get { return 3; }}

	}
}
