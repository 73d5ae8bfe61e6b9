/*
 * Supplies one text icon as three closed outlines on a 0 to 100 grid: a curved stroke, an inner
 * circle and an outer circle, all about (50, 50). Vectors builds a fresh list for one index from 0
 * to Count - 1 and returns an empty list for any other index, because the switch has no default
 * branch.
 */
using System;
using System.Collections.Generic;
using SolbeRia.Art.VSymbols;

namespace SolbeRia.Art.VSymbols
{
	public class CopyrightSymbol : AVSymbol
	{
		public override SymbolCategories Category
		{
			get { return SymbolCategories.TextIcons; }

		}
		public override Symbols Name
		{
			get { return Symbols.Copyright; }

		}

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			var l = new List<IVElement>();
			switch (Index)
			{
				// Curved stroke: it starts at the tip at (74.9, 61.6) and goes round the outer
				// edge through (19.8, 49.7) to the upper tip near x = 74. It then comes back along
				// the inner edge through (30.4, 49.3), so the stroke is about 10.6 thick at that
				// point.
				case 0:
					l.Add(new VMove(74.9, 61.6));
					l.Add(new VLine(74.9, 68.7));
					l.Add(new VCurve(72.5, 74.5, -1.9, 19.7));
					l.Add(new VCurve(66.4, 78.4, -3.7, 11.7));
					l.Add(new VCurve(58.7, 80.5, 0, 4.5));
					l.Add(new VCurve(51, 81.2, 1.9, 4.5));
					l.Add(new VCurve(28.7, 72.2, 1.4, 20.9));
					l.Add(new VCurve(19.8, 49.7, -1.7, 20.5));
					l.Add(new VCurve(28.6, 27.6, 1.6, 20.7));
					l.Add(new VCurve(50.7, 18.7, -1.6, 20.7));
					l.Add(new VCurve(55.6, 19, -5.1, 2.7));
					l.Add(new VCurve(61.7, 20.2, -6.1, 3.7));
					l.Add(new VCurve(67.7, 22.4, 3.8, 5.2));
					l.Add(new VCurve(72.2, 26.1, 0.1, 11.3));
					l.Add(new VCurve(74, 31.4, 0.4, 17.2));
					l.Add(new VLine(74, 38.5));
					l.Add(new VCurve(73, 39.5, 0, 50));
					l.Add(new VLine(65.3, 39.5));
					l.Add(new VCurve(64.3, 38.5, 0, 50));
					l.Add(new VLine(64.3, 33.9));
					l.Add(new VCurve(60, 29.5, -17.2, -31.8));
					l.Add(new VCurve(51, 27.9, -0.8, -9));
					l.Add(new VCurve(36.2, 33.9, 2.8, -21.1));
					l.Add(new VCurve(30.4, 49.3, -4, -20.1));
					l.Add(new VCurve(36.4, 65.6, 3.3, -19.6));
					l.Add(new VCurve(51.6, 72, -1.6, -21.8));
					l.Add(new VCurve(60.5, 70.4, -2.2, -8.3));
					l.Add(new VCurve(65.1, 66.1, 20.1, -31.8));
					l.Add(new VLine(65.1, 61.6));
					l.Add(new VCurve(65.4, 60.8, 2.8, 20.7));
					l.Add(new VCurve(66.1, 60.5, 1.7, 20.7));
					l.Add(new VLine(73.8, 60.5));
					l.Add(new VCurve(74.5, 60.8, -3.3, 19.1));
					l.Add(new VCurve(74.9, 61.6, -1.2, 22.3));
					l.Add(new VClose());
					break;
				// Circle of radius 41.7 about (50, 50), passing (50, 8.3), (8.3, 50), (50, 91.7)
				// and (91.7, 50). From (50, 8.3) it moves toward smaller x first, which is the
				// opposite turning direction to case 2.
				case 1:
					l.Add(new VMove(50, 8.3));
					l.Add(new VCurve(33.8, 11.7, 0.2, -10.3));
					l.Add(new VCurve(20.5, 20.5, 1.7, -9.6));
					l.Add(new VCurve(11.7, 33.8, -1.7, -9.6));
					l.Add(new VCurve(8.3, 50, -0.2, -10.3));
					l.Add(new VCurve(11.7, 66.2, 0.2, -10.3));
					l.Add(new VCurve(20.5, 79.5, 1.7, -9.6));
					l.Add(new VCurve(33.8, 88.3, -1.7, -9.6));
					l.Add(new VCurve(50, 91.7, -0.2, -10.3));
					l.Add(new VCurve(66.2, 88.3, 0.2, -10.3));
					l.Add(new VCurve(79.5, 79.5, 1.7, -9.6));
					l.Add(new VCurve(88.3, 66.2, -1.7, -9.6));
					l.Add(new VCurve(91.7, 50, -0.2, -10.3));
					l.Add(new VCurve(88.3, 33.8, 0.2, -10.3));
					l.Add(new VCurve(79.5, 20.5, 1.7, -9.6));
					l.Add(new VCurve(66.2, 11.7, -1.7, -9.6));
					l.Add(new VCurve(50, 8.3, -0.2, -10.3));
					l.Add(new VClose());
					break;
				// Circle of radius 50 about (50, 50), with a point every 30 degrees. The step
				// after (100, 50) is (93.3, 75.1), because 50 + 50 cos 30° ≈ 93.3 and 50 + 50 sin
				// 30° = 75.
				case 2:
					l.Add(new VMove(100, 50));
					l.Add(new VCurve(93.3, 75.1, 0.6, 13.5));
					l.Add(new VCurve(75.1, 93.3, 0, 13.1));
					l.Add(new VCurve(50, 100, -0.6, 13.5));
					l.Add(new VCurve(24.9, 93.3, 0.6, 13.5));
					l.Add(new VCurve(6.7, 75.1, 0, 13.1));
					l.Add(new VCurve(0, 50, -0.6, 13.5));
					l.Add(new VCurve(6.7, 24.9, 0.6, 13.5));
					l.Add(new VCurve(24.9, 6.7, 0, 13.1));
					l.Add(new VCurve(50, 0, -0.6, 13.5));
					l.Add(new VCurve(75.1, 6.7, 0.6, 13.5));
					l.Add(new VCurve(93.3, 24.9, 0, 13.1));
					l.Add(new VCurve(100, 50, -0.6, 13.5));
					l.Add(new VClose());
					break;
			}
			return l;
		}

		/// <summary>
		/// Matches cases 0 to 2 in Vectors.
		/// </summary>
		public override int Count
		{
			get { return 3; }
		}
	}
}
