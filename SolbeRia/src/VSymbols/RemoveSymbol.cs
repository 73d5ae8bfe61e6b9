/*
 * Returns one fixed closed outline for Index 0, an X-shaped cross spanning the 0–100 box with
 * rounded arm ends, and an empty list for any other Index.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class RemoveSymbol : AVSymbol
	{
		public override SymbolCategories Category
		{
			get { return SymbolCategories.FormControlIcons; }
		}

		public override Symbols Name
		{
			get { return Symbols.Remove; }
		}

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> tList = new List<IVElement>();

			// Count is 1, so only Index 0 is expected; other values still return the empty list
			// rather than failing.
			if (Index == 0)
			{
				tList.Add(new VMove(100, 80.5));
				tList.Add(new VCurve(97.6, 86.2, .3, 20.7));
				tList.Add(new VLine(86.2, 97.6));
				tList.Add(new VCurve(80.5, 100, -.3, 20.7));
				tList.Add(new VCurve(74.7, 97.6, .3, 20.7));
				// The outline turns inward at (50, 72.9), (27.1, 50), (50, 27.1) and (72.9, 50),
				// each 22.9 from the centre (50, 50), and the whole shape is symmetric about x =
				// 50 and y = 50.
				tList.Add(new VLine(50, 72.9));
				tList.Add(new VLine(25.3, 97.6));
				tList.Add(new VCurve(19.5, 100, -.3, 20.7));
				tList.Add(new VCurve(13.8, 97.6, .3, 20.7));
				tList.Add(new VLine(2.4, 86.2));
				tList.Add(new VCurve(0, 80.5, -.3, 20.7));
				tList.Add(new VCurve(2.4, 74.7, .3, 20.7));
				tList.Add(new VLine(27.1, 50));
				tList.Add(new VLine(2.4, 25.3));
				tList.Add(new VCurve(0, 19.5, -.3, 20.7));
				tList.Add(new VCurve(2.4, 13.8, .3, 20.7));
				// 13.800000000000001 and 13.8 denote the same double; the long literals here
				// change nothing.
				tList.Add(new VLine(13.800000000000001, 2.4));
				tList.Add(new VCurve(19.5, 0, -.3, 20.7));
				tList.Add(new VCurve(25.3, 2.4, .3, 20.7));
				tList.Add(new VLine(50, 27.100000000000001));
				tList.Add(new VLine(74.7, 2.4));
				tList.Add(new VCurve(80.5, 0, -.3, 20.7));
				tList.Add(new VCurve(86.200000000000003, 2.4, .3, 20.7));
				tList.Add(new VLine(97.599999999999994, 13.800000000000001));
				tList.Add(new VCurve(100, 19.5, -.3, 20.7));
				tList.Add(new VCurve(97.599999999999994, 25.3, .3, 20.7));
				tList.Add(new VLine(72.900000000000006, 50));
				tList.Add(new VLine(97.599999999999994, 74.7));
				tList.Add(new VCurve(100, 80.5, -.3, 20.7));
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
