/*
 * Returns one closed outline for Index 0, an empty list otherwise, whose on-path points mirror
 * those of RotateLeftSymbol across x = 50: (4.2, 41.7) there is (95.8, 41.7) here and (11.5, 82)
 * is (88.5, 82). The drawing order differs, starting with the corner-shaped head rather than the
 * outer edge.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class RotateRightSymbol : AVSymbol
	{
		public override SymbolCategories Category
		{
			get { return SymbolCategories.TextEditorIcons; }
		}

		public override Symbols Name
		{
			get { return Symbols.RotateRight; }
		}

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> tList = new List<IVElement>();

			if (Index == 0)
			{
				// The head comes first: from (100, 8.3) along x = 100 to (95.8, 41.7), across to
				// (66.7, 41.7) and on to (72.7, 25.6), where the inner edge begins.
				tList.Add(new VMove(100, 8.3000000000000007));
				tList.Add(new VLine(100, 37.5));
				tList.Add(new VCurve(98.799999999999997, 40.399999999999999, -1, 20.699999999999999));
				tList.Add(new VCurve(95.799999999999997, 41.700000000000003, 1, 20.699999999999999));
				tList.Add(new VLine(66.700000000000003, 41.700000000000003));
				tList.Add(new VCurve(62.8, 39.100000000000001, -1.2, 33.100000000000001));
				tList.Add(new VCurve(63.700000000000003, 34.6, -.5, 34.700000000000003));
				tList.Add(new VLine(72.700000000000003, 25.600000000000001));
				// These curves trace the inner edge at radius 33.3 around (50, 50): (50, 16.7),
				// (16.7, 50) and (50, 83.3) are each 33.3 from the centre.
				tList.Add(new VCurve(50, 16.699999999999999, 0.10000000000000001, -19.600000000000001));
				tList.Add(new VCurve(37.100000000000001, 19.300000000000001, 0.29999999999999999, -10.300000000000001));
				tList.Add(new VCurve(26.399999999999999, 26.399999999999999, 1.3999999999999999, -9.5999999999999996));
				tList.Add(new VCurve(19.300000000000001, 37.100000000000001, -1.3999999999999999, -9.5999999999999996));
				tList.Add(new VCurve(16.699999999999999, 50, -0.29999999999999999, -10.300000000000001));
				tList.Add(new VCurve(19.300000000000001, 62.899999999999999, 0.29999999999999999, -10.300000000000001));
				tList.Add(new VCurve(26.399999999999999, 73.6, 1.3999999999999999, -9.5999999999999996));
				tList.Add(new VCurve(37.100000000000001, 80.700000000000003, -1.3999999999999999, -9.5999999999999996));
				tList.Add(new VCurve(50, 83.299999999999997, -0.29999999999999999, -10.300000000000001));
				tList.Add(new VCurve(64.599999999999994, 79.9, 0.20000000000000001, -11.6));
				tList.Add(new VCurve(76.299999999999997, 70.4, -0.40000000000000002, -11.699999999999999));
				// Near (77.8, 69.6) the path leaves the inner edge, runs straight from (79.4,
				// 70.2) to (88.3, 79.2) and reaches the outer edge at (88.5, 82), closing off that
				// end of the ring.
				tList.Add(new VCurve(77.799999999999997, 69.6, -8.1999999999999993, 21.699999999999999));
				tList.Add(new VCurve(79.400000000000006, 70.200000000000003, -0.40000000000000002, 17.800000000000001));
				tList.Add(new VLine(88.299999999999997, 79.200000000000003));
				tList.Add(new VCurve(89, 80.5, -1.1000000000000001, 21.300000000000001));
				tList.Add(new VCurve(88.5, 82, -0.69999999999999996, 18.699999999999999));
				tList.Add(new VCurve(71.299999999999997, 95.299999999999997, 0, 11.300000000000001));
				tList.Add(new VCurve(50, 100, -0.10000000000000001, 11.1));
				tList.Add(new VCurve(30.600000000000001, 96, 0.20000000000000001, 10.300000000000001));
				// The outer edge sits at radius 50: (14.6, 14.6) is 35.4·√2 ≈ 50 from the centre.
				tList.Add(new VCurve(14.6, 85.400000000000006, 1.5, 9.6000000000000005));
				tList.Add(new VCurve(4, 69.400000000000006, -1.5, 9.6000000000000005));
				tList.Add(new VCurve(0, 50, -0.20000000000000001, 10.300000000000001));
				tList.Add(new VCurve(4, 30.600000000000001, 0.20000000000000001, 10.300000000000001));
				tList.Add(new VCurve(14.6, 14.6, 1.5, 9.6000000000000005));
				tList.Add(new VCurve(30.600000000000001, 4, -1.5, 9.6000000000000005));
				tList.Add(new VCurve(50, 0, -0.20000000000000001, 10.300000000000001));
				tList.Add(new VCurve(68.5, 3.6000000000000001, -0.20000000000000001, 9.6999999999999993));
				tList.Add(new VCurve(84.400000000000006, 13.800000000000001, 0.20000000000000001, 9.4000000000000004));
				// At (84.4, 13.8) the outer edge ends and a straight step to (92.9, 5.4) leads
				// back into the head at (100, 8.3).
				tList.Add(new VLine(92.900000000000006, 5.4000000000000004));
				tList.Add(new VCurve(97.5, 4.5, -1.6000000000000001, 34.6));
				tList.Add(new VCurve(100, 8.3000000000000007, .5, 32.700000000000003));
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
