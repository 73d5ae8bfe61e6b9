/*
 * Builds the symbol from two closed outlines, chosen by Index 0 and 1, each an L-shaped bar ending
 * in a pointed head; the second is the first turned a half-turn about (50, 50).
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class RetweetSymbol : AVSymbol
	{
		public override SymbolCategories Category
		{
			get { return SymbolCategories.DirectionalIcons; }
		}

		public override Symbols Name
		{
			get { return Symbols.Retweet; }
		}

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> tList = new List<IVElement>();

			// Index values other than 0 and 1 return an empty list; Count reports 2 to match.
			switch (Index)
			{
				case 0:
					// Starts at the bar's far end (66.7, 78.3), runs along y = 80 to x 15 and
					// turns along the vertical arm.
					tList.Add(new VMove(66.7, 78.3));
					tList.Add(new VCurve(66.2, 79.5, -1, 20.7));
					tList.Add(new VCurve(65, 80, 1, 20.7));
					tList.Add(new VLine(15, 80));
					tList.Add(new VCurve(14.3, 79.9, 8, 8.6));
					tList.Add(new VCurve(13.8, 79.5, -1.2, 15.8));
					// Values such as 79.099999999999994 are the same doubles as their short forms
					// like 79.1.
					tList.Add(new VCurve(13.5, 79.099999999999994, 12.9, 0.5));
					tList.Add(new VCurve(13.4, 78.5, -21.3, 9.9));
					tList.Add(new VCurve(13.3, 77.900000000000006, 24.1, 2.3));
					// The run from (13.3, 77.9) to (13.3, 46.7) is straight along x = 13.3, split
					// into several collinear line steps.
					tList.Add(new VLine(13.3, 77.2));
					tList.Add(new VLine(13.3, 76.7));
					tList.Add(new VLine(13.3, 68.3));
					tList.Add(new VLine(13.3, 46.7));
					// From (3.3, 46.7) the outline forms the head, reaching its tip near (20,
					// 20.1) and returning at (36.7, 46.7) before the bar continues at x 26.7.
					tList.Add(new VLine(3.3, 46.7));
					tList.Add(new VCurve(1, 45.700000000000003, -1, 20.7));
					tList.Add(new VCurve(0, 43.299999999999997, 1, 20.7));
					tList.Add(new VCurve(0.8, 41.2, 1.6, 18.9));
					tList.Add(new VLine(17.399999999999999, 21.199999999999999));
					tList.Add(new VCurve(20, 20.100000000000001, -1, 22.9));
					tList.Add(new VCurve(22.600000000000001, 21.199999999999999, 1, 22.9));
					tList.Add(new VLine(39.200000000000003, 41.200000000000003));
					tList.Add(new VCurve(40, 43.299999999999997, -1.6, 18.9));
					tList.Add(new VCurve(39, 45.700000000000003, -1, 20.7));
					tList.Add(new VCurve(36.700000000000003, 46.700000000000003, 1, 20.7));
					tList.Add(new VLine(26.7, 46.7));
					tList.Add(new VLine(26.7, 66.7));
					tList.Add(new VLine(56.7, 66.7));
					tList.Add(new VCurve(58, 67.200000000000003, 3.6, 23.600000000000001));
					tList.Add(new VLine(66.299999999999997, 77.200000000000003));
					tList.Add(new VCurve(66.700000000000003, 78.299999999999997, 7.1, 14.3));
					tList.Add(new VClose());
					break;
				case 1:
					// Each point here is case 0's point (x, y) mapped to (100 − x, 100 − y): (15,
					// 80) becomes (85, 20), (3.3, 46.7) becomes (96.7, 53.3) and (66.7, 78.3)
					// becomes (33.3, 21.7); changing one case without the other breaks that match.
					tList.Add(new VMove(100, 56.7));
					tList.Add(new VCurve(99.2, 58.8, 1.6, 18.9));
					tList.Add(new VLine(82.6, 78.8));
					tList.Add(new VCurve(80, 80, 1.5, 22.8));
					tList.Add(new VCurve(77.400000000000006, 78.8, -1.5, 22.8));
					tList.Add(new VLine(60.8, 58.8));
					tList.Add(new VCurve(60, 56.7, -1.6, 18.9));
					tList.Add(new VCurve(61, 54.299999999999997, -1, 20.7));
					tList.Add(new VCurve(63.3, 53.299999999999997, 1, 20.7));
					tList.Add(new VLine(73.3, 53.3));
					tList.Add(new VLine(73.3, 33.3));
					tList.Add(new VLine(43.3, 33.3));
					tList.Add(new VCurve(42, 32.700000000000003, 2, 25));
					tList.Add(new VLine(33.700000000000003, 22.699999999999999));
					tList.Add(new VCurve(33.299999999999997, 21.699999999999999, 1, 17.100000000000001));
					tList.Add(new VCurve(33.799999999999997, 20.5, -1, 20.7));
					tList.Add(new VCurve(35, 20, 1, 20.7));
					tList.Add(new VLine(85, 20));
					tList.Add(new VCurve(85.700000000000003, 20.100000000000001, 8, 8.6));
					tList.Add(new VCurve(86.200000000000003, 20.5, -1.2, 15.8));
					tList.Add(new VCurve(86.5, 20.899999999999999, 12.9, 0.5));
					tList.Add(new VCurve(86.599999999999994, 21.5, -21.3, 9.9));
					tList.Add(new VCurve(86.700000000000003, 22.100000000000001, 24.1, 2.3));
					tList.Add(new VLine(86.700000000000003, 22.800000000000001));
					tList.Add(new VLine(86.700000000000003, 23.300000000000001));
					tList.Add(new VLine(86.700000000000003, 31.699999999999999));
					tList.Add(new VLine(86.700000000000003, 53.299999999999997));
					tList.Add(new VLine(96.7, 53.299999999999997));
					tList.Add(new VCurve(99, 54.299999999999997, -1, 20.7));
					tList.Add(new VCurve(100, 56.700000000000003, 1, 20.7));
					tList.Add(new VClose());
					break;
			}
			return tList;
		}

		public override int Count
		{
			get { return 2; }
		}
	}
}
