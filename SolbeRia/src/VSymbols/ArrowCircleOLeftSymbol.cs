/*
 * Gives a left arrow inside a ring as three outlines centred on (50, 50): the arrow, an inner
 * circle of radius 35.4 and an outer circle of radius 50. Callers read Count, then ask Vectors for
 * each index. Each call returns a new list, which is empty for an index outside 0 to 2.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class ArrowCircleOLeftSymbol : AVSymbol
	{
	    public override SymbolCategories Category { get { return SymbolCategories.DirectionalIcons; } }
        public override Symbols Name { get { return Symbols.ArrowCircleOLeft; } }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
            List<IVElement> v = new List<IVElement>();
			switch (Index)
			{
				// Arrow, symmetric about y = 50: the shaft runs between y 41.7 and 58.3 from x
				// 75.0 back to 50.0, and the head spans y 27.1 to 72.9. The tip at (25.0, 50.0)
				// lies 10.4 inside the inner circle's left edge at 14.6.
				case 0:
					v.Add(new VMove(75.0, 43.7));
					v.Add(new VLine(75.0, 56.2));
					v.Add(new VCurve(74.4, 57.7, -1.0, 20.7));
					v.Add(new VCurve(72.9, 58.3, 1.0, 20.7));
					v.Add(new VLine(50.0, 58.3));
					v.Add(new VLine(50.0, 70.8));
					v.Add(new VCurve(49.4, 72.3, 2.8, 20.7));
					v.Add(new VCurve(47.9, 72.9, -2.8, 20.7));
					v.Add(new VCurve(46.4, 72.3, -7.4, 17.8));
					v.Add(new VLine(25.6, 51.5));
					v.Add(new VCurve(25.0, 50.0, -2.8, 20.7));
					v.Add(new VCurve(25.6, 48.5, 2.8, 20.7));
					v.Add(new VLine(46.4, 27.7));
					v.Add(new VCurve(47.9, 27.1, -2.8, 20.7));
					v.Add(new VCurve(49.4, 27.7, -1.0, 20.7));
					v.Add(new VCurve(50.0, 29.2, 1.0, 20.7));
					v.Add(new VLine(50.0, 41.7));
					v.Add(new VLine(72.9, 41.7));
					v.Add(new VCurve(74.4, 42.3, -1.0, 20.7));
					v.Add(new VCurve(75.0, 43.7, 1.0, 20.7));
					v.Add(new VClose());
					break;
				// Inner circle, starting at (85.4, 50.0) and passing the top first. This is
				// opposite to the outer circle, which starts at (100, 50) and passes the bottom
				// first.
				case 1:
					v.Add(new VMove(85.4, 50.0));
					v.Add(new VCurve(80.7, 32.2, 0.6, -13.5));
					v.Add(new VCurve(67.8, 19.3, 0, -13.1));
					v.Add(new VCurve(50.0, 14.6, -0.6, -13.5));
					v.Add(new VCurve(32.2, 19.3, 0.6, -13.5));
					v.Add(new VCurve(19.3, 32.2, 0, -13.1));
					v.Add(new VCurve(14.6, 50.0, -0.6, -13.5));
					v.Add(new VCurve(19.3, 67.8, 0.6, -13.5));
					v.Add(new VCurve(32.2, 80.7, 0, -13.1));
					v.Add(new VCurve(50.0, 85.4, -0.6, -13.5));
					v.Add(new VCurve(67.8, 80.7, 0.6, -13.5));
					v.Add(new VCurve(80.7, 67.8, 0, -13.1));
					v.Add(new VCurve(85.4, 50.0, -0.6, -13.5));
					v.Add(new VClose());
					break;
				// Outer circle: twelve points 30 degrees apart at radius 50, ending back on its
				// start point (100, 50).
				case 2:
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
		public override int Count { get { return 3; } }
	}
}
