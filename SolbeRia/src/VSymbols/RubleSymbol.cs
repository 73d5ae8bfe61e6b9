/*
 * Outlines the ruble sign for currency icons as two closed layers of path elements on a 0 to 100
 * grid. Layer 1 is the full glyph outline. Layer 0 is a closed loop inside its bowl that shares
 * the stem edge at x 39.1. Vectors returns a new list that is filled only for Index 0 or 1, and
 * Count reports 2 to match.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	/// <summary>
	/// ruble-symbol
	/// category currency-icons
	/// </summary>
	public class RubleSymbol : AVSymbol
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
				return Symbols.Ruble;
			}
		}
		#endregion properties




		#region methods
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> vectors = new List<IVElement>();
			// Layer 0 is bounded by x 39.1 to 78.6 and y 15.1 to 46.9, which places it inside the
			// bowl of layer 1 (x 39.1 to 95.5, y 0 to 62.1).
			if (Index == 0)
			{
				vectors.Add(new VMove(78.6, 31));
				vectors.Add(new VCurve(74, 19.5, 3.2, -21.3));
				vectors.Add(new VCurve(61.9, 15.1, -4.8, -19.9));
				vectors.Add(new VLine(39.1, 15.1));
				vectors.Add(new VLine(39.1, 46.9));
				vectors.Add(new VLine(61.9, 46.9));
				vectors.Add(new VCurve(74, 42.5, 4.8, -19.9));
				vectors.Add(new VCurve(78.6, 31, -3.2, -21.3));
				vectors.Add(new VClose());
			}
			// Layer 1 is traced from the bowl's far point at (95.5, 31), then along the stem side
			// at x 39.1 and out along the two crossbars.
			if (Index == 1)
			{
				vectors.Add(new VMove(95.5, 31));
				vectors.Add(new VCurve(86.5, 53.4, 2.8, 21.2));
				vectors.Add(new VCurve(63.3, 62.1, -3.8, 20.1));
				vectors.Add(new VLine(39.1, 62.1));
				vectors.Add(new VLine(39.1, 70.5));
				// The lower crossbar covers y 70.5 to 84.1 and reaches x 77.3 on this side and x
				// 4.5 on the other, with rounded corners.
				vectors.Add(new VLine(75, 70.5));
				vectors.Add(new VCurve(76.6, 71.1, 2.8, 20.7));
				vectors.Add(new VCurve(77.3, 72.7, -2.8, 20.7));
				vectors.Add(new VLine(77.3, 81.8));
				vectors.Add(new VCurve(76.6, 83.5, 2.8, 20.7));
				vectors.Add(new VCurve(75, 84.1, -2.8, 20.7));
				vectors.Add(new VLine(39.1, 84.1));
				vectors.Add(new VLine(39.1, 97.7));
				vectors.Add(new VCurve(38.5, 99.4, 2, 21.5));
				vectors.Add(new VCurve(36.9, 100, 0.2, 19.9));
				// The stem, between x 22.7 and 39.1, runs out to y 100.
				vectors.Add(new VLine(25, 100));
				vectors.Add(new VCurve(23.4, 99.4, 2.8, 20.7));
				vectors.Add(new VCurve(22.7, 97.7, -2.8, 20.7));
				vectors.Add(new VLine(22.7, 84.1));
				vectors.Add(new VLine(6.8, 84.1));
				vectors.Add(new VCurve(5.2, 83.5, 2.8, 20.7));
				vectors.Add(new VCurve(4.5, 81.8, -2.8, 20.7));
				vectors.Add(new VLine(4.5, 72.7));
				vectors.Add(new VCurve(5.2, 71.1, 2.8, 20.7));
				vectors.Add(new VCurve(6.8, 70.5, -2.8, 20.7));
				vectors.Add(new VLine(22.7, 70.5));
				vectors.Add(new VLine(22.7, 62.1));
				// The upper crossbar covers y 46.9 to 62.1 and extends from the stem only on the x
				// 4.5 side.
				vectors.Add(new VLine(6.8, 62.1));
				vectors.Add(new VCurve(5.2, 61.4, 2.8, 20.7));
				vectors.Add(new VCurve(4.5, 59.8, -2.8, 20.7));
				vectors.Add(new VLine(4.5, 49.2));
				vectors.Add(new VCurve(5.2, 47.6, -0.2, 19.9));
				vectors.Add(new VCurve(6.8, 46.9, -2, 21.5));
				vectors.Add(new VLine(22.7, 46.9));
				vectors.Add(new VLine(22.7, 2.3));
				vectors.Add(new VCurve(23.4, 0.6, 2.8, 20.7));
				vectors.Add(new VCurve(25, 0, -2.8, 20.7));
				vectors.Add(new VLine(63.3, 0));
				vectors.Add(new VCurve(86.5, 8.7, 3.8, 20.1));
				vectors.Add(new VCurve(95.5, 31, -2.8, 21.2));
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
			// Matches the Index 0 and 1 branches in Vectors.
			get => 2;
		}
		#endregion indexer
	}
}
