/*
 * Builds a genderless icon as two concentric closed paths centred on (50, 50) in a 0 to 100 box.
 * Index 0 is a 16-point inner ring and index 1 a 12-point outer ring. Other indices give an empty
 * list, and Count reports two.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	/// <summary>'Genderless' Symbol</summary>
	public class GenderlessSymbol : AVSymbol
	{
		/// <inheritdoc />
		public override SymbolCategories Category =>
			SymbolCategories.GenderIcons;

		/// <inheritdoc />
		public override Symbols Name =>
			Symbols.Genderless;

		/// <inheritdoc />
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			var items = new List<IVElement>();
			switch (Index)
			{
				case 0:
					// The points lie on a circle of radius 41.7 (50.0 − 8.3), one every 22.5
					// degrees. For example, (79.5, 20.5) is 29.5 across and 29.5 up, and sqrt(2 ×
					// 29.5²) ≈ 41.7.
					items.Add(new VMove(50.0, 8.3));
					items.Add(new VCurve(33.8, 11.7, 0.2, -10.3));
					items.Add(new VCurve(20.5, 20.5, 1.7, -9.6));
					items.Add(new VCurve(11.7, 33.8, -1.7, -9.6));
					items.Add(new VCurve(8.3, 50.0, -0.2, -10.3));
					items.Add(new VCurve(11.7, 66.2, 0.2, -10.3));
					items.Add(new VCurve(20.5, 79.5, 1.7, -9.6));
					items.Add(new VCurve(33.8, 88.3, -1.7, -9.6));
					items.Add(new VCurve(50.0, 91.7, -0.2, -10.3));
					items.Add(new VCurve(66.2, 88.3, 0.2, -10.3));
					items.Add(new VCurve(79.5, 79.5, 1.7, -9.6));
					items.Add(new VCurve(88.3, 66.2, -1.7, -9.6));
					items.Add(new VCurve(91.7, 50.0, -0.2, -10.3));
					items.Add(new VCurve(88.3, 33.8, 0.2, -10.3));
					items.Add(new VCurve(79.5, 20.5, 1.7, -9.6));
					items.Add(new VCurve(66.2, 11.7, -1.7, -9.6));
					items.Add(new VCurve(50.0, 8.3, -0.2, -10.3));
					items.Add(new VClose());
					break;

				case 1:
					// The outer ring has radius 50 and touches all four edges of the box, with a
					// point every 30 degrees. For example, (93.3, 75.1) is 43.3 across and 25.1
					// down from the centre.
					items.Add(new VMove(100.0, 50.0));
					items.Add(new VCurve(93.3, 75.1, 0.6, 13.5));
					items.Add(new VCurve(75.1, 93.3, 0.0, 13.1));
					items.Add(new VCurve(50.0, 100.0, -0.6, 13.5));
					items.Add(new VCurve(24.9, 93.3, 0.6, 13.5));
					items.Add(new VCurve(6.7, 75.1, 0.0, 13.1));
					items.Add(new VCurve(0.0, 50.0, -0.6, 13.5));
					items.Add(new VCurve(6.7, 24.9, 0.6, 13.5));
					items.Add(new VCurve(24.9, 6.7, 0.0, 13.1));
					items.Add(new VCurve(50.0, 0.0, -0.6, 13.5));
					items.Add(new VCurve(75.1, 6.7, 0.6, 13.5));
					items.Add(new VCurve(93.3, 24.9, 0.0, 13.1));
					items.Add(new VCurve(100.0, 50.0, -0.6, 13.5));
					items.Add(new VClose());
					break;
			}
			// An unmatched Index reaches this line with an empty list.
			return items;
		}

		/// <inheritdoc />
		public override int Count =>
			2;
	}
}
