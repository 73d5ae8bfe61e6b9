/*
 * Supplies the ThumbsDown hand icon as three closed outlines in a 0–100 box, fetched one at a time
 * by Index from 0 to Count − 1. Piece 0 is a small round loop, and piece 1 is a tall rounded
 * rectangle that surrounds it. Piece 2 is the larger outline to the right of the rectangle. Each
 * call to Vectors builds a fresh list from fixed coordinates, so no state is shared between calls.
 */
namespace SolbeRia.Art.VSymbols
{
	using System;
	using System.Collections.Generic;

	public class ThumbsDownSymbol : AVSymbol
	{
		public override SymbolCategories Category {
			get { return SymbolCategories.HandIcons; }
		}

		public override Symbols Name {
			get { return Symbols.ThumbsDown; }
		}

		/// <summary>
		/// Each case starts with VMove and ends with VClose, and its final VCurve returns to the
		/// starting coordinates. Every piece is therefore a closed loop on its own and can be drawn
		/// without the others.
		/// </summary>
		public override List<IVElement> Vectors (int Index, IVIconElementOptions Options)
		{
			List<IVElement> _vectors = new List<IVElement> ();

			switch (Index) {
			// Loop of eight VCurves through points 4 units from (12, 22): (16, 22), (12, 26), (8,
			// 22) and (12, 18), with diagonal points such as (14.8, 24.8) between them. It lies
			// inside the case 1 rectangle, since x 8–16 falls within 0–26 and y 18–26 within
			// 10–58.
			case 0:
				_vectors.Add (new VMove (16, 22));
				_vectors.Add (new VCurve (14.8, 24.8, -1, 20.7));
				_vectors.Add (new VCurve (12, 26, 1, 20.7));
				_vectors.Add (new VCurve (9.2, 24.8, 0.5, 21.1));
				_vectors.Add (new VCurve (8, 22, 0.6, 20.3));
				_vectors.Add (new VCurve (9.2, 19.2, 0.9, 20.7));
				_vectors.Add (new VCurve (12, 18, -0.9, 20.7));
				_vectors.Add (new VCurve (14.8, 19.2, -0.6, 20.3));
				_vectors.Add (new VCurve (16, 22, -0.5, 21.1));
				_vectors.Add (new VClose ());
				break;
			// Rounded rectangle spanning x 0–26 and y 10–58. The straight edges stop 4 units from
			// each corner, for example at y 14 and 54 on the sides and at x 4 and 22 on the ends.
			case 1:
				_vectors.Add (new VMove (26, 54));
				_vectors.Add (new VLine (26, 14));
				_vectors.Add (new VCurve (24.8, 11.2, -1, -20.7));
				_vectors.Add (new VCurve (22, 10, 1, -20.7));
				_vectors.Add (new VLine (4, 10));
				_vectors.Add (new VCurve (1.2, 11.2, -1, -20.7));
				_vectors.Add (new VCurve (0, 14, 1, -20.7));
				_vectors.Add (new VLine (0, 54));
				_vectors.Add (new VCurve (1.2, 56.8, -1, -20.7));
				_vectors.Add (new VCurve (4, 58, 1, -20.7));
				_vectors.Add (new VLine (22, 58));
				_vectors.Add (new VCurve (24.8, 56.8, -1, -20.7));
				_vectors.Add (new VCurve (26, 54, 1, -20.7));
				_vectors.Add (new VClose ());
				break;
			// Longest outline, spanning x 30–100 and y 2–98. Its straight left edge at x = 30
			// leaves a 4-unit gap from the rectangle's right edge at x = 26, so the two pieces do
			// not overlap. Three VLine steps along y = 2 (69.1, 73.8, 76.1) make its flat run at
			// the lowest y.
			case 2:
				_vectors.Add (new VMove (96.6, 44.7));
				_vectors.Add (new VCurve (100, 54, -2, 19.2));
				_vectors.Add (new VCurve (96.4, 62.4, -0.8, 20.2));
				_vectors.Add (new VCurve (88, 66, 0.8, 20.8));
				_vectors.Add (new VLine (70.7, 66));
				_vectors.Add (new VCurve (71.2, 67.5, 7.5, -2.5));
				_vectors.Add (new VCurve (71.9, 68.9, -6.4, -3.6));
				_vectors.Add (new VCurve (72.5, 70, 17.5, 1.4));
				_vectors.Add (new VCurve (74.2, 73.6, 15.2, 0.7));
				_vectors.Add (new VCurve (75.4, 77.2, -14.6, 3.9));
				_vectors.Add (new VCurve (76, 82, 1.2, 6.4));
				_vectors.Add (new VCurve (76, 84.4, 11.5, 0.8));
				_vectors.Add (new VCurve (75.7, 87.3, -17, 2.6));
				_vectors.Add (new VCurve (74.9, 90.4, 8.8, 5.1));
				_vectors.Add (new VCurve (73.4, 93.2, -8.5, 5.5));
				_vectors.Add (new VCurve (70.9, 95.7, 1.6, 10.2));
				_vectors.Add (new VCurve (67.2, 97.3, -7.6, 7.5));
				_vectors.Add (new VCurve (62, 98, -4.9, 7));
				_vectors.Add (new VCurve (59.2, 96.8, -1, 20.7));
				_vectors.Add (new VCurve (57.1, 93.7, -4, 8.8));
				_vectors.Add (new VCurve (55.8, 90.4, 9.4, 4.6));
				_vectors.Add (new VCurve (55.1, 86.6, -13.6, 1.6));
				_vectors.Add (new VCurve (54.2, 82.8, 19.3, -0.6));
				_vectors.Add (new VCurve (53.1, 79.8, -13.3, -4));
				_vectors.Add (new VCurve (51.2, 76.8, 6.4, -9.4));
				_vectors.Add (new VCurve (44.9, 69.3, -20.4, 2.5));
				_vectors.Add (new VCurve (38.6, 61.8, 1.1, -2.2));
				_vectors.Add (new VCurve (33.8, 58.1, 29, -13.7));
				_vectors.Add (new VCurve (31.1, 56.8, -0.8, 18.8));
				_vectors.Add (new VCurve (30, 54.1, 0.9, 20.3));
				_vectors.Add (new VLine (30, 14));
				_vectors.Add (new VCurve (31.2, 11.2, -0.6, 21.1));
				_vectors.Add (new VCurve (34, 10, 0.5, 19.2));
				_vectors.Add (new VCurve (43.9, 7.3, -29.3, -5.1));
				_vectors.Add (new VCurve (51.4, 4.8, 14.1, 0.6));
				_vectors.Add (new VCurve (59, 3, -13.6, 2.4));
				_vectors.Add (new VCurve (68, 2, 4.7, 4.9));
				_vectors.Add (new VLine (69.1, 2));
				_vectors.Add (new VLine (73.8, 2));
				_vectors.Add (new VLine (76.1, 2));
				_vectors.Add (new VCurve (88.4, 6.9, 8.7, 22.2));
				_vectors.Add (new VCurve (91.4, 18.2, -6.4, 20.2));
				_vectors.Add (new VCurve (94.8, 24.1, -2.5, 14.2));
				_vectors.Add (new VCurve (94.8, 31.4, 2.1, 14.5));
				_vectors.Add (new VCurve (97.5, 39.9, 0.1, 17.8));
				_vectors.Add (new VCurve (96.6, 44.7, -9.5, 8));
				_vectors.Add (new VClose ());
				break;
			// Index 3 or more, or any negative Index, gives an empty list.
			default:
				break;
			}
			return _vectors;
		}

		/// <summary>
		/// Matches the three populated cases, 0 to 2; changing one without the other leaves pieces
		/// unreachable or empty.
		/// </summary>
		public override int Count {
			get {
				return 3;
			}
		}

	}
}
