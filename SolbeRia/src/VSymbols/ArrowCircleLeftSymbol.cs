/*
 * Builds a left arrow inside a circle as two outlines, on the same 0 to 100 grid as the other
 * arrow symbols here. Count reports two. Vectors returns a newly built element list for index 0 or
 * 1 and an empty list for any other index.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class ArrowCircleLeftSymbol : AVSymbol
	{
	    public override SymbolCategories Category { get { return SymbolCategories.DirectionalIcons; } }
        public override Symbols Name { get { return Symbols.ArrowCircleLeft; } }
        /// <summary>
        /// The two outlines do not depend on each other, so callers may request them in any order.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
            List<IVElement> v = new List<IVElement>();
			switch (Index)
			{
				// Arrow, symmetric about y = 50: the shaft runs between y 41.7 and 58.3 from x
				// 83.3 to 46.5, the head's wings reach y 16.4 and 83.6, and the tip at (16.3,
				// 50.0) is the smallest x here.
				case 0:
					v.Add(new VMove(83.3, 54.2));
					v.Add(new VLine(83.3, 45.8));
					v.Add(new VCurve(82.1, 42.9, -1.0, -20.7));
					v.Add(new VCurve(79.2, 41.7, 1.0, -20.7));
					v.Add(new VLine(46.5, 41.7));
					v.Add(new VLine(58.8, 29.4));
					v.Add(new VCurve(60.0, 26.4, 1.0, -20.7));
					v.Add(new VCurve(58.8, 23.5, -1.0, -20.7));
					v.Add(new VLine(52.9, 17.6));
					v.Add(new VCurve(49.9, 16.4, -1.7, -20.7));
					v.Add(new VCurve(47.0, 17.6, 1.7, -20.7));
					v.Add(new VLine(23.4, 41.1));
					v.Add(new VLine(17.5, 47.1));
					v.Add(new VCurve(16.3, 50.0, -1.7, -20.7));
					v.Add(new VCurve(17.5, 52.9, 1.7, -20.7));
					v.Add(new VLine(23.4, 58.9));
					v.Add(new VLine(47.0, 82.4));
					v.Add(new VCurve(49.9, 83.6, -1.7, -20.7));
					v.Add(new VCurve(52.9, 82.4, 1.7, -20.7));
					v.Add(new VLine(58.8, 76.5));
					v.Add(new VCurve(60.0, 73.6, -1.7, -20.7));
					v.Add(new VCurve(58.8, 70.6, 1.7, -20.7));
					v.Add(new VLine(46.5, 58.3));
					v.Add(new VLine(79.2, 58.3));
					v.Add(new VCurve(82.1, 57.1, -1.0, -20.7));
					v.Add(new VCurve(83.3, 54.2, 1.0, -20.7));
					v.Add(new VClose());
					break;
				// Same twelve-point circle as the other arrow symbols: points every 30 degrees at
				// radius 50, such as (50.0, 100.0) and (0.0, 50.0).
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
