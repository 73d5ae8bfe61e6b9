/*
 * Outlines the rupee sign for currency icons as one closed path on a 0 to 100 grid, mixing
 * straight edges with curves for the rounded corners and the bowl. Vectors returns a new list that
 * is filled only when Index is 0, and Count stays at 1 to match. The path starts and ends at
 * (81.9, 24.3) and finishes with VClose.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	/// <summary>
	/// rupee-symbol
	/// category currency-icons
	/// </summary>
	public class RupeeSymbol : AVSymbol
	{
		#region properties
		public override SymbolCategories Category
		{
			get
			{
				return SymbolCategories.CurrencyIcons;
			}
		}



		public override Symbols Name
		{
			get
			{
				return Symbols.Rupee;
			}
		}
		#endregion properties




		#region methods
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> vectors = new List<IVElement>();
			// The single layer runs round the second bar (y 22 to 33.8), down the diagonal leg,
			// back along the bowl and then round the first bar (y 0 to 11.8).
			if (Index == 0)
			{
				vectors.Add(new VMove(81.9, 24.3));
				vectors.Add(new VLine(81.9, 31.5));
				vectors.Add(new VCurve(81.2, 33.2, 2.8, 20.7));
				vectors.Add(new VCurve(79.6, 33.8, -2.8, 20.7));
				vectors.Add(new VLine(67.7, 33.8));
				// From the second bar, the outline curves out to the leg, which ends on y 100.
				vectors.Add(new VCurve(58.5, 50.4, 1.4, 18.5));
				vectors.Add(new VCurve(38.9, 58.2, -5.6, 14.9));
				vectors.Add(new VCurve(71.5, 96.3, -15.4, 1.6));
				vectors.Add(new VCurve(71.8, 98.7, 1.2, 35.2));
				vectors.Add(new VCurve(69.7, 100, -2.3, 32.4));
				// The foot of the leg is a straight edge on y 100 between x 55.9 and 69.7, 13.8
				// wide.
				vectors.Add(new VLine(55.9, 100));
				vectors.Add(new VCurve(54.1, 99.1, 2, 25));
				vectors.Add(new VCurve(18.8, 58.6, 13.1, -1.4));
				vectors.Add(new VCurve(18.1, 57, -0.6, 20.7));
				vectors.Add(new VLine(18.1, 48));
				vectors.Add(new VCurve(18.8, 46.4, -1, 20.7));
				vectors.Add(new VCurve(20.4, 45.7, 1, 20.7));
				vectors.Add(new VLine(28.3, 45.7));
				// This returns along the bowl to meet the second bar at (50.7, 33.8).
				vectors.Add(new VCurve(43.4, 42.7, 9.7, -12.1));
				vectors.Add(new VCurve(50.7, 33.8, 2.1, -21.6));
				vectors.Add(new VLine(20.4, 33.8));
				vectors.Add(new VCurve(18.8, 33.2, 2.8, 20.7));
				vectors.Add(new VCurve(18.1, 31.5, -2.8, 20.7));
				vectors.Add(new VLine(18.1, 24.3));
				vectors.Add(new VCurve(18.8, 22.7, 2.8, 20.7));
				vectors.Add(new VCurve(20.4, 22, -2.8, 20.7));
				// Between the bars, the gap from y 14 to 22 is closed on this side by a curve from
				// (49.7, 22) to (30.7, 14).
				vectors.Add(new VLine(49.7, 22));
				vectors.Add(new VCurve(30.7, 14, -16.8, -28.2));
				vectors.Add(new VLine(20.4, 14));
				vectors.Add(new VCurve(18.8, 13.3, -1, 20.7));
				vectors.Add(new VCurve(18.1, 11.7, 1, 20.7));
				vectors.Add(new VLine(18.1, 2.3));
				vectors.Add(new VCurve(18.8, 0.6, 2.8, 20.7));
				vectors.Add(new VCurve(20.4, 0, -2.8, 20.7));
				// This is the y 0 edge of the first bar, from x 20.4 to 79.5, between its rounded
				// corners.
				vectors.Add(new VLine(79.5, 0));
				vectors.Add(new VCurve(81.1, 0.6, 2.8, 20.7));
				vectors.Add(new VCurve(81.7, 2.3, -2.8, 20.7));
				vectors.Add(new VLine(81.7, 9.5));
				vectors.Add(new VCurve(81.1, 11.2, 2.8, 20.7));
				vectors.Add(new VCurve(79.5, 11.8, -2.8, 20.7));
				vectors.Add(new VLine(62.9, 11.8));
				// The curve from (62.9, 11.8) to (67.5, 22) links the first bar to the second on
				// the x 81 side, before the last corner returns to the start point.
				vectors.Add(new VCurve(67.5, 22, -2.5, 11.5));
				vectors.Add(new VLine(79.6, 22));
				vectors.Add(new VCurve(81.2, 22.7, 2.8, 20.7));
				vectors.Add(new VCurve(81.9, 24.3, -2.8, 20.7));
				vectors.Add(new VClose());
			}
			return vectors;
		}
		#endregion methods




		#region indexer
		/// <summary>
		/// Number of vertex layers
		/// </summary>
		public override int Count
		{
			// Matches the single Index 0 branch of Vectors.
			get => 1;
		}
		#endregion indexer
	}
}
