/*
 * Supplies the Openid symbol, grouped under brand icons, as two closed outlines built by Vectors
 * on request, with Count giving the number of indexes. Index 0 spans x 0 to 60.6 over nearly the
 * full height, and index 1 sits to its right.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class OpenidSymbol : AVSymbol
	{
		public override SymbolCategories Category
		{
			get { return SymbolCategories.BrandIcons; }
		}

		public override Symbols Name
		{
			get { return Symbols.Openid; }
		}

		/// <summary>
		/// Returns a new list each call. Any Index but 0 or 1 gives an empty list.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> L = new List<IVElement>();
			switch (Index)
			{
				// A straight upright runs from (60.6,3.6) to (60.6,89.3). A curved arm then sweeps
				// out to x 0 and back along an inner edge to x 45.4, and a line runs to (45.4,11)
				// before closing to the start.
				case 0:
					L.Add(new VMove(60.6, 3.6));
					L.Add(new VLine(60.6, 89.3));
					L.Add(new VLine(45.4, 96.4));
					L.Add(new VCurve(22.3, 90.7, 3.0, 8.2));
					L.Add(new VCurve(6.0, 79.1, 5.4, 11.4));
					L.Add(new VCurve(0.0, 63.9, 3.6, 18.2));
					L.Add(new VCurve(5.6, 49.2, -3.6, 17.7));
					L.Add(new VCurve(21.0, 37.7, -5.0, 11.3));
					L.Add(new VCurve(42.8, 31.7, -3.2, 8.0));
					L.Add(new VLine(42.8, 41.3));
					L.Add(new VCurve(22.9, 49.7, 5.5, -12.7));
					L.Add(new VCurve(15.1, 63.9, 6.8, -23.6));
					L.Add(new VCurve(23.7, 78.8, -7.4, -24.7));
					L.Add(new VCurve(45.4, 86.9, -5.4, -13.0));
					L.Add(new VLine(45.4, 11.0));
					L.Add(new VClose());
					break;
				// Seven-point outline between x 63.3 and 100 and y 31.7 to 57.8, closing from
				// (90.1,40.5) back to (97.9,36).
				case 1:
					L.Add(new VMove(97.9, 36));
					L.Add(new VLine(100.0, 57.8));
					L.Add(new VLine(70.7, 51.5));
					L.Add(new VLine(78.9, 46.8));
					L.Add(new VCurve(63.3, 41.3, -4.4, -8.9));
					L.Add(new VLine(63.3, 31.7));
					L.Add(new VCurve(90.1, 40.5, 4.1, 10.8));
					L.Add(new VClose());
					break;
			}
			return L;
		}

		public override int Count
		{
			get{ return 2; }
		}
	}
}
