/*
 * Supplies the two closed paths of the external-link icon, one per Index, with Count reporting 2.
 * Index 0 gives an open frame, and Index 1 gives an arrow that points out through the frame's gap
 * toward the corner near (100, 7.1). Vectors fills a new list in the matching case and returns it,
 * or returns an empty list for any other Index. Both paths end where they start before VClose.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class ExternalLinkSymbol : AVSymbol
	{
		public override SymbolCategories Category							{ get { return SymbolCategories.DirectionalIcons; }}
		public override Symbols Name										{ get { return Symbols.ExternalLink; }}
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			var list = new List<IVElement>();
			
			switch(Index)
			{
				case 0:
					// The frame is a single path that traces the outer edge first and then the
					// inner one. It runs from (78.6, 58.9) round the outer edge (0 to 78.6 and
					// 14.3 to 92.9) to (55.4, 14.3). It turns back at first coordinate 57.1 to
					// trace the inner edge, 7.1 in from the outer, and returns up the right side.
					list.Add(new VMove(78.6, 58.9));
					list.Add(new VLine(78.6, 76.8));
					list.Add(new VCurve(73.9, 88.1, -0.1, 20.7));
					list.Add(new VCurve(62.5, 92.9, 0.1, 20.7));
					list.Add(new VLine(16.1, 92.9));
					list.Add(new VCurve(4.7, 88.1, -0.1, 20.7));
					list.Add(new VCurve(0.0, 76.8, 0.1, 20.7));
					list.Add(new VLine(0.0, 30.4));
					list.Add(new VCurve(4.7, 19.0, -0.1, 20.7));
					list.Add(new VCurve(16.1, 14.3, 0.1, 20.7));
					list.Add(new VLine(55.4, 14.3));
					list.Add(new VCurve(56.6, 14.8, 2.8, 20.7));
					list.Add(new VCurve(57.1, 16.1, -2.8, 20.7));
					list.Add(new VLine(57.1, 19.6));
					list.Add(new VCurve(56.6, 20.9, 2.8, 20.7));
					list.Add(new VCurve(55.4, 21.4, -2.8, 20.7));
					list.Add(new VLine(16.1, 21.4));
					// Inner edge begins here, 7.1 in from the outer one on each side. For example,
					// the outer corner at (0.0, 30.4) corresponds to the inner corner at (7.1,
					// 30.4).
					list.Add(new VCurve(9.8, 24.1, -0.2, -20.7));
					list.Add(new VCurve(7.1, 30.4, 0.2, -20.7));
					list.Add(new VLine(7.1, 76.8));
					list.Add(new VCurve(9.8, 83.1, -0.2, -20.7));
					list.Add(new VCurve(16.1, 85.7, 0.2, -20.7));
					list.Add(new VLine(62.5, 85.7));
					list.Add(new VCurve(68.8, 83.1, -0.2, -20.7));
					list.Add(new VCurve(71.4, 76.8, 0.2, -20.7));
					// The right side stops at second coordinate 58.9 and the top at first
					// coordinate 57.1. This leaves the corner region near (78.6, 14.3) open for
					// the arrow of case 1.
					list.Add(new VLine(71.4, 58.9));
					list.Add(new VCurve(71.9, 57.6, 2.8, 20.7));
					list.Add(new VCurve(73.2, 57.1, -2.8, 20.7));
					list.Add(new VLine(76.8, 57.1));
					list.Add(new VCurve(78.1, 57.6, 2.8, 20.7));
					list.Add(new VCurve(78.6, 58.9, -2.8, 20.7));
					list.Add(new VClose());
					return list;

				case 1:
					// Arrow whose head rounds the corner near (100.0, 7.1) and spans 64.3 to 100.0
					// and 7.1 to 42.9. Its stem runs diagonally in to about (38.2, 60.7), inside
					// the frame of case 0.
					list.Add(new VMove(100.0, 10.7));
					list.Add(new VLine(100.0, 39.3));
					list.Add(new VCurve(98.9, 41.8, -1.0, 20.7));
					list.Add(new VCurve(96.4, 42.9, 1.0, 20.7));
					list.Add(new VCurve(93.9, 41.8, -1.0, 20.7));
					list.Add(new VLine(84.1, 32.0));
					list.Add(new VLine(47.7, 68.4));
					list.Add(new VCurve(46.4, 68.9, 2.5, 20.7));
					list.Add(new VCurve(45.1, 68.4, -2.5, 20.7));
					list.Add(new VLine(38.8, 62.0));
					list.Add(new VCurve(38.2, 60.7, 2.5, 20.7));
					list.Add(new VCurve(38.8, 59.4, -2.5, 20.7));
					list.Add(new VLine(75.2, 23.0));
					list.Add(new VLine(65.3, 13.2));
					list.Add(new VCurve(64.3, 10.7, 1.0, 20.7));
					list.Add(new VCurve(65.3, 8.2, -1.0, 20.7));
					list.Add(new VCurve(67.9, 7.1, 1.0, 20.7));
					list.Add(new VLine(96.4, 7.1));
					list.Add(new VCurve(98.9, 8.2, -1.0, 20.7));
					list.Add(new VCurve(100.0, 10.7, 1.0, 20.7));
					list.Add(new VClose());
					return list;
			}
			// Reached only for an Index outside 0 and 1, so the returned list is empty.
			return list;
		}

		/// <summary>
		/// Must match the two cases in Vectors for callers looping from 0 to Count - 1.
		/// </summary>
		public override int Count { get { return 2; }}

	}
}
