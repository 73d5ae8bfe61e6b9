/*
 * Supplies the Unsorted symbol as two closed triangular paths with rounded corners, one per index.
 * Count is 2, and any other index returns an empty list.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class UnsortedSymbol : AVSymbol
	{
		public override SymbolCategories Category { get { return SymbolCategories.SortIcons; } }
		public override Symbols Name { get { return Symbols.Unsorted; } }

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> Elements = new List<IVElement>();

			switch (Index)
			{
				// Downward triangle with its base at y 59.1 from x 18.2 to 81.8 and its tip at
				// (50, 100).
				case 0:
					Elements.Add(new VMove(86.4, 63.6));
					Elements.Add(new VCurve(85, 66.8, -1, 20.7));
					Elements.Add(new VLine(53.2, 98.7));
					Elements.Add(new VCurve(50, 100, 1, 20.7));
					Elements.Add(new VCurve(46.8, 98.7, -1, 20.7));
					Elements.Add(new VLine(15, 66.8));
					Elements.Add(new VCurve(13.6, 63.6, 1, 20.7));
					Elements.Add(new VCurve(15, 60.4, -1, 20.7));
					Elements.Add(new VCurve(18.2, 59.1, 1, 20.7));
					Elements.Add(new VLine(81.8, 59.1));
					Elements.Add(new VCurve(85, 60.4, -1, 20.7));
					Elements.Add(new VCurve(86.4, 63.6, 1, 20.7));
					Elements.Add(new VClose());
					break;
				// Upward triangle: case 0 flipped by mapping y to 100 - y. The base at 59.1 lands
				// at 40.9 and the tip moves to (50, 0), leaving a gap between y 40.9 and 59.1.
				case 1:
					Elements.Add(new VMove(86.4, 36.4));
					Elements.Add(new VCurve(85, 39.6, -1, 20.7));
					Elements.Add(new VCurve(81.8, 40.9, 1, 20.7));
					Elements.Add(new VLine(18.2, 40.9));
					Elements.Add(new VCurve(15, 39.6, -1, 20.7));
					Elements.Add(new VCurve(13.6, 36.4, 1, 20.7));
					Elements.Add(new VCurve(15, 33.2, -1, 20.7));
					Elements.Add(new VLine(46.8, 1.3));
					Elements.Add(new VCurve(50, 0, 1, 20.7));
					Elements.Add(new VCurve(53.2, 1.3, -1, 20.7));
					Elements.Add(new VLine(85, 33.2));
					Elements.Add(new VCurve(86.4, 36.4, 1, 20.7));
					Elements.Add(new VClose());
					break;
			}

			return Elements;
		}

		public override int Count { get { return 2; } }
	}
}
