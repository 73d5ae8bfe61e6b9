/*
 * Supplies the two closed paths of the exchange icon through Vectors, one per Index, with Count
 * reporting 2. Each call fills a new list inside a switch case and returns it directly from that
 * case. An Index other than 0 or 1 falls through to an empty list. Both paths start and end at the
 * same point, on first coordinate 100.0, before VClose.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class ExchangeSymbol : AVSymbol
	{
		public override SymbolCategories Category							{ get { return SymbolCategories.DirectionalIcons; }}
		public override Symbols Name										{ get { return Symbols.Exchange; }}
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			var list = new List<IVElement>();
			
			switch(Index)
			{
				case 0:
					// This is an arrow pointing to the low end of the first coordinate. A bar
					// between second coordinates 60.7 and 75.0 widens at first coordinate 21.4 to
					// span 48.2 to 87.5, then narrows to a point at (0.0, 67.9).
					list.Add(new VMove(100.0, 62.5));
					list.Add(new VLine(100.0, 73.2));
					list.Add(new VCurve(99.5, 74.5, -1.0, 20.7));
					list.Add(new VCurve(98.2, 75.0, 1.0, 20.7));
					list.Add(new VLine(21.4, 75.0));
					list.Add(new VLine(21.4, 85.7));
					list.Add(new VCurve(20.9, 87.0, -1.0, 20.7));
					list.Add(new VCurve(19.6, 87.5, 1.0, 20.7));
					list.Add(new VCurve(18.3, 86.9, -7.4, 17.8));
					list.Add(new VLine(0.5, 69.1));
					list.Add(new VCurve(0.0, 67.9, -0.6, 20.7));
					list.Add(new VCurve(0.5, 66.6, 2.8, 20.7));
					list.Add(new VLine(18.4, 48.7));
					list.Add(new VCurve(19.6, 48.2, -2.8, 20.7));
					list.Add(new VCurve(20.9, 48.7, -1.0, 20.7));
					list.Add(new VCurve(21.4, 50.0, 1.0, 20.7));
					list.Add(new VLine(21.4, 60.7));
					list.Add(new VLine(98.2, 60.7));
					list.Add(new VCurve(99.5, 61.2, -1.0, 20.7));
					list.Add(new VCurve(100.0, 62.5, 1.0, 20.7));
					list.Add(new VClose());
					return list;

				case 1:
					// Counterpart of case 0, facing the opposite way. Its bar spans second
					// coordinates 25.0 to 39.3, its head widens at 78.6 to span 12.5 to 51.8, and
					// it tips at (100.0, 32.1).
					list.Add(new VMove(100.0, 32.1));
					list.Add(new VCurve(99.5, 33.4, 2.8, 20.7));
					list.Add(new VLine(81.6, 51.3));
					list.Add(new VCurve(80.4, 51.8, -2.8, 20.7));
					list.Add(new VCurve(79.1, 51.3, -1.0, 20.7));
					list.Add(new VCurve(78.6, 50.0, 1.0, 20.7));
					list.Add(new VLine(78.6, 39.3));
					list.Add(new VLine(1.8, 39.3));
					list.Add(new VCurve(0.5, 38.8, -1.0, 20.7));
					list.Add(new VCurve(0.0, 37.5, 1.0, 20.7));
					list.Add(new VLine(0.0, 26.8));
					list.Add(new VCurve(0.5, 25.5, -1.0, 20.7));
					list.Add(new VCurve(1.8, 25.0, 1.0, 20.7));
					list.Add(new VLine(78.6, 25.0));
					list.Add(new VLine(78.6, 14.3));
					list.Add(new VCurve(79.1, 13.0, 2.8, 20.7));
					list.Add(new VCurve(80.4, 12.5, -2.8, 20.7));
					list.Add(new VCurve(81.7, 13.1, -7.4, 17.8));
					list.Add(new VLine(99.5, 30.9));
					list.Add(new VCurve(100.0, 32.1, -2.8, 20.7));
					list.Add(new VClose());
					return list;
			}
			// Reached only when Index matches no case, so the list is still empty.
			return list;
		}

		public override int Count { get { return 2; }}

	}
}
