/*
 * Supplies the Upload symbol as four closed paths, index 0 to 3, matching Count; other indexes
 * return an empty list. Two small loops, a tray and an arrow are drawn separately. The arrow's
 * lower end and the tray's top edge share the height y 67.3, so the two fit together.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class UploadSymbol : AVSymbol
	{
		public override SymbolCategories Category { get { return SymbolCategories.TechIcons; } }
		public override Symbols Name { get { return Symbols.Upload; } }

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> Elements = new List<IVElement>();

			switch (Index)
			{
				// Small loop of eight VCurve steps around (73.1, 86.5), reaching x 69.2 to 76.9
				// and y 82.7 to 90.4.
				case 0:
					Elements.Add(new VMove(76.9, 86.5));
					Elements.Add(new VCurve(75.8, 83.8, -1, -20.7));
					Elements.Add(new VCurve(73.1, 82.7, 1, -20.7));
					Elements.Add(new VCurve(70.4, 83.8, -1, -20.7));
					Elements.Add(new VCurve(69.2, 86.5, 1, -20.7));
					Elements.Add(new VCurve(70.4, 89.2, -1, -20.7));
					Elements.Add(new VCurve(73.1, 90.4, 1, -20.7));
					Elements.Add(new VCurve(75.8, 89.2, -1, -20.7));
					Elements.Add(new VCurve(76.9, 86.5, 1, -20.7));
					Elements.Add(new VClose());
					break;
				// The same loop moved 15.4 to the right, around (88.5, 86.5); both loops sit
				// inside the tray's span of y 67.3 to 98.1.
				case 1:
					Elements.Add(new VMove(92.3, 86.5));
					Elements.Add(new VCurve(91.2, 83.8, -1, -20.7));
					Elements.Add(new VCurve(88.5, 82.7, 1, -20.7));
					Elements.Add(new VCurve(85.8, 83.8, -1, -20.7));
					Elements.Add(new VCurve(84.6, 86.5, 1, -20.7));
					Elements.Add(new VCurve(85.8, 89.2, -1, -20.7));
					Elements.Add(new VCurve(88.5, 90.4, 1, -20.7));
					Elements.Add(new VCurve(91.2, 89.2, -1, -20.7));
					Elements.Add(new VCurve(92.3, 86.5, 1, -20.7));
					Elements.Add(new VClose());
					break;
				// Tray from x 0 to 100 and y 67.3 to 98.1. Between x 31.4 and 68.6 its top edge
				// dips to y 75, leaving room below the arrow's end at y 67.3.
				case 2:
					Elements.Add(new VMove(100, 73.1));
					Elements.Add(new VLine(100, 92.3));
					Elements.Add(new VCurve(98.3, 96.4, 0.3, 20.7));
					Elements.Add(new VCurve(94.2, 98.1, -0.3, 20.7));
					Elements.Add(new VLine(5.8, 98.1));
					Elements.Add(new VCurve(1.7, 96.4, 0.3, 20.7));
					Elements.Add(new VCurve(0, 92.3, -0.3, 20.7));
					Elements.Add(new VLine(0, 73.1));
					Elements.Add(new VCurve(1.7, 69, 0.3, 20.7));
					Elements.Add(new VCurve(5.8, 67.3, -0.3, 20.7));
					Elements.Add(new VLine(31.4, 67.3));
					Elements.Add(new VCurve(35.7, 72.8, -0.6, -15));
					Elements.Add(new VCurve(42.3, 75, 0.1, -16.3));
					Elements.Add(new VLine(57.7, 75));
					Elements.Add(new VCurve(64.3, 72.8, -0.1, -16.3));
					Elements.Add(new VCurve(68.6, 67.3, 0.6, -15));
					Elements.Add(new VLine(94.2, 67.3));
					Elements.Add(new VCurve(98.3, 69, 0.3, 20.7));
					Elements.Add(new VCurve(100, 73.1, -0.3, 20.7));
					Elements.Add(new VClose());
					break;
				// Arrow with its tip near (50, 1.9) and its head widest at x 19.5 to 80.5, around
				// y 34.1. The shaft spans x 38.5 to 61.5 and runs from y 36.5 down to 67.3.
				case 3:
					Elements.Add(new VMove(80.5, 34.1));
					Elements.Add(new VCurve(76.9, 36.5, 1.2, 33.1));
					Elements.Add(new VLine(61.5, 36.5));
					Elements.Add(new VLine(61.5, 63.5));
					Elements.Add(new VCurve(60.4, 66.2, -1, 20.7));
					Elements.Add(new VCurve(57.7, 67.3, 1, 20.7));
					Elements.Add(new VLine(42.3, 67.3));
					Elements.Add(new VCurve(39.6, 66.2, -1, 20.7));
					Elements.Add(new VCurve(38.5, 63.5, 1, 20.7));
					Elements.Add(new VLine(38.5, 36.5));
					Elements.Add(new VLine(23.1, 36.5));
					Elements.Add(new VCurve(19.5, 34.1, -1.2, 33.1));
					Elements.Add(new VCurve(20.4, 30, -0.5, 34.7));
					Elements.Add(new VLine(47.3, 3.1));
					Elements.Add(new VCurve(50, 1.9, -0.9, 21.5));
					Elements.Add(new VCurve(52.7, 3.1, 0.9, 21.5));
					Elements.Add(new VLine(79.6, 30));
					Elements.Add(new VCurve(80.5, 34.1, 0.5, 34.7));
					Elements.Add(new VClose());
					break;
			}

			return Elements;
		}

		public override int Count { get { return 4; } }
	}
}
