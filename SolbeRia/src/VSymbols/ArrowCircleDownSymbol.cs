/*
 * Defines a down arrow set inside a circle as two outlines, all on a 0 to 100 coordinate grid.
 * Callers read Count and then ask Vectors for each index. Every call builds a new list of VMove,
 * VLine, VCurve and VClose elements.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class ArrowCircleDownSymbol : AVSymbol
	{
	    public override SymbolCategories Category { get { return SymbolCategories.DirectionalIcons; } }
        public override Symbols Name { get { return Symbols.ArrowCircleDown; } }
        /// <summary>
        /// Each case opens with a VMove and returns to that same point just before VClose. An index
        /// other than 0 or 1 matches no case and yields an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
            List<IVElement> v = new List<IVElement>();
			switch (Index)
			{
				// Arrow, symmetric about x = 50: the shaft spans x 41.7 to 58.3, and the tip at
				// (50.0, 83.7) is the largest y in this path.
				case 0:
					v.Add(new VMove(83.6, 50.1));
					v.Add(new VCurve(82.4, 47.1, 1.7, -20.7));
					v.Add(new VLine(76.5, 41.2));
					v.Add(new VCurve(73.6, 40.0, -1.7, -20.7));
					v.Add(new VCurve(70.6, 41.2, 1.7, -20.7));
					v.Add(new VLine(58.3, 53.5));
					v.Add(new VLine(58.3, 20.8));
					v.Add(new VCurve(57.1, 17.9, -1.0, -20.7));
					v.Add(new VCurve(54.2, 16.7, 1.0, -20.7));
					v.Add(new VLine(45.8, 16.7));
					v.Add(new VCurve(42.9, 17.9, -1.0, -20.7));
					v.Add(new VCurve(41.7, 20.8, 1.0, -20.7));
					v.Add(new VLine(41.7, 53.5));
					v.Add(new VLine(29.4, 41.2));
					v.Add(new VCurve(26.4, 40.0, -1.7, -20.7));
					v.Add(new VCurve(23.5, 41.2, 1.7, -20.7));
					v.Add(new VLine(17.6, 47.1));
					v.Add(new VCurve(16.4, 50.1, -1.7, -20.7));
					v.Add(new VCurve(17.6, 53.0, 1.7, -20.7));
					v.Add(new VLine(41.1,76.6));
					v.Add(new VLine(47.1, 82.5));
					v.Add(new VCurve(50.0, 83.7, -1.7, -20.7));
					v.Add(new VCurve(52.9, 82.5, 1.7, -20.7));
					v.Add(new VLine(58.9, 76.6));
					v.Add(new VLine(82.4, 53.0));
					v.Add(new VCurve(83.6, 50.1, -1.7, -20.7));
					v.Add(new VClose());
					break;
				// Circle of radius 50 about (50, 50), made of twelve 30-degree curves; for
				// example, 50 + 50·cos 30° ≈ 93.3.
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
