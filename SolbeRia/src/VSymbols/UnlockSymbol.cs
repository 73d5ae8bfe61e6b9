/*
 * Supplies the outline of the Unlock symbol as a single closed path at index 0, with Count 1; any
 * other index yields an empty list. The path joins a box on the left to an arch shifted to the
 * right, drawn as one continuous outline.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class UnlockSymbol : AVSymbol
	{
		public override SymbolCategories Category { get { return SymbolCategories.SecurityIcons; } }
		public override Symbols Name { get { return Symbols.Unlock; } }

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> Elements = new List<IVElement>();

			switch (Index)
			{
				// Starting at (100, 34.6), the path drops to an end cap at y 53.8 and runs the
				// inner arch from x 88.5 over to 57.7. It then rounds the box (x 0 to 69.2, y 46.2
				// to 92.3) and climbs the outer arch from (46.2, 46.2) over (73.1, 7.7) back to
				// the start. The arch's right leg sits past the box edge at 69.2, so it does not
				// meet the box.
				case 0:
					Elements.Add(new VMove(100, 34.6));
					Elements.Add(new VLine(100, 50));
					Elements.Add(new VCurve(98.9, 52.7, -1, 20.7));
					Elements.Add(new VCurve(96.2, 53.8, 1, 20.7));
					Elements.Add(new VLine(92.3, 53.8));
					Elements.Add(new VCurve(89.6, 52.7, -1, 20.7));
					Elements.Add(new VCurve(88.5, 50, 1, 20.7));
					Elements.Add(new VLine(88.5, 34.6));
					Elements.Add(new VCurve(84, 23.7, 0, -20.7));
					Elements.Add(new VCurve(73.1, 19.2, 0, -20.7));
					Elements.Add(new VCurve(62.2, 23.7, 0, -20.7));
					Elements.Add(new VCurve(57.7, 34.6, 0, -20.7));
					Elements.Add(new VLine(57.7, 46.2));
					Elements.Add(new VLine(63.5, 46.2));
					Elements.Add(new VCurve(67.5, 47.8, 0.3, 20.7));
					Elements.Add(new VCurve(69.2, 51.9, -0.3, 20.7));
					Elements.Add(new VLine(69.2, 86.5));
					Elements.Add(new VCurve(67.5, 90.6, 0.3, 20.7));
					Elements.Add(new VCurve(63.5, 92.3, -0.3, 20.7));
					Elements.Add(new VLine(5.8, 92.3));
					Elements.Add(new VCurve(1.7, 90.6, 0.3, 20.7));
					Elements.Add(new VCurve(0, 86.5, -0.3, 20.7));
					Elements.Add(new VLine(0, 51.9));
					Elements.Add(new VCurve(1.7, 47.8, 0.3, 20.7));
					Elements.Add(new VCurve(5.8, 46.2, -0.3, 20.7));
					Elements.Add(new VLine(46.2, 46.2));
					Elements.Add(new VLine(46.2, 34.6));
					Elements.Add(new VCurve(54.1, 15.6, -0.2, 20.7));
					Elements.Add(new VCurve(73.1, 7.7, 0.2, 20.7));
					Elements.Add(new VCurve(92.1, 15.6, -0.2, 20.7));
					Elements.Add(new VCurve(100, 34.6, 0.2, 20.7));
					Elements.Add(new VClose());
					break;
			}

			return Elements;
		}

		public override int Count { get { return 1; } }
	}
}
