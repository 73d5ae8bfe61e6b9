/*
 * Describes a down arrow inside a ring as three outlines: the arrow, an inner circle of radius
 * 35.4 and an outer circle of radius 50, all centred on (50, 50). Count reports three. Vectors
 * builds a new element list for index 0, 1 or 2 and returns an empty list otherwise.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class ArrowCircleODownSymbol : AVSymbol
	{
	    public override SymbolCategories Category { get { return SymbolCategories.DirectionalIcons; } }
        public override Symbols Name { get { return Symbols.ArrowCircleODown; } }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
            List<IVElement> v = new List<IVElement>();
			switch (Index)
			{
				// Arrow, symmetric about x = 50: the shaft spans x 41.7 to 58.3 from y 25.0 to
				// 50.0, the wings sit near y 50, and the tip at (50.0, 75.0) stays inside the
				// inner circle, whose lowest point is y 85.4.
				case 0:
					v.Add(new VMove(72.9, 52.1));
					v.Add(new VCurve(72.3, 53.6, -7.4, 17.8));
					v.Add(new VLine(51.5, 74.4));
					v.Add(new VCurve(50.0, 75.0, 4.8, 17.7));
					v.Add(new VCurve(48.5, 74.4, -4.8, 17.7));
					v.Add(new VLine(27.7, 53.6));
					v.Add(new VCurve(27.2, 51.3, 2.2, 32.4));
					v.Add(new VCurve(29.2, 50, -0.8, 33.8));
					v.Add(new VLine(41.7, 50.0));
					v.Add(new VLine(41.7, 27.1));
					v.Add(new VCurve(42.3, 25.6, 2.8, 20.7));
					v.Add(new VCurve(43.8, 25.0, -2.8, 20.7));
					v.Add(new VLine(56.2, 25.0));
					v.Add(new VCurve(57.7, 25.6, 2.8, 20.7));
					v.Add(new VCurve(58.3, 27.1, -2.8, 20.7));
					v.Add(new VLine(58.3, 50.0));
					v.Add(new VLine(70.8, 50.0));
					v.Add(new VCurve(72.3, 50.6, 2.8, 20.7));
					v.Add(new VCurve(72.9, 52.1, -2.8, 20.7));
					v.Add(new VClose());
					break;
				// Inner circle with radius 85.4 − 50 = 35.4. It runs top, left, bottom, right, the
				// reverse of the outer circle's order in case 2. Its last two VCurve arguments
				// repeat the outer circle's pairs with the second value negated.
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
		/// Must equal the number of cases in Vectors.
		/// </summary>
		public override int Count { get { return 3; } }
	}
}
