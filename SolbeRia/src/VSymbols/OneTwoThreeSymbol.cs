/*
 * Supplies the OneTwoThree symbol as three closed outlines that Vectors builds on request by
 * index, with Count giving the number of valid indexes. The outlines sit side by side without
 * overlapping: index 0 covers x 0 to 25.1, index 1 covers x 34.7 to 64.2 and index 2 covers x 70.3
 * to 100, all within y 30.4 to 69.6. Each one runs VMove, then VLine and VCurve steps, then
 * VClose.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class OneTwoThreeSymbol : AVSymbol
	{
		public override Symbols Name // MANDATORY
		{
			get{ return Symbols.OneTwoThree; }
		}
		public override VSymbolTypes Type // MANDATORY
		{
			get{ return VSymbolTypes.Custom; }
		}

		public override SymbolCategories Category // MANDATORY
		{
			get{ return SymbolCategories.TextIcons; }
		}

		/// <summary>
		/// Returns a newly built list each time. An Index outside 0 to 2 matches no case and yields
		/// an empty list.
		/// </summary>
		public override List<IVElement> Vectors(Int32 Index, IVIconElementOptions Options)
		{
			List<IVElement> L = new List<IVElement>();

			switch(Index)
			{
				// A base bar from x 0 to 25.1 at y 62.2 to 68.8 carries a column between x 7.9 and
				// 17.3 that rises to y 31.1. A short flag on the left side, between y 36.2 and
				// 42.4 at x 0, curves up to meet the top of the column at (9,31.1).
				case 0:
				L.Add(new VMove(25.1,68.8));
				L.Add(new VLine(0,68.8));
				L.Add(new VLine(0,62.2));
				L.Add(new VLine(7.9,62.2));
				L.Add(new VLine(7.9,42.4));
				L.Add(new VLine(0,42.4));
				L.Add(new VLine(0,36.2));
				L.Add(new VCurve(3.5,36,0,0));
				L.Add(new VCurve(6.3,35.3,0,-8.5));
				L.Add(new VCurve(8.2,33.6,0,-11.9));
				L.Add(new VCurve(9,31.1,0,-12.8));
				L.Add(new VLine(17.3,31.1));
				L.Add(new VLine(17.3,62.2));
				L.Add(new VLine(25.1,62.2));
				L.Add(new VLine(25.1,68.8));
				L.Add(new VClose());
				break;

				// Starts and ends on the straight edge at y 68.8 from x 34.7 to 64.2. The path
				// rises along x 34.7, curves through (52.6,43.1) to the short lines at x 35.7,
				// then returns along an outer curve via (62.5,41.8) to the straight edge at y
				// 61.6.
				case 1:
				L.Add(new VMove(64.2,68.8));
				L.Add(new VLine(34.7,68.8));
				L.Add(new VLine(34.7,62.6));
				L.Add(new VCurve(41.5,57.4,0,0));
				L.Add(new VCurve(46.9,52.6,0,-2));
				L.Add(new VCurve(51.3,47.5,0,-4.1));
				L.Add(new VCurve(52.6,43.1,0,-13.5));
				L.Add(new VCurve(50.9,39.2,0,-19.3));
				L.Add(new VCurve(46.1,37.8,0,-17.3));
				L.Add(new VCurve(41.3,38.7,0,-12));
				L.Add(new VCurve(36.5,41.2,0,-6.1));
				L.Add(new VLine(35.7,41.2));
				L.Add(new VLine(35.7,32.8));
				L.Add(new VCurve(41,31.3,0,0));
				L.Add(new VCurve(48,30.5,0,5.5));
				L.Add(new VCurve(58.8,33.5,0,8.4));
				L.Add(new VCurve(62.5,41.8,0,23.9));
				L.Add(new VCurve(60.7,48.6,0,19.9));
				L.Add(new VCurve(55.3,55.2,0,7.6));
				L.Add(new VCurve(50.6,59.1,0,3.9));
				L.Add(new VCurve(47.3,61.6,0,1.1));
				L.Add(new VLine(64.2,61.6));
				L.Add(new VLine(64.2,68.8));
				L.Add(new VClose());
				break;

				// The longest outline starts and ends at (97.3,51.2). It curves through the larger
				// y values out to (70.3,67.2) and steps by lines between x 70.3 and 71.3. An inner
				// curve then runs back to short horizontal lines at y 52.5 and 45.8 between x 79.1
				// and 81.3. Finally it traces the smaller y values out to (71.4,32.8) and returns
				// via (99,39.8).
				case 2:
				L.Add(new VMove(97.3,51.2));
				L.Add(new VCurve(99.3,53.6,0,0));
				L.Add(new VCurve(100,57.4,0,11.7));
				L.Add(new VCurve(98.9,62.4,0,9.7));
				L.Add(new VCurve(95.7,66.3,0,12.4));
				L.Add(new VCurve(90.7,68.7,0,9.3));
				L.Add(new VCurve(83.8,69.6,0,7.3));
				L.Add(new VCurve(75.8,68.8,0,4.6));
				L.Add(new VCurve(70.3,67.2,0,4.8));
				L.Add(new VLine(70.3,58.9));
				L.Add(new VLine(71.3,58.9));
				L.Add(new VCurve(76.5,61.2,0,0));
				L.Add(new VCurve(82,62.2,0,-7.7));
				L.Add(new VCurve(85.2,62,0,-5.6));
				L.Add(new VCurve(88.1,60.9,0,-12.1));
				L.Add(new VCurve(89.6,59.4,0,-13.2));
				L.Add(new VCurve(90.2,56.8,0,-13.5));
				L.Add(new VCurve(89.4,54.3,0,-18.4));
				L.Add(new VCurve(87.4,53,0,-14));
				L.Add(new VCurve(84.4,52.5,0,-6.6));
				L.Add(new VCurve(81.2,52.5,0,0.1));
				L.Add(new VLine(79.1,52.5));
				L.Add(new VLine(79.1,45.8));
				L.Add(new VLine(81.3,45.8));
				L.Add(new VCurve(84.8,45.6,0,0));
				L.Add(new VCurve(87.3,45.1,0,-8));
				L.Add(new VCurve(89,43.8,0,-13.3));
				L.Add(new VCurve(89.5,41.5,0,-14.9));
				L.Add(new VCurve(89,39.6,0,-24.6));
				L.Add(new VCurve(87.5,38.5,0,-10.5));
				L.Add(new VCurve(85.2,37.9,0,-7));
				L.Add(new VCurve(82.9,37.8,0,-2.7));
				L.Add(new VCurve(77.7,38.6,0,-2.9));
				L.Add(new VCurve(72.4,40.9,0,-5.9));
				L.Add(new VLine(71.4,40.9));
				L.Add(new VLine(71.4,32.8));
				L.Add(new VCurve(77.1,31.2,0,0));
				L.Add(new VCurve(84.3,30.4,0,5.1));
				L.Add(new VCurve(90.5,31.1,0,5.9));
				L.Add(new VCurve(94.9,32.7,0,7.2));
				L.Add(new VCurve(98,35.7,0,11));
				L.Add(new VCurve(99,39.8,0,13.2));
				L.Add(new VCurve(97.1,45.4,0,13.1));
				L.Add(new VCurve(91.9,48.6,0,18.3));
				L.Add(new VLine(91.9,48.9));
				L.Add(new VCurve(94.7,49.6,0,0));
				L.Add(new VCurve(97.3,51.2,0,8.9));
				L.Add(new VClose());
				break;
			}

			return L;
		}

		/// <summary>
		/// Must match the three cases in Vectors, indexes 0 to 2, or callers get empty lists or
		/// miss an outline.
		/// </summary>
		public override int Count // MANDATORY
		{
			get{ return 3; }
		}
	}
}
