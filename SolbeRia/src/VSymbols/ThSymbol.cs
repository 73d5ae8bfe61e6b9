/*
 * Supplies the vector outline of the Th symbol as nine separately fetched pieces, each a closed
 * rounded rectangle, laid out in a three-by-three grid inside a 0–100 coordinate box. A caller
 * reads Count and then calls Vectors once for each Index from 0 to Count − 1, collecting the
 * pieces. Category and Name identify the symbol. The pieces share no state: each call builds a new
 * list from literal coordinates, so calls can come in any order and can repeat.
 */
namespace SolbeRia.Art.VSymbols
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Every override returns constant data; the only per-call work is filling a list in Vectors.
	/// </summary>
	public class ThSymbol : AVSymbol
	{
		/// <summary>
		/// Fixed grouping for this symbol; the getter returns TextEditorIcons on every read.
		/// </summary>
		public override SymbolCategories Category {
			get { return SymbolCategories.TextEditorIcons; }
		}

		/// <summary>
		/// Pairs this class with the Symbols.Th enum member; the value never changes.
		/// </summary>
		public override Symbols Name {
			get { return Symbols.Th; }
		}

		/// <summary>
		/// Returns the path for one grid tile chosen by Index. Every tile follows the same steps.
		/// It starts with VMove to a point on the right edge and runs VLine along that edge. Each
		/// corner takes two VCurves through an intermediate point, followed by VLine along the next
		/// edge, and so on. It finishes with two VCurves whose last coordinates repeat the VMove
		/// point, then VClose. Tiles are 28.6 wide and 21.4 tall; for tile 0, 67.9 + 21.4 = 89.3.
		/// </summary>
		public override List<IVElement> Vectors (int Index, IVIconElementOptions Options)
		{
			// A new list is made on every call, so a caller that changes the returned list does
			// not affect later calls.
			List<IVElement> _vectors = new List<IVElement> ();

			// Index order runs along the grid's diagonals rather than row by row: 0; then 1 and 2;
			// then 3, 4 and 5; then 6 and 7; then 8. Columns span x 0–28.6, 35.7–64.3 and
			// 71.4–100, with 7.1-unit gaps. Rows span y 10.7–32.1, 39.3–60.7 and 67.9–89.3, with
			// 7.2-unit gaps.
			switch (Index) {
			// Left column, highest-y row (x 0–28.6, y 67.9–89.3). The straight edges stop 5.4
			// short of each corner horizontally, at 5.4 and 23.2 = 28.6 − 5.4. The corner curve
			// passes through (1.6, 69.4) between (0, 73.2) and (5.4, 67.9).
			case 0:
				_vectors.Add (new VMove (28.6, 73.2));
				_vectors.Add (new VLine (28.6, 83.9));
				_vectors.Add (new VCurve (27, 87.7, 0.3, 20.7));
				_vectors.Add (new VCurve (23.2, 89.3, -0.3, 20.7));
				_vectors.Add (new VLine (5.4, 89.3));
				_vectors.Add (new VCurve (1.6, 87.7, 0.3, 20.7));
				_vectors.Add (new VCurve (0, 83.9, -0.3, 20.7));
				_vectors.Add (new VLine (0, 73.2));
				_vectors.Add (new VCurve (1.6, 69.4, 0.3, 20.7));
				_vectors.Add (new VCurve (5.4, 67.9, -0.3, 20.7));
				_vectors.Add (new VLine (23.2, 67.9));
				_vectors.Add (new VCurve (27, 69.4, 0.3, 20.7));
				_vectors.Add (new VCurve (28.6, 73.2, -0.3, 20.7));
				_vectors.Add (new VClose ());
				break;
			// Left column, middle row: the same shape as tile 0 moved by 28.6 in y (73.2 − 28.6 =
			// 44.6).
			case 1:
				_vectors.Add (new VMove (28.6, 44.6));
				_vectors.Add (new VLine (28.6, 55.4));
				_vectors.Add (new VCurve (27, 59.2, 0.3, 20.7));
				_vectors.Add (new VCurve (23.2, 60.7, -0.3, 20.7));
				_vectors.Add (new VLine (5.4, 60.7));
				_vectors.Add (new VCurve (1.6, 59.2, 0.3, 20.7));
				_vectors.Add (new VCurve (0, 55.4, -0.3, 20.7));
				_vectors.Add (new VLine (0, 44.6));
				_vectors.Add (new VCurve (1.6, 40.8, 0.3, 20.7));
				_vectors.Add (new VCurve (5.4, 39.3, -0.3, 20.7));
				_vectors.Add (new VLine (23.2, 39.3));
				_vectors.Add (new VCurve (27, 40.8, 0.3, 20.7));
				_vectors.Add (new VCurve (28.6, 44.6, -0.3, 20.7));
				_vectors.Add (new VClose ());
				break;
			// Middle column, highest-y row: tile 0 shifted by 35.7 in x (28.6 + 35.7 = 64.3).
			case 2:
				_vectors.Add (new VMove (64.3, 73.2));
				_vectors.Add (new VLine (64.3, 83.9));
				_vectors.Add (new VCurve (62.7, 87.7, 0.3, 20.7));
				_vectors.Add (new VCurve (58.9, 89.3, -0.3, 20.7));
				_vectors.Add (new VLine (41.1, 89.3));
				_vectors.Add (new VCurve (37.3, 87.7, 0.3, 20.7));
				_vectors.Add (new VCurve (35.7, 83.9, -0.3, 20.7));
				_vectors.Add (new VLine (35.7, 73.2));
				_vectors.Add (new VCurve (37.3, 69.4, 0.3, 20.7));
				_vectors.Add (new VCurve (41.1, 67.9, -0.3, 20.7));
				_vectors.Add (new VLine (58.9, 67.9));
				_vectors.Add (new VCurve (62.7, 69.4, 0.3, 20.7));
				_vectors.Add (new VCurve (64.3, 73.2, -0.3, 20.7));
				_vectors.Add (new VClose ());
				break;
			// Left column, lowest-y row: tile 0 shifted by 57.1 in y (73.2 − 57.1 = 16.1).
			case 3:
				_vectors.Add (new VMove (28.6, 16.1));
				_vectors.Add (new VLine (28.6, 26.8));
				_vectors.Add (new VCurve (27, 30.6, 0.3, 20.7));
				_vectors.Add (new VCurve (23.2, 32.1, -0.3, 20.7));
				_vectors.Add (new VLine (5.4, 32.1));
				_vectors.Add (new VCurve (1.6, 30.6, 0.3, 20.7));
				_vectors.Add (new VCurve (0, 26.8, -0.3, 20.7));
				_vectors.Add (new VLine (0, 16.1));
				_vectors.Add (new VCurve (1.6, 12.3, 0.3, 20.7));
				_vectors.Add (new VCurve (5.4, 10.7, -0.3, 20.7));
				_vectors.Add (new VLine (23.2, 10.7));
				_vectors.Add (new VCurve (27, 12.3, 0.3, 20.7));
				_vectors.Add (new VCurve (28.6, 16.1, -0.3, 20.7));
				_vectors.Add (new VClose ());
				break;
			// Middle column, middle row: tile 1 shifted by 35.7 in x.
			case 4:
				_vectors.Add (new VMove (64.3, 44.6));
				_vectors.Add (new VLine (64.3, 55.4));
				_vectors.Add (new VCurve (62.7, 59.2, 0.3, 20.7));
				_vectors.Add (new VCurve (58.9, 60.7, -0.3, 20.7));
				_vectors.Add (new VLine (41.1, 60.7));
				_vectors.Add (new VCurve (37.3, 59.2, 0.3, 20.7));
				_vectors.Add (new VCurve (35.7, 55.4, -0.3, 20.7));
				_vectors.Add (new VLine (35.7, 44.6));
				_vectors.Add (new VCurve (37.3, 40.8, 0.3, 20.7));
				_vectors.Add (new VCurve (41.1, 39.3, -0.3, 20.7));
				_vectors.Add (new VLine (58.9, 39.3));
				_vectors.Add (new VCurve (62.7, 40.8, 0.3, 20.7));
				_vectors.Add (new VCurve (64.3, 44.6, -0.3, 20.7));
				_vectors.Add (new VClose ());
				break;
			// Right column, highest-y row; its right edge sits at x = 100, the limit of the box.
			case 5:
				_vectors.Add (new VMove (100, 73.2));
				_vectors.Add (new VLine (100, 83.9));
				_vectors.Add (new VCurve (98.4, 87.7, 0.3, 20.7));
				_vectors.Add (new VCurve (94.6, 89.3, -0.3, 20.7));
				_vectors.Add (new VLine (76.8, 89.3));
				_vectors.Add (new VCurve (73, 87.7, 0.3, 20.7));
				_vectors.Add (new VCurve (71.4, 83.9, -0.3, 20.7));
				_vectors.Add (new VLine (71.4, 73.2));
				_vectors.Add (new VCurve (73, 69.4, 0.3, 20.7));
				_vectors.Add (new VCurve (76.8, 67.9, -0.3, 20.7));
				_vectors.Add (new VLine (94.6, 67.9));
				_vectors.Add (new VCurve (98.4, 69.4, 0.3, 20.7));
				_vectors.Add (new VCurve (100, 73.2, -0.3, 20.7));
				_vectors.Add (new VClose ());
				break;
			// Middle column, lowest-y row: tile 3 shifted by 35.7 in x.
			case 6:
				_vectors.Add (new VMove (64.3, 16.1));
				_vectors.Add (new VLine (64.3, 26.8));
				_vectors.Add (new VCurve (62.7, 30.6, 0.3, 20.7));
				_vectors.Add (new VCurve (58.9, 32.1, -0.3, 20.7));
				_vectors.Add (new VLine (41.1, 32.1));
				_vectors.Add (new VCurve (37.3, 30.6, 0.3, 20.7));
				_vectors.Add (new VCurve (35.7, 26.8, -0.3, 20.7));
				_vectors.Add (new VLine (35.7, 16.1));
				_vectors.Add (new VCurve (37.3, 12.3, 0.3, 20.7));
				_vectors.Add (new VCurve (41.1, 10.7, -0.3, 20.7));
				_vectors.Add (new VLine (58.9, 10.7));
				_vectors.Add (new VCurve (62.7, 12.3, 0.3, 20.7));
				_vectors.Add (new VCurve (64.3, 16.1, -0.3, 20.7));
				_vectors.Add (new VClose ());
				break;
			// Right column, middle row: tile 4 shifted by another 35.7 in x (64.3 + 35.7 = 100).
			case 7:
				_vectors.Add (new VMove (100, 44.6));
				_vectors.Add (new VLine (100, 55.4));
				_vectors.Add (new VCurve (98.4, 59.2, 0.3, 20.7));
				_vectors.Add (new VCurve (94.6, 60.7, -0.3, 20.7));
				_vectors.Add (new VLine (76.8, 60.7));
				_vectors.Add (new VCurve (73, 59.2, 0.3, 20.7));
				_vectors.Add (new VCurve (71.4, 55.4, -0.3, 20.7));
				_vectors.Add (new VLine (71.4, 44.6));
				_vectors.Add (new VCurve (73, 40.8, 0.3, 20.7));
				_vectors.Add (new VCurve (76.8, 39.3, -0.3, 20.7));
				_vectors.Add (new VLine (94.6, 39.3));
				_vectors.Add (new VCurve (98.4, 40.8, 0.3, 20.7));
				_vectors.Add (new VCurve (100, 44.6, -0.3, 20.7));
				_vectors.Add (new VClose ());
				break;
			// Right column, lowest-y row; the last tile, matching Count − 1 = 8.
			case 8:
				_vectors.Add (new VMove (100, 16.1));
				_vectors.Add (new VLine (100, 26.8));
				_vectors.Add (new VCurve (98.4, 30.6, 0.3, 20.7));
				_vectors.Add (new VCurve (94.6, 32.1, -0.3, 20.7));
				_vectors.Add (new VLine (76.8, 32.1));
				_vectors.Add (new VCurve (73, 30.6, 0.3, 20.7));
				_vectors.Add (new VCurve (71.4, 26.8, -0.3, 20.7));
				_vectors.Add (new VLine (71.4, 16.1));
				_vectors.Add (new VCurve (73, 12.3, 0.3, 20.7));
				_vectors.Add (new VCurve (76.8, 10.7, -0.3, 20.7));
				_vectors.Add (new VLine (94.6, 10.7));
				_vectors.Add (new VCurve (98.4, 12.3, 0.3, 20.7));
				_vectors.Add (new VCurve (100, 16.1, -0.3, 20.7));
				_vectors.Add (new VClose ());
				break;
			// Any Index outside 0–8, negatives included, lands here and yields an empty list
			// rather than an exception.
			default:
				break;
			}
			return _vectors;
		}

		/// <summary>
		/// Must equal the number of populated cases, 0 through 8. A larger value without a new case
		/// would make the extra indices return empty lists.
		/// </summary>
		public override int Count {
			get {
				return 9;
			}
		}

	}
}
