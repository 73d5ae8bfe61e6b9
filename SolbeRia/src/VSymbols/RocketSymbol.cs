/*
 * Defines the symbol as two closed outlines chosen by Index: case 0 a small round shape and case 1
 * the main body outline, whose points span nearly the whole 0–100 box. Count returns 2 to match;
 * other Index values yield an empty list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class RocketSymbol : AVSymbol
	{
		public override SymbolCategories Category
		{
			get { return SymbolCategories.TransportationIcons; }
		}

		public override Symbols Name
		{
			get { return Symbols.Rocket; }
		}

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> tList = new List<IVElement>();

			switch (Index)
			{
				case 0:
					// Eight curves pass through points about 5.8 from (80.5, 19.8), such as (86.3,
					// 19.8), (80.5, 13.9) and (74.6, 19.8), closing back at the start.
					tList.Add(new VMove(86.3, 19.8));
					tList.Add(new VCurve(84.6, 15.6, .3, -20.7));
					tList.Add(new VCurve(80.5, 13.9, -.3, -20.7));
					tList.Add(new VCurve(76.3, 15.6, .3, -20.7));
					tList.Add(new VCurve(74.6, 19.8, -.3, -20.7));
					tList.Add(new VCurve(76.3, 23.9, .3, -20.7));
					tList.Add(new VCurve(80.5, 25.6, -.3, -20.7));
					tList.Add(new VCurve(84.6, 23.9, .3, -20.7));
					tList.Add(new VCurve(86.3, 19.8, -.3, -20.7));
					tList.Add(new VClose());
					break;
				case 1:
					// Starts at (100, 2.2); the round shape from case 0 lies inside this outline,
					// since at y 19.8 the outline's edges sit near x 50 and x 97.
					tList.Add(new VMove(100, 2.2000000000000002));
					// Values like 95.400000000000006 are just the doubles for their short forms
					// such as 95.4.
					tList.Add(new VCurve(95.400000000000006, 28.399999999999999, 6.0999999999999996, 9.8000000000000007));
					tList.Add(new VCurve(79.900000000000005, 50.399999999999999, -6.5, 9.6999999999999993));
					tList.Add(new VCurve(68, 61.200000000000003, -6.7000000000000002, 1.8999999999999999));
					tList.Add(new VLine(66.799999999999997, 84.299999999999997));
					tList.Add(new VCurve(65.900000000000006, 85.900000000000006, -1.8999999999999999, 21.899999999999999));
					tList.Add(new VLine(42.399999999999999, 99.5));
					tList.Add(new VCurve(41.5, 99.799999999999997, -2.8999999999999999, 13.199999999999999));
					tList.Add(new VCurve(40.100000000000001, 99.200000000000003, -4.7999999999999998, 17.699999999999999));
					tList.Add(new VLine(36.200000000000003, 95.299999999999997));
					// From (35.7, 93.4) the edge runs straight to (40.9, 76.5), then (23.7, 59.4),
					// then (6.9, 64.6), stepping inward between the lower part reaching y 99.8 and
					// the left part reaching x 0.7.
					tList.Add(new VCurve(35.700000000000003, 93.400000000000006, 0.69999999999999996, 27.899999999999999));
					tList.Add(new VLine(40.899999999999999, 76.5));
					tList.Add(new VLine(23.699999999999999, 59.399999999999999));
					tList.Add(new VLine(6.9000000000000004, 64.599999999999994));
					tList.Add(new VCurve(6.2999999999999998, 64.599999999999994, -15.9, 7.3));
					tList.Add(new VCurve(4.9000000000000004, 64.099999999999994, 2.7999999999999998, 20.699999999999999));
					tList.Add(new VLine(1, 60.200000000000003));
					tList.Add(new VCurve(0.69999999999999996, 57.799999999999997, 3.3999999999999999, 36.700000000000003));
					tList.Add(new VLine(14.4, 34.399999999999999));
					tList.Add(new VCurve(16, 33.399999999999999, 1.8999999999999999, 21.899999999999999));
					tList.Add(new VLine(39.100000000000001, 32.200000000000003));
					tList.Add(new VCurve(49.799999999999997, 20.300000000000001, 6.7000000000000002, 1.8999999999999999));
					tList.Add(new VCurve(71.6, 4.5999999999999996, 9.3000000000000007, 9.5));
					tList.Add(new VCurve(97.900000000000006, 0.20000000000000001, -9, 9.6999999999999993));
					tList.Add(new VCurve(99.400000000000006, 0.80000000000000004, .40000000000000002, 20));
					tList.Add(new VCurve(100, 2.2000000000000002, 1.8, 21.399999999999999));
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
