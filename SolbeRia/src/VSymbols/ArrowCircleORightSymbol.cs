/*
 * Lays out a right arrow inside a ring as three outlines around (50, 50): the arrow, an inner
 * circle and an outer circle. Count reports three. Vectors builds a new element list on each call
 * and returns an empty list for any index beyond 0, 1 and 2.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class ArrowCircleORightSymbol : AVSymbol
	{
	    public override SymbolCategories Category { get { return SymbolCategories.DirectionalIcons; } }
        public override Symbols Name { get { return Symbols.ArrowCircleORight; } }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
            List<IVElement> v = new List<IVElement>();
			switch (Index)
			{
				// Arrow, symmetric about y = 50, with its points mirroring the left variant's
				// arrow across x = 50. The shaft spans x 25.0 to 50.0 between y 41.7 and 58.3, the
				// head spans y 27.1 to 72.9, and the tip is at (75.0, 50.0).
				case 0:
					v.Add(new VMove(75.0, 50.0));
					v.Add(new VCurve(74.4, 51.5, 2.8, 20.7));
					v.Add(new VLine(53.6, 72.3));
					v.Add(new VCurve(52.1, 72.9, -2.8, 20.7));
					v.Add(new VCurve(50.6, 72.3, -1.0, 20.7));
					v.Add(new VCurve(50.0, 70.8, 1.0, 20.7));
					v.Add(new VLine(50.0, 58.3));
					v.Add(new VLine(27.1, 58.3));
					v.Add(new VCurve(25.6, 57.7, -1.0, 20.7));
					v.Add(new VCurve(25.0, 56.2, 1.0, 20.7));
					v.Add(new VLine(25.0, 43.7));
					v.Add(new VCurve(25.6, 42.3, -1.0, 20.7));
					v.Add(new VCurve(27.1, 41.7, 1.0, 20.7));
					v.Add(new VLine(50.0, 41.7));
					v.Add(new VLine(50.0, 29.2));
					v.Add(new VCurve(50.6, 27.7, 2.8, 20.7));
					v.Add(new VCurve(52.1, 27.1, -2.8, 20.7));
					v.Add(new VCurve(53.6, 27.7, -7.4, 17.8));
					v.Add(new VLine(74.4, 48.5));
					v.Add(new VCurve(75.0, 50.0, -2.8, 20.7));
					v.Add(new VClose());
					break;
				// Inner circle of radius 35.4, where each point is 50 ± 35.4 times the cosine or
				// sine of a multiple of 30°; for example, 50 − 35.4·cos 30° ≈ 19.3.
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
				// Outer circle of radius 50, listed after the inner one; the same element sequence
				// appears in each of these arrow symbols.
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
