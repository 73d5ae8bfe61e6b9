/*
 * Supplies the vector outline for the Sitemap symbol in the tech icon category, drawn as a single
 * closed path. Count returns 1, and Vectors produces geometry only for index 0. That path traces
 * one top box, three bottom boxes, and the connectors between them in a single continuous outline,
 * so the whole figure is one shape rather than several separate paths. Every box has rounded
 * corners made from pairs of VCurve elements, with straight VLine edges in between. The path
 * starts and ends at x 100.0, y 69.6 before VClose.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art
{
	namespace VSymbols
	{
		public class SitemapSymbol : AVSymbol
		{
			public override SymbolCategories Category {
				get {
					return SymbolCategories.TechIcons;
				}
			}

			public override Symbols Name {
				get {
					return Symbols.Sitemap;
				}
			}

			public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
			{
				List<IVElement> P = new List<IVElement>();

				// An if statement stands in for a switch here because there is only one path. Any
				// Index other than 0 skips the block and returns an empty list.
				if (Index == 0)
				{
					// The path begins on the right edge of the rightmost bottom box. That box
					// spans x 71.4 to 100.0 and y 64.3 to 92.9.
					P.Add(new VMove(100.0, 69.6));
					P.Add(new VLine(100.0, 87.5));
					P.Add(new VCurve(98.4, 91.3, 0.3, 20.7));
					P.Add(new VCurve(94.6, 92.9, -0.3, 20.7));
					P.Add(new VLine(76.8, 92.9));
					P.Add(new VCurve(73.0, 91.3, 0.3, 20.7));
					P.Add(new VCurve(71.4, 87.5, -0.3, 20.7));
					P.Add(new VLine(71.4, 69.6));
					P.Add(new VCurve(73.0, 65.8, 0.3, 20.7));
					P.Add(new VCurve(76.8, 64.3, -0.3, 20.7));
					P.Add(new VLine(82.1, 64.3));
					// Between the right and middle bottom boxes, the outline runs along y 53.6
					// here and along y 46.4 on the return. This gives a connector 7.2 units thick
					// (53.6 minus 46.4).
					P.Add(new VLine(82.1, 53.6));
					P.Add(new VLine(53.6, 53.6));
					P.Add(new VLine(53.6, 64.3));
					P.Add(new VLine(58.9, 64.3));
					P.Add(new VCurve(62.7, 65.8, 0.3, 20.7));
					P.Add(new VCurve(64.3, 69.6, -0.3, 20.7));
					P.Add(new VLine(64.3, 87.5));
					P.Add(new VCurve(62.7, 91.3, 0.3, 20.7));
					P.Add(new VCurve(58.9, 92.9, -0.3, 20.7));
					// The middle bottom box spans x 35.7 to 64.3. The left bottom box that follows
					// spans x 0.0 to 28.6, so each bottom box is 28.6 units wide.
					P.Add(new VLine(41.1, 92.9));
					P.Add(new VCurve(37.3, 91.3, 0.3, 20.7));
					P.Add(new VCurve(35.7, 87.5, -0.3, 20.7));
					P.Add(new VLine(35.7, 69.6));
					P.Add(new VCurve(37.3, 65.8, 0.3, 20.7));
					P.Add(new VCurve(41.1, 64.3, -0.3, 20.7));
					P.Add(new VLine(46.4, 64.3));
					P.Add(new VLine(46.4, 53.6));
					P.Add(new VLine(17.9, 53.6));
					P.Add(new VLine(17.9, 64.3));
					P.Add(new VLine(23.2, 64.3));
					P.Add(new VCurve(27.0, 65.8, 0.3, 20.7));
					P.Add(new VCurve(28.6, 69.6, -0.3, 20.7));
					P.Add(new VLine(28.6, 87.5));
					P.Add(new VCurve(27.0, 91.3, 0.3, 20.7));
					P.Add(new VCurve(23.2, 92.9, -0.3, 20.7));
					P.Add(new VLine(5.4, 92.9));
					P.Add(new VCurve(1.6, 91.3, 0.3, 20.7));
					P.Add(new VCurve(0.0, 87.5, -0.3, 20.7));
					P.Add(new VLine(0.0, 69.6));
					P.Add(new VCurve(1.6, 65.8, 0.3, 20.7));
					P.Add(new VCurve(5.4, 64.3, -0.3, 20.7));
					P.Add(new VLine(10.7, 64.3));
					P.Add(new VLine(10.7, 53.6));
					// These two curves round the lower left corner where the left stem at x 10.7
					// meets the horizontal connector at y 46.4.
					P.Add(new VCurve(12.8, 48.5, -1.0, 20.7));
					P.Add(new VCurve(17.9, 46.4, 1.0, 20.7));
					// The outline climbs the left side of the centre stem, from x 46.4 up to y
					// 35.7, and enters the top box. The top box spans x 35.7 to 64.3 and y 7.1 to
					// 35.7.
					P.Add(new VLine(46.4, 46.4));
					P.Add(new VLine(46.4, 35.7));
					P.Add(new VLine(41.1, 35.7));
					P.Add(new VCurve(37.3, 34.2, 0.3, 20.7));
					P.Add(new VCurve(35.7, 30.4, -0.3, 20.7));
					P.Add(new VLine(35.7, 12.5));
					P.Add(new VCurve(37.3, 8.7, 0.3, 20.7));
					P.Add(new VCurve(41.1, 7.1, -0.3, 20.7));
					P.Add(new VLine(58.9, 7.1));
					P.Add(new VCurve(62.7, 8.7, 0.3, 20.7));
					P.Add(new VCurve(64.3, 12.5, -0.3, 20.7));
					P.Add(new VLine(64.3, 30.4));
					P.Add(new VCurve(62.7, 34.2, 0.3, 20.7));
					P.Add(new VCurve(58.9, 35.7, -0.3, 20.7));
					P.Add(new VLine(53.6, 35.7));
					P.Add(new VLine(53.6, 46.4));
					P.Add(new VLine(82.1, 46.4));
					// These curves round the corner at x 89.3, matching the pair at x 10.7, before
					// the path drops back to the rightmost box.
					P.Add(new VCurve(87.2, 48.5, -1.0, 20.7));
					P.Add(new VCurve(89.3, 53.6, 1.0, 20.7));
					P.Add(new VLine(89.3, 64.3));
					P.Add(new VLine(94.6, 64.3));
					P.Add(new VCurve(98.4, 65.8, 0.3, 20.7));
					P.Add(new VCurve(100.0, 69.6, -0.3, 20.7));
					P.Add(new VClose());
				}
				// For index 0 the list holds every segment above. For any other index it is
				// returned empty.
				return P;
			}

			/// <summary>
			/// Vectors has geometry for index 0 only, so this value stays at 1.
			/// </summary>
			public override int Count {
				get {
					return 1;
				}
			}
		}
	}
}
