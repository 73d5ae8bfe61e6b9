/*
 * Supplies the Opera symbol, grouped under brand icons, as two closed loops built by Vectors on
 * request by index, with Count giving how many there are. Both loops start and end on x 50.1, and
 * the first lies wholly inside the second.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class OperaSymbol : AVSymbol
	{
		public override SymbolCategories Category
		{
			get { return SymbolCategories.BrandIcons; }
		}

		public override Symbols Name
		{
			get { return Symbols.Opera; }
		}

		/// <summary>
		/// A new list is built each call. Indexes other than 0 and 1 give an empty list.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> L = new List<IVElement>();
			switch (Index)
			{
				// Inner loop of sixteen curves spanning x 32.2 to 67.9 and y 9.2 to 90.8. Its
				// points nearly mirror about x 50.1 and y 50; for example, 57.8 and 42.3 lie 7.7
				// and 7.8 from 50.1.
				case 0:
					L.Add(new VMove(50.1, 90.8));
					L.Add(new VCurve(57.8, 87.3, -4.2, -20.7));
					L.Add(new VCurve(63.4, 78.1, -5.5, -10.7));
					L.Add(new VCurve(66.7, 65.0, -4.9, -4.8));
					L.Add(new VCurve(67.9, 50.0, -0.7, -4.0));
					L.Add(new VCurve(66.7, 35.0, 0.7, -4.0));
					L.Add(new VCurve(63.4, 21.9, 4.9, -4.8));
					L.Add(new VCurve(57.8, 12.7, 5.5, -10.7));
					L.Add(new VCurve(50.1, 9.2, 4.2, -20.7));
					L.Add(new VCurve(42.3, 12.7, -4.2, -20.7));
					L.Add(new VCurve(36.7, 21.9, -5.5, -10.7));
					L.Add(new VCurve(33.4, 35.0, -4.9, -4.8));
					L.Add(new VCurve(32.2, 50.0, -0.7, -4.0));
					L.Add(new VCurve(33.4, 65.0, 0.7, -4.0));
					L.Add(new VCurve(36.7, 78.1, 4.9, -4.8));
					L.Add(new VCurve(42.3, 87.3, 5.5, -10.7));
					L.Add(new VCurve(50.1, 90.8, 4.2, -20.7));
					L.Add(new VClose());
					break;
				// Outer loop from (50.1,100) through (7.4,50) and (50.1,0) to (92.6,50) and back,
				// filling the 0 to 100 box. The side with smaller x uses eight curves and the
				// other side uses ten, so the halves are not mirror images.
				case 1:
					L.Add(new VMove(50.1, 100.0));
					L.Add(new VCurve(31.5, 95.7, 2.5, 12.1));
					L.Add(new VCurve(18.1, 84.4, 2.0, 11.9));
					L.Add(new VCurve(10.2, 68.4, -2.1, 8.2));
					L.Add(new VCurve(7.4, 50.0, 0.1, 7.6));
					L.Add(new VCurve(10.2, 31.6, -0.1, 7.6));
					L.Add(new VCurve(18.1, 15.6, 2.1, 8.2));
					L.Add(new VCurve(31.5, 4.3, -2.0, 11.9));
					L.Add(new VCurve(50.1, 0.0, -2.5, 12.1));
					L.Add(new VCurve(65.3, 2.8, 2.3, 9.5));
					L.Add(new VCurve(77.3, 10.4, 2.4, 9.9));
					L.Add(new VCurve(85.8, 21.6, -1.6, 7.5));
					L.Add(new VCurve(90.9, 35.2, -0.2, 7.0));
					L.Add(new VCurve(92.6, 50.0, -0.7, 5.6));
					L.Add(new VCurve(90.9, 64.8, 0.7, 5.6));
					L.Add(new VCurve(85.8, 78.4, 0.2, 7.0));
					L.Add(new VCurve(77.3, 89.6, 1.6, 7.5));
					L.Add(new VCurve(65.3, 97.2, -2.4, 9.9));
					L.Add(new VCurve(50.1, 100.0, -2.3, 9.5));
					L.Add(new VClose());
					break;
			}
			return L;
		}

		/// <summary>
		/// Must match the two cases in Vectors, indexes 0 and 1.
		/// </summary>
		public override int Count
		{
			get{ return 2; }
		}
	}
}
