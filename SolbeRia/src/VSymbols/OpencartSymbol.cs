/*
 * Supplies the Opencart symbol, grouped under payment icons, as three closed outlines that Vectors
 * builds on request by index, with Count giving how many there are. Two are small equal loops at y
 * 78.8. The third is a long band at smaller y spanning x 0 to 99.9. This class overrides only
 * Name, Category, Vectors and Count.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class OpencartSymbol : AVSymbol
		{
		public override SymbolCategories Category
		{
			get { return SymbolCategories.PaymentIcons; }
		}

		public override Symbols Name
		{
			get { return Symbols.Opencart; }
		}

		/// <summary>
		/// A fresh list is built per call. Indexes other than 0, 1 and 2 give an empty list.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> L = new List<IVElement>();
			switch (Index)
			{
				// Loop of eight curves around (59,78.8), reaching 7.1 out along each axis: x 51.8
				// to 66.1 and y 71.7 to 85.9.
				case 0:
					L.Add(new VMove(66.1, 78.8));
					L.Add(new VCurve(64.0, 83.9, 0.1, 20.7));
					L.Add(new VCurve(59.0, 85.9, -0.1, 20.7));
					L.Add(new VCurve(53.9, 83.9, -0.1, 20.6));
					L.Add(new VCurve(51.8, 78.8, 0.1, 20.9));
					L.Add(new VCurve(53.9, 73.8, -0.3, 20.7));
					L.Add(new VCurve(59.0, 71.7, 0.3, 20.7));
					L.Add(new VCurve(64.0, 73.8, -0.1, 20.9));
					L.Add(new VCurve(66.1, 78.8, 0.1, 20.6));
					L.Add(new VClose());
					break;
				// The points of case 0 moved left by 32.5 and centred on (26.5,78.8). Each x here
				// is the case 0 value minus 32.5, for example 66.1 - 32.5 = 33.6 and 51.8 - 32.5 =
				// 19.3.
				case 1:
					L.Add(new VMove(33.6, 78.8));
					L.Add(new VCurve(31.5, 83.9, -0.1, 20.9));
					L.Add(new VCurve(26.5, 85.9, 0.1, 20.6));
					L.Add(new VCurve(21.4, 83.9, 0.1, 20.7));
					L.Add(new VCurve(19.3, 78.8, -0.1, 20.7));
					L.Add(new VCurve(21.4, 73.8, -0.1, 20.6));
					L.Add(new VCurve(26.5, 71.7, 0.1, 20.9));
					L.Add(new VCurve(31.5, 73.8, -0.3, 20.7));
					L.Add(new VCurve(33.6, 78.8, 0.3, 20.7));
					L.Add(new VClose());
					break;
				// Starts at (0,14.1) and follows one edge out through (72,29.5) to (99.9,35.6),
				// then on to a tip at (69.3,66). It comes back along a second edge through
				// (87.3,42), (58.2,36.6) and (12.4,28.6) to the start. The two edges therefore
				// meet at x 0 and at the tip.
				case 2:
					L.Add(new VMove(0, 14.1));
					L.Add(new VCurve(4.8, 18.6, 4.3, -2.9));
					L.Add(new VCurve(10.0, 22.1, -2.6, -4.7));
					L.Add(new VCurve(15.9, 24.9, 1.4, -3.8));
					L.Add(new VCurve(23.1, 26.8, -7.7, -3.8));
					L.Add(new VCurve(31.8, 28.2, -0.9, -2.3));
					L.Add(new VCurve(42.6, 29.0, -8.9, -1.6));
					L.Add(new VCurve(55.8, 29.4, -1.5, -0.8));
					L.Add(new VCurve(72.0, 29.5, -8.0, -0.4));
					L.Add(new VCurve(82.6, 29.7, 6.8, 1.2));
					L.Add(new VCurve(90.4, 30.5, 8.1, 2.5));
					L.Add(new VCurve(95.8, 31.7, 10.0, 4.0));
					L.Add(new VCurve(98.9, 33.4, 11.7, 11.8));
					L.Add(new VCurve(99.9, 35.6, 4.2, 18.4));
					L.Add(new VCurve(99.1, 38.4, -10.6, 14.3));
					L.Add(new VCurve(96.6, 41.7, -6.4, 4.7));
					L.Add(new VCurve(92.8, 45.6, -7.9, 2.4));
					L.Add(new VCurve(87.7, 50.2, -2.7, 0.9));
					L.Add(new VCurve(81.7, 55.3, -5.1, 0.4));
					L.Add(new VCurve(69.3, 66, 14.2, -0.6));
					L.Add(new VCurve(72.6, 61.3, -6.1, 4.2));
					L.Add(new VCurve(76.7, 56.7, 3.0, 2.2));
					L.Add(new VCurve(80.8, 52.5, -1.3, -0.5));
					L.Add(new VCurve(84.4, 48.5, 6.7, -1.0));
					L.Add(new VCurve(86.7, 45.0, 4.8, -6.7));
					L.Add(new VCurve(87.3, 42.0, 10.1, -16.0));
					L.Add(new VCurve(85.3, 39.6, -12.4, -20.0));
					L.Add(new VCurve(80.3, 37.8, -13.0, -8.9));
					L.Add(new VCurve(71.4, 36.8, -11.9, -3.2));
					L.Add(new VCurve(58.2, 36.6, -8.2, -1.9));
					L.Add(new VCurve(44.6, 36.3, 3.5, 1.7));
					L.Add(new VCurve(33.5, 35.3, 6.9, 2.0));
					L.Add(new VCurve(24.7, 33.5, 3.1, 3.3));
					L.Add(new VCurve(17.7, 31.3, 8.4, 2.6));
					L.Add(new VCurve(12.4, 28.6, 0.5, 5.0));
					L.Add(new VCurve(8.5, 25.7, 10.4, 3.4));
					L.Add(new VCurve(5.5, 22.6, -4.6, 4.4));
					L.Add(new VCurve(3.3, 19.6, 12.8, 3.3));
					L.Add(new VCurve(1.6, 16.6, -9.4, 0.4));
					L.Add(new VCurve(0.0, 14.1, 17.1, -1.6));
					L.Add(new VClose());
					break;
			}
			return L;
		}

		/// <summary>
		/// Must match the three cases in Vectors, indexes 0 to 2.
		/// </summary>
		public override int Count
		{
			get{ return 3; }
		}
	}
}
