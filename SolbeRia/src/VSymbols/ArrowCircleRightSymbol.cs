/*
 * Draws a right arrow set inside a circle as two outlines on a 0 to 100 grid. Count reports two.
 * Vectors builds a new list of VMove, VLine, VCurve and VClose elements for index 0 or 1 and
 * returns an empty list for any other index.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class ArrowCircleRightSymbol : AVSymbol
	{
	    public override SymbolCategories Category { get { return SymbolCategories.DirectionalIcons; } }
        public override Symbols Name { get { return Symbols.ArrowCircleRight; } }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> v = new List<IVElement>();
			switch (Index)
			{
				// Arrow, symmetric about y = 50: the shaft runs between y 41.7 and 58.3 from x
				// 16.7 to 53.5, and the head's wings reach y 16.4 and 83.6. The tip at (83.7,
				// 50.0) is the largest x here, and the last curve returns to the VMove point
				// before VClose.
				case 0:
					v.Add(new VMove(83.7, 50.0));
					v.Add(new VCurve(82.5, 47.1, 1.7, -20.7));
					v.Add(new VLine(76.6, 41.1));
					v.Add(new VLine(53.0, 17.6));
					v.Add(new VCurve(50.1, 16.4, -1.7, -20.7));
					v.Add(new VCurve(47.1, 17.6, 1.7, -20.7));
					v.Add(new VLine(41.2, 23.5));
					v.Add(new VCurve(40.0, 26.4, -1.7, -20.7));
					v.Add(new VCurve(41.2, 29.4, 1.7, -20.7));
					v.Add(new VLine(53.5, 41.7));
					v.Add(new VLine(20.8, 41.7));
					v.Add(new VCurve(17.9, 42.9, -1.0, -20.7));
					v.Add(new VCurve(16.7, 45.8, 1.0, -20.7));
					v.Add(new VLine(16.7, 54.2));
					v.Add(new VCurve(17.9, 57.1, -1.0, -20.7));
					v.Add(new VCurve(20.8, 58.3, 1.0, -20.7));
					v.Add(new VLine(53.5, 58.3));
					v.Add(new VLine(41.2, 70.6));
					v.Add(new VCurve(40.0, 73.6, 1.0, -20.7));
					v.Add(new VCurve(41.2, 76.5, -1.0, -20.7));
					v.Add(new VLine(47.1, 82.4));
					v.Add(new VCurve(50.1, 83.6, -1.7, -20.7));
					v.Add(new VCurve(53.0, 82.4, 1.7, -20.7));
					v.Add(new VLine(76.6, 58.9));
					v.Add(new VLine(82.5, 52.9));
					v.Add(new VCurve(83.7, 50.0, -1.7, -20.7));
					v.Add(new VClose());
					break;
				// Circle of radius 50 about (50, 50) whose twelve curves end 30 degrees apart; for
				// example, (75.1, 6.7) sits near 50 + 50·sin 30°.
				case 1:
					v.Add(new VMove(100.0, 50));
					v.Add(new VCurve(93.3, 75.1, 0.6, 13.5));
					v.Add(new VCurve(75.1, 93.3, 0, 13.1));
					v.Add(new VCurve(50.0, 100.0, -0.6, 13.5));
					v.Add(new VCurve(24.9, 93.3, 0.6, 13.5));
					v.Add(new VCurve(6.7, 75.1, 0.0, 13.1));
					v.Add(new VCurve(0.0, 50.0, -0.6, 13.5));
					v.Add(new VCurve(6.7, 24.9, 0.6, 13.5));
					v.Add(new VCurve(24.9, 6.7, 0.0, 13.1));
					v.Add(new VCurve(50.0, 0.0, -0.6, 13.5));
					v.Add(new VCurve(75.1, 6.7, 0.6, 13.5));
					v.Add(new VCurve(93.3, 24.9, 0.0, 13.1));
					v.Add(new VCurve(100.0, 50.0, -0.6, 13.5));
					v.Add(new VClose());
					break;
			}
			return v;
		}
		public override int Count { get { return 2; } }
	}
}
