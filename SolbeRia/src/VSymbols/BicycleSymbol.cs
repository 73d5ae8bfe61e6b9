/*
 * Supplies the vector outline of a bicycle icon in the transportation category as five closed
 * paths, chosen by index, with every coordinate between 0 and 100. Vectors returns a new list on
 * each call, and each populated case opens with a VMove and closes with a VClose. Count reports
 * how many indices are populated. Two wheel centres recur across the paths, near (19.4, 58.3) and
 * (80.6, 58.3), so moving a wheel means editing every path that touches it.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class BicycleSymbol : AVSymbol
	{
		public override SymbolCategories Category
		{
			get { return SymbolCategories.TransportationIcons; }
		}

		public override Symbols Name
		{
			get { return Symbols.Bicycle; }
		}

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			var v = new List<IVElement>();
			// Indexes outside 0–4 match no case, so the caller gets an empty list rather than an
			// exception.
			switch (Index)
			{
				// Left wheel inner path: an arc of radius about 13.9 around (19.4, 58.3), reaching
				// from y 44.4 to 72.2, joined to straight edges that end at (33.1, 61.1).
				case 0:
					v.Add(new VMove(33.1, 61.1));
					v.Add(new VLine(19.4, 61.1));
					v.Add(new VCurve(16.9, 59.6, 0.8, +30.9));
					v.Add(new VCurve(17.2, 56.7, -0.8, +30.9));
					v.Add(new VLine(25.4, 45.8));
					v.Add(new VCurve(19.4, 44.4, 0, -11.3));
					v.Add(new VCurve(9.6, 48.5, -0.2, -20.7));
					v.Add(new VCurve(5.6, 58.3, 0.2, -20.7));
					v.Add(new VCurve(9.6, 68.1, -0.2, -20.7));
					v.Add(new VCurve(19.4, 72.2, 0.2, -20.7));
					v.Add(new VCurve(28.3, 69.1, 0.2, -17.9));
					v.Add(new VCurve(33.1, 61.1, 0.2, -17.6));
					v.Add(new VClose());
					break;
				case 1:
					// A small triangle between (25.0, 55.6), (33.1, 55.6) and a curve near (29.8,
					// 49.1), inside the left wheel's inner arc.
					v.Add(new VMove(25.0, 55.6));
					v.Add(new VLine(33.1, 55.6));
					v.Add(new VCurve(29.8, 49.1, 0.6, -13.5));
					v.Add(new VClose());
					break;
				case 2:
					// Frame piece bounded by y 38.9 and y 55.6, running from x 33.2 to 58.3.
					v.Add(new VMove(45.8, 55.6));
					v.Add(new VLine(58.3, 38.9));
					v.Add(new VLine(37.5, 38.9));
					v.Add(new VLine(33.2, 44.6));
					v.Add(new VCurve(38.7, 55.6, -0.6, +17.0));
					v.Add(new VLine(45.8, 55.6));
					v.Add(new VClose());
					break;
				case 3:
					// Right wheel inner path: radius about 13.9 around (80.6, 58.3), spanning x
					// 66.7 to 94.4. A notch runs in to (82.9, 56.8) and back out from (70.7,
					// 48.6).
					v.Add(new VMove(94.4, 58.3));
					v.Add(new VCurve(90.4, 48.5, -0.2, -20.7));
					v.Add(new VCurve(80.6, 44.4, 0.2, -20.7));
					v.Add(new VCurve(75.3, 45.5, -2.3, -9.5));
					v.Add(new VLine(82.9, 56.8));
					v.Add(new VCurve(83.3, 58.9, 1.1, +20.2));
					v.Add(new VCurve(82.1, 60.6, 0.5, +21.6));
					v.Add(new VCurve(80.6, 61.1, -3.4, +16.3));
					v.Add(new VCurve(78.3, 59.9, 0.8, +27.8));
					v.Add(new VLine(70.7, 48.6));
					v.Add(new VCurve(66.7, 58.3, 0.7, -20.4));
					v.Add(new VCurve(70.7, 68.1, -0.2, -20.7));
					v.Add(new VCurve(80.6, 72.2, 0.2, -20.7));
					v.Add(new VCurve(90.4, 68.1, -0.2, -20.7));
					v.Add(new VCurve(94.4, 58.3, 0.2, -20.7));
					v.Add(new VClose());
					break;
				case 4:
					// Outer outline of the whole bicycle. The wheels have a radius of about 19.4:
					// the left one spans x 0.0–38.8 and the right one x 61.1–100. They are joined
					// by the frame and by two rounded bars at y 27.8–33.3 and y 22.2–27.8.
					v.Add(new VMove(100, 58.3));
					v.Add(new VCurve(94.3, 72.1, -0.2, +20.7));
					v.Add(new VCurve(80.6, 77.8, 0.2, +20.7));
					v.Add(new VCurve(66.8, 72.1, -0.2, +20.7));
					v.Add(new VCurve(61.1, 58.3, 0.2, +20.7));
					v.Add(new VCurve(62.8, 50.4, 0.5, +10.9));
					v.Add(new VCurve(67.6, 43.9, 0.3, +10.4));
					v.Add(new VLine(64.8, 39.6));
					v.Add(new VLine(49.4, 60.0));
					v.Add(new VCurve(47.2, 61.1, -1.4, +26.2));
					v.Add(new VLine(38.7, 61.1));
					v.Add(new VCurve(32.2, 73.0, -0.3, +18.6));
					v.Add(new VCurve(19.4, 77.8, -0.1, +18.8));
					v.Add(new VCurve(5.7, 72.1, -0.2, +20.7));
					v.Add(new VCurve(0.0, 58.3, 0.2, +20.7));
					v.Add(new VCurve(5.7, 44.6, -0.2, +20.7));
					v.Add(new VCurve(19.4, 38.9, 0.2, +20.7));
					v.Add(new VCurve(28.8, 41.3, -0.2, +12.7));
					v.Add(new VLine(34.7, 33.3));
					v.Add(new VLine(25.0, 33.3));
					v.Add(new VCurve(23.0, 32.5, -1.0, +20.7));
					v.Add(new VCurve(22.2, 30.6, 1.0, +20.7));
					v.Add(new VCurve(23.0, 28.6, -1.0, +20.7));
					v.Add(new VCurve(25.0, 27.8, 1.0, +20.7));
					v.Add(new VLine(41.7, 27.8));
					v.Add(new VLine(41.7, 33.3));
					v.Add(new VLine(60.5, 33.3));
					v.Add(new VLine(56.9, 27.8));
					v.Add(new VLine(47.2, 27.8));
					v.Add(new VCurve(45.3, 27.0, -1.0, +20.7));
					v.Add(new VCurve(44.4, 25.0, 1.0, +20.7));
					v.Add(new VCurve(45.3, 23.0, -1.0, +20.7));
					v.Add(new VCurve(47.2, 22.2, 1.0, +20.7));
					v.Add(new VLine(58.3, 22.2));
					v.Add(new VCurve(60.6, 23.4, -1.3, +25.7));
					v.Add(new VLine(72.2, 40.8));
					v.Add(new VCurve(80.6, 38.9, 0, +11.5));
					v.Add(new VCurve(94.3, 44.6, -0.2, +20.7));
					v.Add(new VCurve(100.0, 58.3, 0.2, +20.7));
					v.Add(new VClose());
					break;
			}
			return v;
		}

		/// <summary>
		/// Count matches the five populated cases, 0 through 4.
		/// </summary>
		public override int Count
		{
			get { return 5; }
		}
	}
}
