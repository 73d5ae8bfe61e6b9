/*
 * Supplies the two closed paths of the exclamation mark through Vectors, one per Index, with Count
 * reporting 2. Each case builds a new list and returns it immediately, and an unmatched Index
 * returns an empty list. Both paths close back on their starting point.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class ExclamationSymbol : AVSymbol
	{
		public override SymbolCategories Category							{ get { return SymbolCategories.TextIcons; }}
		public override Symbols Name										{ get { return Symbols.Exclamation; }}
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			var list = new List<IVElement>();
			
			switch(Index)
			{
				case 0:
					// Rounded box spanning 36.4 to 63.6 on the first coordinate and 75.0 to 100.0
					// on the second, forming the dot.
					list.Add(new VMove(63.6, 79.5));
					list.Add(new VLine(63.6, 95.5));
					list.Add(new VCurve(62.3, 98.7, -1.0, 20.7));
					list.Add(new VCurve(59.1, 100.0, 1.0, 20.7));
					list.Add(new VLine(40.9, 100.0));
					list.Add(new VCurve(37.7, 98.7, -1.0, 20.7));
					list.Add(new VCurve(36.4, 95.5, 1.0, 20.7));
					list.Add(new VLine(36.4, 79.5));
					list.Add(new VCurve(37.7, 76.3, -1.0, 20.7));
					list.Add(new VCurve(40.9, 75.0, 1.0, 20.7));
					list.Add(new VLine(59.1, 75.0));
					list.Add(new VCurve(62.3, 76.3, -1.0, 20.7));
					list.Add(new VCurve(63.6, 79.5, 1.0, 20.7));
					list.Add(new VClose());
					return list;

				case 1:
					// Bar that is widest at second coordinate 4.5 (34.2 to 65.8) and narrows to
					// 36.2 to 63.8 at 59.1. It ends at 63.6, leaving a gap up to 75.0 before the
					// dot of case 0.
					list.Add(new VMove(65.8, 4.5));
					list.Add(new VLine(63.8, 59.1));
					list.Add(new VCurve(62.3, 62.3, -1.3, 20.0));
					list.Add(new VCurve(59.1, 63.6, 1.3, 20.3));
					list.Add(new VLine(40.9, 63.6));
					list.Add(new VCurve(37.7, 62.3, -1.3, 20.3));
					list.Add(new VCurve(36.2, 59.1, 1.3, 20.0));
					list.Add(new VLine(34.2, 4.5));
					list.Add(new VCurve(35.5, 1.3, -0.6, 21.4));
					list.Add(new VCurve(38.6, 0.0, 0.6, 21.1));
					list.Add(new VLine(61.4, 0.0));
					list.Add(new VCurve(64.5, 1.3, -0.6, 21.1));
					list.Add(new VCurve(65.8, 4.5, 0.6, 21.4));
					list.Add(new VClose());
					return list;
			}
			return list;
		}

		/// <summary>
		/// Equals the two cases in Vectors; any larger Index returns an empty list.
		/// </summary>
		public override int Count { get { return 2; }}

	}
}
