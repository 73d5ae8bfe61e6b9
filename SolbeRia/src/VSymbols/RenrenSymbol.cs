/*
 * Supplies three closed outlines, selected by Index 0 to 2, that together make the symbol: a lower
 * central piece and two side pieces mirrored across x = 50.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class RenrenSymbol : AVSymbol
	{
		public override SymbolCategories Category
		{
			get { return SymbolCategories.BrandIcons; }
		}

		public override Symbols Name
		{
			get { return Symbols.Renren; }
		}

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> tList = new List<IVElement>();

			// Any Index outside 0–2 falls through the switch and returns an empty list.
			switch (Index)
			{
				case 0:
					// Starts and ends at (73.8, 93.4); this piece's y runs from 62.2 at (49.8,
					// 62.2) to 99.5 at (49.8, 99.5).
					tList.Add(new VMove(73.8, 93.4));
					tList.Add(new VCurve(49.8, 99.5, -.3, 12.8));
					tList.Add(new VCurve(25.9, 93.4, 0.1, 12.8));
					tList.Add(new VCurve(41.2, 79.7, 0.9, -8.6));
					tList.Add(new VCurve(49.8, 62.2, 1.7, -11));
					tList.Add(new VCurve(58.4, 79.7, -1.6, -10.9));
					tList.Add(new VCurve(73.8, 93.4, -0.9, -8.6));
					tList.Add(new VClose());
					break;
				case 1:
					tList.Add(new VMove(41.5, 0.5));
					tList.Add(new VLine(41.5, 32));
					tList.Add(new VCurve(33.3, 61.9, 1, 14));
					tList.Add(new VCurve(11.8, 81.9, 1.9, 14.7));
					tList.Add(new VCurve(0, 49.7, 0.1, 18.2));
					tList.Add(new VCurve(5.4, 26.9, 0.6, 12.1));
					tList.Add(new VCurve(20.4, 9.4, 0.2, 11.8));
					tList.Add(new VCurve(41.5, 0.5, -0.1, 11.9));
					tList.Add(new VClose());
					break;
				case 2:
					// Mirrors case 1 across x = 50: (41.5, 0.5) becomes (58.5, 0.5), (0, 49.7)
					// becomes (100, 49.7) and (11.8, 81.9) becomes (88.2, 81.9).
					tList.Add(new VMove(100, 49.7));
					tList.Add(new VCurve(88.2, 81.9, -0.1, 18.2));
					tList.Add(new VCurve(66.7, 61.9, -1.9, 14.7));
					tList.Add(new VCurve(58.5, 32, -1, 14));
					tList.Add(new VLine(58.5, 0.5));
					tList.Add(new VCurve(79.6, 9.4, 0.1, 11.9));
					tList.Add(new VCurve(94.6, 26.9, -0.2, 11.8));
					tList.Add(new VCurve(100, 49.7, -0.6, 12.1));
					tList.Add(new VClose());
					break;
			}
			return tList;
		}

		public override int Count
		{
			get { return 3; }
		}
	}
}
