/*
 * Returns one closed outline for Index 0: a ring between radius 33.3 and radius 50 around (50,
 * 50), left open at its upper-left and finished there by a corner-shaped head, with a short joint
 * between the two radii at the other end. Other Index values give an empty list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class RotateLeftSymbol : AVSymbol
	{
		public override SymbolCategories Category
		{
			get { return SymbolCategories.TextEditorIcons; }
		}

		public override Symbols Name
		{
			get { return Symbols.RotateLeft; }
		}

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> tList = new List<IVElement>();

			if (Index == 0)
			{
				// The first curves follow the outer edge: (85.4, 85.4) is 35.4·√2 ≈ 50 from the
				// centre, so these points sit on radius 50.
				tList.Add(new VMove(100, 50));
				tList.Add(new VCurve(96, 69.400000000000006, .2, 10.300000000000001));
				tList.Add(new VCurve(85.400000000000006, 85.400000000000006, 1.5, 9.6000000000000005));
				tList.Add(new VCurve(69.400000000000006, 96, -1.5, 9.6000000000000005));
				tList.Add(new VCurve(50, 100, -0.20000000000000001, 10.300000000000001));
				tList.Add(new VCurve(28.699999999999999, 95.299999999999997, 0.10000000000000001, 11.1));
				tList.Add(new VCurve(11.5, 82, 0, 11.300000000000001));
				// At (11.5, 82) the outer edge ends and the path crosses through (11.7, 79.2) and
				// (20.6, 70.2) to the inner edge near (23.7, 70.4), closing off that end of the
				// ring.
				tList.Add(new VCurve(11.1, 80.5, -0.69999999999999996, 16.899999999999999));
				tList.Add(new VCurve(11.699999999999999, 79.200000000000003, 2.8999999999999999, 19.5));
				tList.Add(new VLine(20.600000000000001, 70.200000000000003));
				tList.Add(new VCurve(22.199999999999999, 69.599999999999994, -3.1000000000000001, 19.100000000000001));
				tList.Add(new VCurve(23.699999999999999, 70.400000000000006, 8.1999999999999993, 21.699999999999999));
				tList.Add(new VCurve(35.399999999999999, 79.900000000000006, 0.40000000000000002, -11.699999999999999));
				// The inner edge runs back the other way: (50, 83.3), (83.3, 50) and (50, 16.7)
				// are each 33.3 from the centre.
				tList.Add(new VCurve(50, 83.299999999999997, -0.20000000000000001, -11.6));
				tList.Add(new VCurve(62.899999999999999, 80.700000000000003, 0.29999999999999999, -10.300000000000001));
				tList.Add(new VCurve(73.6, 73.6, 1.3999999999999999, -9.5999999999999996));
				tList.Add(new VCurve(80.700000000000003, 62.899999999999999, -1.3999999999999999, -9.5999999999999996));
				tList.Add(new VCurve(83.299999999999997, 50, -0.29999999999999999, -10.300000000000001));
				tList.Add(new VCurve(80.700000000000003, 37.1, 0.29999999999999999, -10.300000000000001));
				tList.Add(new VCurve(73.6, 26.399999999999999, 1.3999999999999999, -9.5999999999999996));
				tList.Add(new VCurve(62.899999999999999, 19.300000000000001, -1.3999999999999999, -9.5999999999999996));
				tList.Add(new VCurve(50, 16.699999999999999, -0.29999999999999999, -10.300000000000001));
				tList.Add(new VCurve(37.8, 19, 0.29999999999999999, -9.5));
				tList.Add(new VCurve(27.300000000000001, 25.600000000000001, 0.10000000000000001, -9.5999999999999996));
				// After the inner edge stops at (27.3, 25.6), the corner piece runs through (36.3,
				// 34.6), (4.2, 41.7), (0, 8.3) and (7.1, 5.4), then rejoins the outer edge at
				// (15.6, 13.8).
				tList.Add(new VLine(36.299999999999997, 34.6));
				tList.Add(new VCurve(37.200000000000003, 39.100000000000001, .5, 34.700000000000003));
				tList.Add(new VCurve(33.299999999999997, 41.700000000000003, 1.2, 33.100000000000001));
				tList.Add(new VLine(4.2000000000000002, 41.700000000000003));
				tList.Add(new VCurve(1.2, 40.399999999999999, -1, 20.699999999999999));
				tList.Add(new VCurve(0, 37.5, 1, 20.699999999999999));
				tList.Add(new VLine(0, 8.3000000000000007));
				tList.Add(new VCurve(2.6000000000000001, 4.5, -1.2, 33.100000000000001));
				tList.Add(new VCurve(7.0999999999999996, 5.4000000000000004, -.5, 34.700000000000003));
				tList.Add(new VLine(15.6, 13.800000000000001));
				tList.Add(new VCurve(31.5, 3.6000000000000001, -0.20000000000000001, 9.4000000000000004));
				// (50, 0) and (100, 50) lie on radius 50 as well, so the path ends where it began.
				tList.Add(new VCurve(50, 0, 0.20000000000000001, 9.6999999999999993));
				tList.Add(new VCurve(69.400000000000006, 4, 0.20000000000000001, 10.300000000000001));
				tList.Add(new VCurve(85.400000000000006, 14.6, 1.5, 9.6000000000000005));
				tList.Add(new VCurve(96, 30.600000000000001, -1.5, 9.6000000000000005));
				tList.Add(new VCurve(100, 50, -0.20000000000000001, 10.300000000000001));
				tList.Add(new VClose());
			}

			return tList;
		}

		public override int Count
		{
			get { return 1; }
		}
	}
}
