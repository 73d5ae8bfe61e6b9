/*
 * Supplies the vector outlines of the Unlink symbol as eight closed paths, chosen by index 0 to 7.
 * Vectors returns a new list per call, and an empty one for an index outside 0 to 7. The paths
 * come in mirrored pairs. Swapping x and y in the points turns case 0 into case 7, case 1 into
 * case 5 and case 2 into case 6. Case 4 is case 3 turned half a turn about the point (50, 50).
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class UnlinkSymbol : AVSymbol
	{
		public override SymbolCategories Category { get { return SymbolCategories.TextEditorIcons; } }
		public override Symbols Name { get { return Symbols.Unlink; } }

		/// <summary>
		/// Every case has the same form: a VMove to a start point, then VLine and VCurve steps,
		/// then VClose. The final step of each case returns to its VMove point.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> Elements = new List<IVElement>();

			switch (Index)
			{
				// A short diagonal stroke in the lower left. Its long edges run from (26.4, 76.4)
				// to (11, 91.8) and from (8.2, 89) to (23.6, 73.6). Both are at 45 degrees, since
				// x and y change by 15.4 each.
				case 0:
					Elements.Add(new VMove(26.4, 76.4));
					Elements.Add(new VLine(11, 91.8));
					Elements.Add(new VCurve(9.6, 92.3, 1, 19.2));
					Elements.Add(new VCurve(8.2, 91.8, -4.8, 17.7));
					Elements.Add(new VCurve(7.7, 90.4, 1, 19.2));
					Elements.Add(new VCurve(8.2, 89, -1, 19.2));
					Elements.Add(new VLine(23.6, 73.6));
					Elements.Add(new VCurve(25, 73.1, 1, 19.2));
					Elements.Add(new VCurve(26.4, 73.6, -1, 19.2));
					Elements.Add(new VCurve(26.9, 75, 1, 19.2));
					Elements.Add(new VCurve(26.4, 76.4, -1, 19.2));
					Elements.Add(new VClose());
					break;
				// Vertical bar at x 32.7 to 36.5, reaching down to y 100; its mirror across the
				// diagonal is case 5.
				case 1:
					Elements.Add(new VMove(36.5, 78.8));
					Elements.Add(new VLine(36.5, 98.1));
					Elements.Add(new VCurve(36, 99.5, 2.8, 20.7));
					Elements.Add(new VCurve(34.6, 100, -2.8, 20.7));
					Elements.Add(new VCurve(33.2, 99.5, 2.8, 20.7));
					Elements.Add(new VCurve(32.7, 98.1, -2.8, 20.7));
					Elements.Add(new VLine(32.7, 78.8));
					Elements.Add(new VCurve(33.2, 77.5, 2.8, 20.7));
					Elements.Add(new VCurve(34.6, 76.9, -2.8, 20.7));
					Elements.Add(new VCurve(36, 77.5, 2.8, 20.7));
					Elements.Add(new VCurve(36.5, 78.8, -2.8, 20.7));
					Elements.Add(new VClose());
					break;
				// Horizontal bar at y 63.5 to 67.3, from x 0 to about 23.1, paired with case 6.
				case 2:
					Elements.Add(new VMove(23.1, 65.4));
					Elements.Add(new VCurve(22.5, 66.8, 2.8, 20.7));
					Elements.Add(new VCurve(21.2, 67.3, -2.8, 20.7));
					Elements.Add(new VLine(1.9, 67.3));
					Elements.Add(new VCurve(0.5, 66.8, 2.8, 20.7));
					Elements.Add(new VCurve(0, 65.4, -2.8, 20.7));
					Elements.Add(new VCurve(0.5, 64, 2.8, 20.7));
					Elements.Add(new VCurve(1.9, 63.5, -2.8, 20.7));
					Elements.Add(new VLine(21.2, 63.5));
					Elements.Add(new VCurve(22.5, 64, 2.8, 20.7));
					Elements.Add(new VCurve(23.1, 65.4, -2.8, 20.7));
					Elements.Add(new VClose());
					break;
				// The larger lower-right shape runs from (99, 73.1) round to (38, 70.4). Its inner
				// edge runs back from (52.4, 69.4) through (85.8, 77.1) to (69.4, 52.5).
				// Subtracting each coordinate from 100 gives case 4; for example, (85.1, 94.1)
				// becomes (14.9, 5.9).
				case 3:
					Elements.Add(new VMove(99, 73.1));
					Elements.Add(new VCurve(93.9, 85.3, 0.3, 21.1));
					Elements.Add(new VLine(85.1, 94.1));
					Elements.Add(new VCurve(72.9, 99, -0.6, 20.7));
					Elements.Add(new VCurve(60.6, 93.9, 0.5, 21.1));
					Elements.Add(new VLine(40.6, 73.8));
					Elements.Add(new VCurve(38, 70.4, -8, 6));
					Elements.Add(new VLine(52.4, 69.4));
					Elements.Add(new VLine(68.8, 85.8));
					Elements.Add(new VCurve(72.9, 87.5, -2.1, -20.3));
					Elements.Add(new VCurve(77, 85.9, 2.1, -21));
					Elements.Add(new VLine(85.8, 77.1));
					Elements.Add(new VCurve(87.5, 73.1, 0.4, -20.7));
					Elements.Add(new VCurve(85.8, 69, 0.3, -20.7));
					Elements.Add(new VLine(69.4, 52.5));
					Elements.Add(new VLine(70.4, 38.1));
					Elements.Add(new VCurve(73.8, 40.6, 8, 6));
					Elements.Add(new VLine(94, 60.8));
					Elements.Add(new VCurve(99, 73.1, 0.5, 20.4));
					Elements.Add(new VClose());
					break;
				// Upper-left counterpart of case 3; changing one of the two without the other
				// loses the half-turn symmetry.
				case 4:
					Elements.Add(new VMove(62, 29.6));
					Elements.Add(new VLine(47.6, 30.6));
					Elements.Add(new VLine(31.2, 14.2));
					Elements.Add(new VCurve(27.1, 12.5, -0.3, -20.7));
					Elements.Add(new VCurve(23, 14.1, -0.5, -19.7));
					Elements.Add(new VLine(14.2, 22.9));
					Elements.Add(new VCurve(12.5, 26.9, 0.4, -20.7));
					Elements.Add(new VCurve(14.2, 31, 0.3, -20.7));
					Elements.Add(new VLine(30.6, 47.5));
					Elements.Add(new VLine(29.6, 61.9));
					Elements.Add(new VCurve(26.2, 59.4, 8, 6));
					Elements.Add(new VLine(6, 39.2));
					Elements.Add(new VCurve(1, 26.9, 0.5, 20.4));
					Elements.Add(new VCurve(6.1, 14.7, 0.3, 21.1));
					Elements.Add(new VLine(14.9, 5.9));
					Elements.Add(new VCurve(27.1, 1, -0.6, 20.7));
					Elements.Add(new VCurve(39.4, 6.1, 0.5, 21.1));
					Elements.Add(new VLine(59.4, 26.2));
					Elements.Add(new VCurve(62, 29.6, -8, 6));
					Elements.Add(new VClose());
					break;
				// Horizontal bar on the right edge, y 32.7 to 36.5, from x about 76.9 to 100.
				case 5:
					Elements.Add(new VMove(100, 34.6));
					Elements.Add(new VCurve(99.5, 36, 2.8, 20.7));
					Elements.Add(new VCurve(98.1, 36.5, -2.8, 20.7));
					Elements.Add(new VLine(78.8, 36.5));
					Elements.Add(new VCurve(77.5, 36, 2.8, 20.7));
					Elements.Add(new VCurve(76.9, 34.6, -2.8, 20.7));
					Elements.Add(new VCurve(77.5, 33.2, 2.8, 20.7));
					Elements.Add(new VCurve(78.8, 32.7, -2.8, 20.7));
					Elements.Add(new VLine(98.1, 32.7));
					Elements.Add(new VCurve(99.5, 33.2, 2.8, 20.7));
					Elements.Add(new VCurve(100, 34.6, -2.8, 20.7));
					Elements.Add(new VClose());
					break;
				case 6:
					Elements.Add(new VMove(67.3, 1.9));
					Elements.Add(new VLine(67.3, 21.2));
					Elements.Add(new VCurve(66.8, 22.5, 2.8, 20.7));
					Elements.Add(new VCurve(65.4, 23.1, -2.8, 20.7));
					Elements.Add(new VCurve(64, 22.5, 2.8, 20.7));
					Elements.Add(new VCurve(63.5, 21.2, -2.8, 20.7));
					Elements.Add(new VLine(63.5, 1.9));
					Elements.Add(new VCurve(64, 0.5, 2.8, 20.7));
					Elements.Add(new VCurve(65.4, 0, -2.8, 20.7));
					Elements.Add(new VCurve(66.8, 0.5, 2.8, 20.7));
					Elements.Add(new VCurve(67.3, 1.9, -2.8, 20.7));
					Elements.Add(new VClose());
					break;
				case 7:
					Elements.Add(new VMove(91.8, 11));
					Elements.Add(new VLine(76.4, 26.4));
					Elements.Add(new VCurve(75, 26.9, 4.8, 17.7));
					Elements.Add(new VCurve(73.6, 26.4, -4.8, 17.7));
					Elements.Add(new VCurve(73.1, 25, 1, 19.2));
					Elements.Add(new VCurve(73.6, 23.6, -1, 19.2));
					Elements.Add(new VLine(89, 8.2));
					Elements.Add(new VCurve(90.4, 7.7, 1, 19.2));
					Elements.Add(new VCurve(91.8, 8.2, -1, 19.2));
					Elements.Add(new VCurve(92.3, 9.6, 1, 19.2));
					Elements.Add(new VCurve(91.8, 11, -1, 19.2));
					Elements.Add(new VClose());
					break;
			}

			return Elements;
		}

		/// <summary>
		/// Equals the eight cases, 0 through 7, in Vectors.
		/// </summary>
		public override int Count { get { return 8; } }
	}
}
