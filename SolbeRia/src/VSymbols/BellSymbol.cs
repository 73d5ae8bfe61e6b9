/*
 * Supplies the vector outline of a bell icon, filed under the time category, as two closed paths
 * selected by index. Vectors builds a fresh list on each call, starts each path with a VMove and
 * ends it with a VClose, and Count reports how many indices carry a path.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class BellSymbol : AVSymbol
	{
		public override SymbolCategories Category
		{
			get { return SymbolCategories.TimeIcons; }
		}

		public override Symbols Name
		{
			get { return Symbols.Bell; }
		}

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			var v = new List<IVElement>();
			// Any Index other than 0 or 1 matches no case and gets an empty list back instead of
			// an exception.
			switch (Index)
			{
				// A small closed sliver spanning roughly x 40.2–50.9 and y 84.8–95.5, near the
				// rounded bottom of path 1.
				case 0:
					v.Add(new VMove(50.9, 94.6));
					v.Add(new VCurve(50.0, 93.7, 0, -50));
					v.Add(new VCurve(44.3, 91.4, -0.5, +20.7));
					v.Add(new VCurve(42.0, 85.7, 0.5, +20.7));
					v.Add(new VCurve(41.1, 84.8, 0, -50));
					v.Add(new VCurve(40.2, 85.7, 0, -50));
					v.Add(new VCurve(43.1, 92.7, 0.1, -20.7));
					v.Add(new VCurve(50.0, 95.5, -0.1, -20.7));
					v.Add(new VCurve(50.9, 94.6, 0, -50));
					v.Add(new VClose());
					break;
				case 1:
					// The outer outline is mirrored about x = 50: each point at x pairs with one
					// at 100 − x, such as 28.0 and 72.0 at y 16.4, so an edit on one side needs
					// the matching edit on the other.
					v.Add(new VMove(96.4, 78.6));
					v.Add(new VCurve(94.3, 83.6, -1, +20.7));
					v.Add(new VCurve(89.3, 85.7, 1, +20.7));
					v.Add(new VLine(64.3, 85.7));
					v.Add(new VCurve(60.1, 95.8, 0, +20.7));
					v.Add(new VCurve(50.0, 100, 0, +20.7));
					v.Add(new VCurve(39.9, 95.8, 0, +20.7));
					v.Add(new VCurve(35.7, 85.7, 0, +20.7));
					v.Add(new VLine(10.7, 85.7));
					v.Add(new VCurve(5.7, 83.6, -1, +20.7));
					v.Add(new VCurve(3.6, 78.6, 1, +20.7));
					v.Add(new VCurve(8.6, 73.7, 1.5, -3.6));
					v.Add(new VCurve(13.4, 67.0, -8.2, -4.6));
					v.Add(new VCurve(17.6, 58.1, -1.3, -4.9));
					v.Add(new VCurve(20.3, 46.7, -7.6, -4.5));
					v.Add(new VCurve(21.4, 32.1, -3.2, -4));
					v.Add(new VCurve(28.0, 16.4, -4.1, 19));
					v.Add(new VCurve(45.1, 7.5, -2.6, 18));
					v.Add(new VCurve(44.6, 5.4, 0.8, 10.1));
					v.Add(new VCurve(46.2, 1.6, 0.3, +20.7));
					v.Add(new VCurve(50.0, 0, -0.3, +20.7));
					v.Add(new VCurve(53.8, 1.6, 0.3, +20.7));
					v.Add(new VCurve(55.4, 5.4, -0.3, +20.7));
					v.Add(new VCurve(54.9, 7.5, -0.8, 10.1));
					v.Add(new VCurve(72.0, 16.4, 2.6, 18));
					v.Add(new VCurve(78.6, 32.1, 4.1, 19));
					v.Add(new VCurve(79.7, 46.7, 3.2, -4));
					v.Add(new VCurve(82.4, 58.1, 7.6, -4.5));
					v.Add(new VCurve(86.6, 67.0, 1.3, -4.9));
					v.Add(new VCurve(91.4, 73.7, 8.2, -4.6));
					v.Add(new VCurve(96.4, 78.6, -1.5, -3.6));
					v.Add(new VClose());
					break;
			}
			return v;
		}

		/// <summary>
		/// Count equals the two populated cases, so indices 0 and 1 each return a non-empty path.
		/// </summary>
		public override int Count
		{
			get { return 2; }
		}
	}
}
