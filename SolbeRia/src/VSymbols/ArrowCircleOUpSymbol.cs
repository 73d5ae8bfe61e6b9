/*
 * Represents an up arrow inside a ring as three outlines: the arrow, an inner circle of radius
 * 35.4 and an outer circle of radius 50, both circles centred on (50, 50). Vectors returns a newly
 * built list on each call. That list is empty for an index outside 0 to Count − 1.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class ArrowCircleOUpSymbol : AVSymbol
	{
	    public override SymbolCategories Category { get { return SymbolCategories.DirectionalIcons; } }
        public override Symbols Name { get { return Symbols.ArrowCircleOUp; } }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
            List<IVElement> v = new List<IVElement>();
			switch (Index)
			{
				// Arrow, symmetric about x = 50: the head spans x 27.1 to 72.8 near y 50, and the
				// shaft spans x 41.7 to 58.3 down to y 75.0. The tip at (50.0, 25.0) is the
				// smallest y here.
				case 0:
					v.Add(new VMove(72.8, 48.7));
					v.Add(new VCurve(70.8, 50.0, -0.8, 33.8));
					v.Add(new VLine(58.3, 50.0));
					v.Add(new VLine(58.3, 72.9));
					v.Add(new VCurve(57.7, 74.4, 2.8, 20.7));
					v.Add(new VCurve(56.2, 75.0, -2.8, 20.7));
					v.Add(new VLine(43.8, 75.0));
					v.Add(new VCurve(42.3, 74.4, 2.8, 20.7));
					v.Add(new VCurve(41.7, 72.9, -2.8, 20.7));
					v.Add(new VLine(41.7, 50.0));
					v.Add(new VLine(29.2, 50.0));
					v.Add(new VCurve(27.7, 49.4, 2.8, 20.7));
					v.Add(new VCurve(27.1, 47.9, -2.8, 20.7));
					v.Add(new VCurve(27.7, 46.4, -7.4, 17.8));
					v.Add(new VLine(48.5, 25.6));
					v.Add(new VCurve(50.0, 25.0, 4.8, 17.7));
					v.Add(new VCurve(51.5, 25.6, -4.8, 17.7));
					v.Add(new VLine(72.3, 46.4));
					v.Add(new VCurve(72.8, 48.7, 2.2, 32.4));
					v.Add(new VClose());
					break;
				// Inner circle, identical to the down variant's: it starts at the top (50.0, 14.6)
				// and passes the left side before the bottom, reversing the outer circle's order.
				case 1:
					v.Add(new VMove(50.0, 14.6));
					v.Add(new VCurve(32.2, 19.3, 0.6, -13.5));
					v.Add(new VCurve(19.3, 32.2, 0, -13.1));
					v.Add(new VCurve(14.6, 50.0, -0.6, -13.5));
					v.Add(new VCurve(19.3, 67.8, 0.6, -13.5));
					v.Add(new VCurve(32.2, 80.7, 0, -13.1));
					v.Add(new VCurve(50.0, 85.4, -0.6, -13.5));
					v.Add(new VCurve(67.8, 80.7, 0.6, -13.5));
					v.Add(new VCurve(80.7, 67.8, 0, -13.1));
					v.Add(new VCurve(85.4, 50.0, -0.6, -13.5));
					v.Add(new VCurve(80.7, 32.2, 0.6, -13.5));
					v.Add(new VCurve(67.8, 19.3, 0, -13.1));
					v.Add(new VCurve(50.0, 14.6, -0.6, -13.5));
					v.Add(new VClose());
					break;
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
		/// <summary>
		/// Three, matching cases 0 to 2 in Vectors.
		/// </summary>
		public override int Count { get { return 3; } }
	}
}
