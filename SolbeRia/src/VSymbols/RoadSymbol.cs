/*
 * Draws the symbol as two closed outlines picked by Index: case 0 is a small centred piece and
 * case 1 a wide outline, broader at the bottom than the top, with notches cut into its top and
 * bottom edges. Both are symmetric about x = 50, and Count of 2 matches the two cases.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class RoadSymbol : AVSymbol
	{
		public override SymbolCategories Category
		{
			get { return SymbolCategories.TransportationIcons; }
		}

		public override Symbols Name
		{
			get { return Symbols.Road; }
		}

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> tList = new List<IVElement>();

			// Index values other than 0 and 1 produce an empty list.
			switch (Index)
			{
				case 0:
					// Spans x 41.7–58.3 and y 35.9–57; the left and right halves mirror, e.g. (57,
					// 37.7) and (43, 37.7).
					tList.Add(new VMove(58.3, 55.5));
					tList.Add(new VLine(58.3, 55.3));
					// 37.700000000000003 parses to the same double as 37.7; the long forms
					// throughout add no precision.
					tList.Add(new VLine(57, 37.700000000000003));
					tList.Add(new VCurve(56.399999999999999, 36.5, -1.6, -19.2));
					tList.Add(new VCurve(55.100000000000001, 35.899999999999999, 1.7, -19.899999999999999));
					tList.Add(new VLine(44.899999999999999, 35.899999999999999));
					tList.Add(new VCurve(43.600000000000001, 36.5, -1.7, -19.899999999999999));
					tList.Add(new VCurve(43, 37.700000000000003, 1.6, -19.2));
					tList.Add(new VLine(41.700000000000003, 55.299999999999997));
					tList.Add(new VLine(41.700000000000003, 55.5));
					tList.Add(new VCurve(42.100000000000001, 56.600000000000001, 0, -25));
					tList.Add(new VCurve(43.299999999999997, 57, 0.10000000000000001, -19));
					tList.Add(new VLine(56.700000000000003, 57));
					tList.Add(new VCurve(57.899999999999999, 56.600000000000001, -0.10000000000000001, -19));
					tList.Add(new VCurve(58.299999999999997, 55.5, 0, -25));
					tList.Add(new VClose());
					break;
				case 1:
					// The outer outline runs from x 0 to 100 along its base at y 85.2 and narrows
					// to x 27.9–72.1 along the top at y 14.8.
					tList.Add(new VMove(100, 81.200000000000003));
					tList.Add(new VCurve(97.5, 85.200000000000003, 21.600000000000001, 45.100000000000001));
					// Between (58.8, 85.2) and (41.2, 85.2) the path climbs into a bottom notch
					// reaching to y 67.6, so the base line is broken around x 40–60.
					tList.Add(new VLine(58.799999999999997, 85.200000000000003));
					tList.Add(new VCurve(60, 84.599999999999994, -0.20000000000000001, -21.5));
					tList.Add(new VCurve(60.399999999999999, 83.400000000000006, 0.10000000000000001, -22.199999999999999));
					tList.Add(new VLine(59.299999999999997, 69.299999999999997));
					tList.Add(new VCurve(58.700000000000003, 68.099999999999994, -1.6, -19.199999999999999));
					tList.Add(new VCurve(57.5, 67.599999999999994, 1.7, -19.899999999999999));
					tList.Add(new VLine(42.5, 67.599999999999994));
					tList.Add(new VCurve(41.299999999999997, 68.099999999999994, -1.7, -19.899999999999999));
					tList.Add(new VCurve(40.700000000000003, 69.299999999999997, 1.6, -19.199999999999999));
					tList.Add(new VLine(39.600000000000001, 83.400000000000006));
					tList.Add(new VCurve(40, 84.599999999999994, -0.10000000000000001, -22.199999999999999));
					tList.Add(new VCurve(41.2, 85.200000000000003, 0.20000000000000001, -21.5));
					// From (2.5, 85.2) the left base corner rounds into the slanted side that
					// meets the top at (24.3, 17.4); the right side from (75.7, 17.4) to (98.6,
					// 74.8) mirrors it.
					tList.Add(new VLine(2.5, 85.200000000000003));
					tList.Add(new VCurve(0, 81.200000000000003, -21.600000000000001, 45.100000000000001));
					tList.Add(new VCurve(1.3999999999999999, 74.799999999999997, -5.7000000000000002, 9.9000000000000004));
					tList.Add(new VLine(24.300000000000001, 17.399999999999999));
					tList.Add(new VCurve(25.800000000000001, 15.6, -2.7000000000000002, 13));
					tList.Add(new VCurve(27.899999999999999, 14.800000000000001, 3.7000000000000002, 17.100000000000001));
					// Between (46.5, 14.8) and (53.5, 14.8) a top notch reaches to y 28.9; case 0
					// sits between the two notches (y 35.9–57) without touching either.
					tList.Add(new VLine(46.5, 14.800000000000001));
					tList.Add(new VCurve(45.200000000000003, 15.4, -1.7, -19.899999999999999));
					tList.Add(new VCurve(44.600000000000001, 16.600000000000001, 1.6, -19.199999999999999));
					tList.Add(new VLine(43.799999999999997, 27.100000000000001));
					tList.Add(new VCurve(44.200000000000003, 28.399999999999999, 3, -22.800000000000001));
					tList.Add(new VCurve(45.399999999999999, 28.899999999999999, -0.59999999999999998, -20.699999999999999));
					tList.Add(new VLine(54.600000000000001, 28.899999999999999));
					tList.Add(new VCurve(55.799999999999997, 28.399999999999999, 0.59999999999999998, -20.699999999999999));
					tList.Add(new VCurve(56.200000000000003, 27.100000000000001, -3, -22.800000000000001));
					tList.Add(new VLine(55.399999999999999, 16.600000000000001));
					tList.Add(new VCurve(54.799999999999997, 15.4, -1.6, -19.199999999999999));
					tList.Add(new VCurve(53.5, 14.800000000000001, 1.7, -19.899999999999999));
					tList.Add(new VLine(72.099999999999994, 14.800000000000001));
					tList.Add(new VCurve(74.200000000000003, 15.6, -3.7000000000000002, 17.100000000000001));
					tList.Add(new VCurve(75.700000000000003, 17.399999999999999, 2.7000000000000002, 13));
					tList.Add(new VLine(98.599999999999994, 74.799999999999997));
					tList.Add(new VCurve(100, 81.200000000000003, 5.7000000000000002, 9.9000000000000004));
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
