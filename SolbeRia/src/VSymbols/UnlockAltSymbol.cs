/*
 * Supplies the outline of the UnlockAlt symbol as a single closed path, so Count is 1 and only
 * index 0 yields elements. Any other index returns an empty list. The one path traces a rounded
 * box and an arch above it in one pass.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class UnlockAltSymbol : AVSymbol
	{
		public override SymbolCategories Category { get { return SymbolCategories.SecurityIcons; } }
		public override Symbols Name { get { return Symbols.UnlockAlt; } }

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> Elements = new List<IVElement>();

			switch (Index)
			{
				// From (81.2, 50) the path rounds the box (x 12.5 to 87.5, y 50 to 100) and climbs
				// the arch's outer edge over (50, 0). It stops at (79.2, 29.2), then follows the
				// inner edge down to (33.3, 50) and back along y 50. The right leg ends at y 33.3,
				// which leaves the arch open above the box.
				case 0:
					Elements.Add(new VMove(81.2, 50));
					Elements.Add(new VCurve(85.7, 51.8, 0.3, 20.7));
					Elements.Add(new VCurve(87.5, 56.2, -0.3, 20.7));
					Elements.Add(new VLine(87.5, 93.7));
					Elements.Add(new VCurve(85.7, 98.2, 0.3, 20.7));
					Elements.Add(new VCurve(81.2, 100, -0.3, 20.7));
					Elements.Add(new VLine(18.8, 100));
					Elements.Add(new VCurve(14.3, 98.2, 0.3, 20.7));
					Elements.Add(new VCurve(12.5, 93.7, -0.3, 20.7));
					Elements.Add(new VLine(12.5, 56.2));
					Elements.Add(new VCurve(14.3, 51.8, 0.3, 20.7));
					Elements.Add(new VCurve(18.8, 50, -0.3, 20.7));
					Elements.Add(new VLine(20.8, 50));
					Elements.Add(new VLine(20.8, 29.2));
					Elements.Add(new VCurve(29.4, 8.6, -0.2, 20.7));
					Elements.Add(new VCurve(50, 0, 0.2, 20.7));
					Elements.Add(new VCurve(70.6, 8.6, -0.2, 20.7));
					Elements.Add(new VCurve(79.2, 29.2, 0.2, 20.7));
					Elements.Add(new VCurve(77.9, 32.1, -1, 20.7));
					Elements.Add(new VCurve(75, 33.3, 1, 20.7));
					Elements.Add(new VLine(70.8, 33.3));
					Elements.Add(new VCurve(67.9, 32.1, -1, 20.7));
					Elements.Add(new VCurve(66.7, 29.2, 1, 20.7));
					Elements.Add(new VCurve(61.8, 17.4, 0, -20.7));
					Elements.Add(new VCurve(50, 12.5, 0, -20.7));
					Elements.Add(new VCurve(38.2, 17.4, 0, -20.7));
					Elements.Add(new VCurve(33.3, 29.2, 0, -20.7));
					Elements.Add(new VLine(33.3, 50));
					Elements.Add(new VLine(81.2, 50));
					Elements.Add(new VClose());
					break;
			}

			return Elements;
		}

		public override int Count { get { return 1; } }
	}
}
