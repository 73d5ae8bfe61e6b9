/*
 * Supplies the vector outline of the Underline symbol as two separate paths, picked by index.
 * Vectors builds a new element list on each call, so callers get their own list to keep or change.
 * Count reports the two indexes that give output. Any other index falls through the switch with no
 * matching case and returns an empty list. Category and Name are fixed values that identify the
 * symbol to code working through AVSymbol.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class UnderlineSymbol : AVSymbol
	{
		public override SymbolCategories Category { get { return SymbolCategories.TextEditorIcons; } }
		public override Symbols Name { get { return Symbols.Underline; } }

		/// <summary>
		/// Each case opens one path with VMove, adds VLine and VCurve steps, and ends with VClose.
		/// The points given to VMove and VLine stay between 0 and 100 in both coordinates.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> Elements = new List<IVElement>();

			switch (Index)
			{
				// The first path is one continuous outline. Its last VCurve repeats the VMove
				// point (3.1, 6.2) in its first two values, so the outline ends where it started
				// before VClose.
				case 0:
					Elements.Add(new VMove(3.1, 6.2));
					Elements.Add(new VCurve(0.2, 5.9, 32, 2.8));
					Elements.Add(new VLine(0, 0.2));
					Elements.Add(new VCurve(2.6, 0.1, -17.5, 1.7));
					Elements.Add(new VCurve(9.9, 0.4, 3.5, 1.9));
					Elements.Add(new VCurve(20.7, 0.8, 29.6, -0.9));
					Elements.Add(new VCurve(31.6, 0.7, 1.2, -0.9));
					Elements.Add(new VCurve(41.1, 0.3, 29.5, 0));
					Elements.Add(new VCurve(46.7, 0.2, 15.1, -1.5));
					Elements.Add(new VLine(46.7, 1.1));
					Elements.Add(new VLine(46.8, 5.3));
					Elements.Add(new VLine(46.8, 5.9));
					Elements.Add(new VCurve(38.7, 6.4, -1.3, 3.7));
					Elements.Add(new VCurve(33.6, 8.1, 19, -21.8));
					Elements.Add(new VCurve(32.7, 16.7, -38.5, -8.7));
					Elements.Add(new VCurve(32.8, 18.8, -10, -0.6));
					Elements.Add(new VCurve(32.8, 20.4, 26.5, 0.5));
					Elements.Add(new VLine(32.9, 35.4));
					Elements.Add(new VLine(33.8, 53.6));
					Elements.Add(new VCurve(37.1, 66.7, 8.4, -11.8));
					Elements.Add(new VCurve(43.4, 72.7, -0.3, -13.8));
					Elements.Add(new VCurve(54.9, 75.8, 3, -12.5));
					Elements.Add(new VCurve(67.3, 74, 3.3, -7.8));
					Elements.Add(new VCurve(73.8, 70.6, 2.1, -8.7));
					Elements.Add(new VCurve(78, 66.5, 15.2, -8.8));
					Elements.Add(new VCurve(81.4, 59, 2.5, -7.2));
					Elements.Add(new VCurve(82.8, 44.1, -17.6, -6.2));
					Elements.Add(new VCurve(82.6, 35.8, 11.7, -1.7));
					Elements.Add(new VCurve(81.9, 27.8, -10.1, -0.7));
					Elements.Add(new VCurve(81, 17.4, -3.9, 0.8));
					Elements.Add(new VLine(80.7, 13.6));
					Elements.Add(new VCurve(79.2, 7.9, 22.3, -14));
					Elements.Add(new VCurve(74.2, 5.7, 3.7, -21.7));
					Elements.Add(new VLine(67.6, 5.8));
					Elements.Add(new VLine(66.7, 5.6));
					Elements.Add(new VLine(66.9, 0));
					Elements.Add(new VLine(72.3, 0));
					Elements.Add(new VLine(85.7, 0.7));
					Elements.Add(new VCurve(98.4, 0, -11.4, -3.5));
					Elements.Add(new VLine(99.6, 0.1));
					Elements.Add(new VCurve(100, 3.5, 24.9, 3));
					Elements.Add(new VCurve(99.7, 5.5, -27.8, 2.9));
					Elements.Add(new VCurve(94.3, 6.3, 4.5, 5.9));
					Elements.Add(new VCurve(89.1, 7.4, 41.2, -5.7));
					Elements.Add(new VCurve(88.2, 10.1, -5.9, -20.5));
					Elements.Add(new VCurve(88.2, 11.8, -24.2, -1.4));
					Elements.Add(new VCurve(88.3, 13.9, 14.6, 1.7));
					Elements.Add(new VCurve(89.8, 39.6, -45.1, 1.7));
					Elements.Add(new VCurve(88.8, 59.4, 13.9, 5.1));
					Elements.Add(new VCurve(86.1, 67.4, 9.7, 7.8));
					Elements.Add(new VCurve(78.8, 75.4, -5.7, 9.4));
					Elements.Add(new VCurve(67, 81.2, -4.4, 9));
					Elements.Add(new VCurve(50.4, 83.3, -6.3, 7.3));
					Elements.Add(new VCurve(31.9, 80.3, 7.3, 9.3));
					Elements.Add(new VCurve(20.2, 72.4, 7.6, 13));
					Elements.Add(new VCurve(14.8, 59.7, -5.7, 12.4));
					Elements.Add(new VCurve(13.8, 44.3, -15.9, 4.5));
					Elements.Add(new VLine(13.8, 22.6));
					Elements.Add(new VCurve(12.7, 8.7, 37.7, -7));
					Elements.Add(new VCurve(3.1, 6.2, -28, -18.7));
					Elements.Add(new VClose());
					break;
				// The second path is a bar from x 0 to 100 between y 91.7 and 100. It sits below
				// the first outline, which reaches about y 83.3 at most. Each corner takes two
				// VCurve steps, and the straight edges between them run along x 100, y 91.7, x 0
				// and y 100.
				case 1:
					Elements.Add(new VMove(100, 97.9));
					Elements.Add(new VLine(100, 93.7));
					Elements.Add(new VCurve(99.4, 92.3, 2.8, -20.7));
					Elements.Add(new VCurve(97.9, 91.7, -2.8, -20.7));
					Elements.Add(new VLine(2.1, 91.7));
					Elements.Add(new VCurve(0.6, 92.3, 2.8, -20.7));
					Elements.Add(new VCurve(0, 93.7, -2.8, -20.7));
					Elements.Add(new VLine(0, 97.9));
					Elements.Add(new VCurve(0.6, 99.4, 2.8, -20.7));
					Elements.Add(new VCurve(2.1, 100, -2.8, -20.7));
					Elements.Add(new VLine(97.9, 100));
					Elements.Add(new VCurve(99.4, 99.4, 2.8, -20.7));
					Elements.Add(new VCurve(100, 97.9, -2.8, -20.7));
					Elements.Add(new VClose());
					break;
			}

			return Elements;
		}

		/// <summary>
		/// Equals the number of cases in Vectors (0 and 1), and has to be kept in step with them
		/// when a path is added or removed.
		/// </summary>
		public override int Count { get { return 2; } }
	}
}
