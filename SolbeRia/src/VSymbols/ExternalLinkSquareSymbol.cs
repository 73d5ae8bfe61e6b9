/*
 * Supplies the two closed paths of the square external-link icon through Vectors, one per Index,
 * with Count reporting 2. An arrow is returned for Index 0 and a rounded square filling the whole
 * 0 to 100 box for Index 1. Each case builds a new list and returns it directly, and any other
 * Index yields an empty list. Both paths end on their starting point.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class ExternalLinkSquareSymbol : AVSymbol
	{
		public override SymbolCategories Category							{ get { return SymbolCategories.DirectionalIcons; }}
		public override Symbols Name										{ get { return Symbols.ExternalLinkSquare; }}
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			var list = new List<IVElement>();
			switch(Index)
			{
				case 0:
					// Arrow lying inside the square, spanning 18.4 to 83.3 on the first coordinate
					// and 16.7 to 81.6 on the second. Its head is in the corner near (83.3, 16.7).
					list.Add(new VMove(83.3, 52.1));
					list.Add(new VLine(83.3, 20.8));
					list.Add(new VCurve(82.1, 17.9, -1.0, -20.7));
					list.Add(new VCurve(79.2, 16.7, 1.0, -20.7));
					list.Add(new VLine(47.9, 16.7));
					list.Add(new VCurve(44.1, 19.2, -0.5, -32.7));
					list.Add(new VCurve(45.0, 23.8, 1.6, -34.6));
					list.Add(new VLine(54.4, 33.1));
					list.Add(new VLine(19.6, 67.9));
					list.Add(new VCurve(18.4, 70.8, 1.0, -20.7));
					list.Add(new VCurve(19.6, 73.8, -1.0, -20.7));
					list.Add(new VLine(26.2, 80.4));
					list.Add(new VCurve(29.2, 81.6, 1.0, -20.7));
					list.Add(new VCurve(32.1, 80.4, -1.0, -20.7));
					list.Add(new VLine(66.9, 45.6));
					list.Add(new VLine(76.2, 55.0));
					list.Add(new VCurve(79.2, 56.2, -0.9, -21.5));
					list.Add(new VCurve(80.8, 55.9, -3.8, -9.2));
					list.Add(new VCurve(83.3, 52.1, 0.5, -32.7));
					list.Add(new VClose());
					return list;

				case 1:
					// Rounded square with edges at 0 and 100 and corners that turn within 18.7 to
					// 18.8 of each edge. It encloses the whole area of case 0; which one is drawn
					// on top is decided by the caller.
					list.Add(new VMove(100.0, 18.7));
					list.Add(new VLine(100.0, 81.2));
					list.Add(new VCurve(94.5, 94.5, -0.1, 20.7));
					list.Add(new VCurve(81.2, 100.0, 0.1, 20.7));
					list.Add(new VLine(18.8, 100.0));
					list.Add(new VCurve(5.5, 94.5, -0.1, 20.7));
					list.Add(new VCurve(0.0, 81.2, 0.1, 20.7));
					list.Add(new VLine(0.0, 18.7));
					list.Add(new VCurve(5.5, 5.5, -0.1, 20.7));
					list.Add(new VCurve(18.8, 0.0, 0.1, 20.7));
					list.Add(new VLine(81.2, 0.0));
					list.Add(new VCurve(94.5, 5.5, -0.1, 20.7));
					list.Add(new VCurve(100.0, 18.7, 0.1, 20.7));
					list.Add(new VClose());
					return list;
			}
			return list;
		}

		/// <summary>
		/// Equals the two cases in Vectors.
		/// </summary>
		public override int Count { get { return 2; }}

	}
}
