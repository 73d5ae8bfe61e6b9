/*
 * Supplies the two closed paths of the expand icon, one per Index, with Count reporting 2. Each
 * path is an arrow from near the centre toward an opposite corner of the 0 to 100 box. The second
 * arrow is the first reflected through the point (50, 50). Vectors returns a new list from the
 * matching case, or an empty list for any other Index.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class ExpandSymbol : AVSymbol
	{
		public override SymbolCategories Category							{ get { return SymbolCategories.DirectionalIcons; }}
		public override Symbols Name										{ get { return Symbols.Expand; }}
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			var list = new List<IVElement>();
			
			switch(Index)
			{
				case 0:
					// Arrow toward the corner at (0, 100). Its head runs from (0.0, 66.7) round to
					// (33.3, 100.0), and its stem reaches in to about (49.2, 60.4) near the
					// centre.
					list.Add(new VMove(49.2, 60.4));
					list.Add(new VCurve(48.5, 61.9, -2.5, 20.7));
					list.Add(new VLine(26.9, 83.5));
					list.Add(new VLine(36.3, 92.9));
					list.Add(new VCurve(37.5, 95.8, 1.0, 20.7));
					list.Add(new VCurve(36.3, 98.8, -1.0, 20.7));
					list.Add(new VCurve(33.3, 100.0, 1.0, 20.7));
					list.Add(new VLine(4.2, 100.0));
					list.Add(new VCurve(1.2, 98.8, -1.0, 20.7));
					list.Add(new VCurve(0.0, 95.8, 1.0, 20.7));
					list.Add(new VLine(0.0, 66.7));
					list.Add(new VCurve(1.2, 63.7, -1.0, 20.7));
					list.Add(new VCurve(4.2, 62.5, 1.0, 20.7));
					list.Add(new VCurve(7.1, 63.7, -1.0, 20.7));
					list.Add(new VLine(16.5, 73.1));
					list.Add(new VLine(38.1, 51.5));
					list.Add(new VCurve(39.6, 50.8, 2.5, 20.7));
					list.Add(new VCurve(41.1, 51.5, -2.5, 20.7));
					list.Add(new VLine(48.5, 58.9));
					list.Add(new VCurve(49.2, 60.4, 2.5, 20.7));
					list.Add(new VClose());
					return list;

				case 1:
					// Point reflection of case 0: each first and second coordinate is 100 minus
					// its match there. For example, (49.2, 60.4) becomes (50.8, 39.6) and (4.2,
					// 100.0) becomes (95.8, 0.0). Matching curves keep the same last two
					// arguments.
					list.Add(new VMove(100.0, 4.2));
					list.Add(new VLine(100.0, 33.3));
					list.Add(new VCurve(98.8, 36.3, -1.0, 20.7));
					list.Add(new VCurve(95.8, 37.5, 1.0, 20.7));
					list.Add(new VCurve(92.9, 36.3, -1.0, 20.7));
					list.Add(new VLine(83.5, 26.9));
					list.Add(new VLine(61.9, 48.5));
					list.Add(new VCurve(60.4, 49.2, 2.5, 20.7));
					list.Add(new VCurve(58.9, 48.5, -2.5, 20.7));
					list.Add(new VLine(51.5, 41.1));
					list.Add(new VCurve(50.8, 39.6, 2.5, 20.7));
					list.Add(new VCurve(51.5, 38.1, -2.5, 20.7));
					list.Add(new VLine(73.1, 16.5));
					list.Add(new VLine(63.7, 7.1));
					list.Add(new VCurve(62.5, 4.2, 1.0, 20.7));
					list.Add(new VCurve(63.7, 1.2, -1.0, 20.7));
					list.Add(new VCurve(66.7, 0.0, 1.0, 20.7));
					list.Add(new VLine(95.8, 0.0));
					list.Add(new VCurve(98.8, 1.2, -1.0, 20.7));
					list.Add(new VCurve(100.0, 4.2, 1.0, 20.7));
					list.Add(new VClose());
					return list;
			}
			return list;
		}

		/// <summary>
		/// Equals the two cases in Vectors; any other Index gives an empty list.
		/// </summary>
		public override int Count { get { return 2; }}

	}
}
