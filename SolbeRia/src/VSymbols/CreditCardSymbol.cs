/*
 * Supplies one payment icon as five closed outlines on a 0 to 100 grid: a rounded outer body, two
 * inner panels and two small bars. Vectors returns a new list for one index from 0 to Count - 1,
 * and an empty list for any other index.
 */
using System;
using System.Collections.Generic;
using SolbeRia.Art.VSymbols;

namespace SolbeRia.Art.VSymbols
{
	public class CreditCardSymbol : AVSymbol
	{
		public override SymbolCategories Category
		{
			get { return SymbolCategories.PaymentIcons; }

		}
		public override Symbols Name
		{
			get { return Symbols.CreditCard; }

		}

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			var l = new List<IVElement>();
			switch (Index)
			{
				// Outer body spanning x 0 to 100 and y 10 to 90, with curves at each corner.
				case 0:
					l.Add(new VMove(91.7, 10));
					l.Add(new VCurve(97.6, 12.4, -0.2, 20.7));
					l.Add(new VCurve(100, 18.3, 0.2, 20.7));
					l.Add(new VLine(100, 81.7));
					l.Add(new VCurve(97.6, 87.6, -0.2, 20.7));
					l.Add(new VCurve(91.7, 90, 0.2, 20.7));
					l.Add(new VLine(8.3, 90));
					l.Add(new VCurve(2.4, 87.6, -0.2, 20.7));
					l.Add(new VCurve(0, 81.7, 0.2, 20.7));
					l.Add(new VLine(0, 18.3));
					l.Add(new VCurve(2.4, 12.4, -0.2, 20.7));
					l.Add(new VCurve(8.3, 10, 0.2, 20.7));
					l.Add(new VLine(91.7, 10));
					l.Add(new VClose());
					break;
				// Cases 1 and 2 are inset 6.7 from the body: 0 + 6.7 = 6.7, 100 - 6.7 = 93.3, 10 +
				// 6.7 = 16.7 and 90 - 6.7 = 83.3. The band from y 30 to 50 belongs to neither.
				case 1:
					l.Add(new VMove(8.3, 16.7));
					l.Add(new VCurve(7.2, 17.2, -1, -20.7));
					l.Add(new VCurve(6.7, 18.3, 1, -20.7));
					l.Add(new VLine(6.7, 30));
					l.Add(new VLine(93.3, 30));
					l.Add(new VLine(93.3, 18.3));
					l.Add(new VCurve(92.8, 17.2, -1, -20.7));
					l.Add(new VCurve(91.7, 16.7, 1, -20.7));
					l.Add(new VLine(8.3, 16.7));
					l.Add(new VClose());
					break;
				case 2:
					l.Add(new VMove(91.7, 83.3));
					l.Add(new VCurve(92.8, 82.8, -1, -20.7));
					l.Add(new VCurve(93.3, 81.7, 1, -20.7));
					l.Add(new VLine(93.3, 50));
					l.Add(new VLine(6.7, 50));
					l.Add(new VLine(6.7, 81.7));
					l.Add(new VCurve(7.2, 82.8, -1, -20.7));
					l.Add(new VCurve(8.3, 83.3, 1, -20.7));
					l.Add(new VLine(91.7, 83.3));
					l.Add(new VClose());
					break;
				// Cases 3 and 4 are bars at y 70 to 76.7, inside the y range of case 2 from 50 to
				// 83.3. Their widths are 26.7 - 13.3 = 13.4 and 53.3 - 33.3 = 20.
				case 3:
					l.Add(new VMove(13.3, 76.7));
					l.Add(new VLine(13.3, 70));
					l.Add(new VLine(26.7, 70));
					l.Add(new VLine(26.7, 76.7));
					l.Add(new VLine(13.3, 76.7));
					l.Add(new VClose());
					break;
				case 4:
					l.Add(new VMove(33.3, 76.7));
					l.Add(new VLine(33.3, 70));
					l.Add(new VLine(53.3, 70));
					l.Add(new VLine(53.3, 76.7));
					l.Add(new VLine(33.3, 76.7));
					l.Add(new VClose());
					break;
			}
			return l;
		}

		/// <summary>
		/// Must match cases 0 to 4 in Vectors.
		/// </summary>
		public override int Count
		{
			get { return 5; }
		}
	}
}
