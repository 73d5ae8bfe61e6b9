/*
 * Supplies the ThumbsODown hand icon as three closed outlines in a 0–100 box, read one at a time
 * by Index from 0 to Count − 1. Piece 2 is the outer outline, spanning x 3.8–96.2 and y 0–100.
 * Piece 1 is a second outline that lies wholly inside it, and piece 0 is a small round loop in the
 * corner nearest (0, 0). Vectors builds a new list on every call from constant coordinates, so
 * callers may request pieces in any order.
 */
namespace SolbeRia.Art.VSymbols
{
	using System;
	using System.Collections.Generic;

	public class ThumbsODownSymbol : AVSymbol
	{
		public override SymbolCategories Category {
			get { return SymbolCategories.HandIcons; }
		}

		public override Symbols Name {
			get { return Symbols.ThumbsODown; }
		}

		/// <summary>
		/// Each case opens with VMove and ends with VClose after a last VCurve that returns to the
		/// opening coordinates. Each piece is therefore a closed path that can be drawn
		/// independently of the others.
		/// </summary>
		public override List<IVElement> Vectors (int Index, IVIconElementOptions Options)
		{
			List<IVElement> _vectors = new List<IVElement> ();

			switch (Index) {
			case 0:
				// Loop of eight VCurves through points about 3.8 units from (15.4, 19.2), such as
				// (19.2, 19.2) and (11.5, 19.2) on either side. It sits inside the left part of
				// the outer outline (x 3.8–28.8, y 7.7–61.5). It stays outside the inner outline,
				// whose leftmost edge is at x 26.9.
				_vectors.Add (new VMove (19.2, 19.2));
				_vectors.Add (new VCurve (18.1, 16.5, -1, -20.7));
				_vectors.Add (new VCurve (15.4, 15.4, 1, -20.7));
				_vectors.Add (new VCurve (12.7, 16.5, -1, -20.7));
				_vectors.Add (new VCurve (11.5, 19.2, 1, -20.7));
				_vectors.Add (new VCurve (12.7, 21.9, -1, -20.7));
				_vectors.Add (new VCurve (15.4, 23.1, 1, -20.7));
				_vectors.Add (new VCurve (18.1, 21.9, -1, -20.7));
				_vectors.Add (new VCurve (19.2, 19.2, 1, -20.7));
				_vectors.Add (new VClose ());
				break;
			case 1:
				// Inner outline, spanning x 26.9–88.5 and y 7.7–92.3. Its straight left edge runs
				// along x = 26.9 from y 15.4 to 53.8. Every point lies within the bounds of case
				// 2, so the two outlines nest.
				_vectors.Add (new VMove (88.5, 53.8));
				_vectors.Add (new VCurve (87.2, 49, -9.6, -10.7));
				_vectors.Add (new VCurve (84, 46.2, 15.3, -28.6));
				_vectors.Add (new VCurve (85.5, 43.3, -9, -10));
				_vectors.Add (new VCurve (86.1, 40, 6.4, -7.9));
				_vectors.Add (new VCurve (82.9, 32.8, -1.6, -21.5));
				_vectors.Add (new VCurve (84, 28.7, -0.2, -13.1));
				_vectors.Add (new VCurve (82.9, 24.2, -2.4, -11.3));
				_vectors.Add (new VCurve (80, 21.1, 4.8, -16.3));
				_vectors.Add (new VCurve (80.3, 17.7, 3.9, -4.1));
				_vectors.Add (new VCurve (77.4, 10.2, 8.6, -22.8));
				_vectors.Add (new VCurve (69.2, 7.7, -8.6, -17.7));
				_vectors.Add (new VLine (61.5, 7.7));
				_vectors.Add (new VCurve (41, 12.1, -13.4, -7.8));
				_vectors.Add (new VCurve (39.2, 12.7, -32.5, 0.6));
				_vectors.Add (new VCurve (37.1, 13.5, 17.6, 0.1));
				_vectors.Add (new VCurve (35, 14.2, -17, 0.6));
				_vectors.Add (new VCurve (32.7, 14.8, 12.3, 1.7));
				_vectors.Add (new VCurve (30.7, 15.2, -5.7, 1.9));
				_vectors.Add (new VCurve (28.8, 15.4, 9.1, 3.9));
				_vectors.Add (new VLine (26.9, 15.4));
				_vectors.Add (new VLine (26.9, 53.8));
				_vectors.Add (new VLine (28.8, 53.8));
				_vectors.Add (new VCurve (31, 54.4, -7.7, 10.7));
				_vectors.Add (new VCurve (33.4, 56, -6.1, 7.1));
				_vectors.Add (new VCurve (35.7, 58.1, 2.1, 1.3));
				_vectors.Add (new VCurve (38.1, 60.8, -7.9, 2.6));
				_vectors.Add (new VCurve (40.2, 63.3, 12.9, 0.7));
				_vectors.Add (new VCurve (42.1, 65.8, -10.7, 0.3));
				_vectors.Add (new VCurve (43.4, 67.6, 33.1, -0.3));
				_vectors.Add (new VCurve (48.1, 73.1, 23.3, -1.6));
				_vectors.Add (new VCurve (51.7, 79.7, -4, 12.4));
				_vectors.Add (new VCurve (53.5, 87.2, 3.4, 1.8));
				_vectors.Add (new VCurve (55.8, 92.3, 13.1, -14.1));
				_vectors.Add (new VCurve (63.5, 89.5, 16.1, -24.3));
				_vectors.Add (new VCurve (65.4, 80.8, -14.4, -14.2));
				_vectors.Add (new VCurve (62.5, 71.1, -16.3, -10.1));
				_vectors.Add (new VCurve (59.6, 61.5, 16.7, 10));
				_vectors.Add (new VLine (80.8, 61.5));
				_vectors.Add (new VCurve (86.1, 59.2, -2.7, -20.5));
				_vectors.Add (new VCurve (88.5, 53.8, 2.1, -20.9));
				_vectors.Add (new VClose ());
				break;
			case 2:
				// Outer outline, starting and ending at (96.2, 53.9). Its left side is a straight
				// edge at x = 3.8 from y 15.4 to 53.8, with rounded corners reaching x 11.5. Its
				// lowest point is the VLine run along y = 0 from x 62.6 to 69.3, and its highest
				// is (55.8, 100).
				_vectors.Add (new VMove (96.2, 53.9));
				_vectors.Add (new VCurve (91.6, 64.7, -1.2, 20.7));
				_vectors.Add (new VCurve (80.8, 69.2, 1, 20.7));
				_vectors.Add (new VLine (70.2, 69.2));
				_vectors.Add (new VCurve (73.1, 80.8, 4.4, 11.4));
				_vectors.Add (new VCurve (71, 91.9, 11.3, 11.5));
				_vectors.Add (new VCurve (64.8, 98, 1.1, 16.8));
				_vectors.Add (new VCurve (55.8, 100, -3.2, 11.4));
				_vectors.Add (new VCurve (50.4, 97.8, -1.5, 19.9));
				_vectors.Add (new VCurve (47.1, 92.8, -2.9, 10.4));
				_vectors.Add (new VCurve (45.6, 87.4, 5.9, 6.3));
				_vectors.Add (new VCurve (44.5, 82.3, -1.6, -3.5));
				_vectors.Add (new VCurve (42.7, 78.5, 11.8, -11.2));
				_vectors.Add (new VCurve (36.2, 70.9, -8.4, 2.7));
				_vectors.Add (new VCurve (28, 61.5, 29.8, -5.4));
				_vectors.Add (new VLine (11.5, 61.5));
				_vectors.Add (new VCurve (6.1, 59.3, 0, 20.7));
				_vectors.Add (new VCurve (3.8, 53.8, 0, 20.7));
				_vectors.Add (new VLine (3.8, 15.4));
				_vectors.Add (new VCurve (6.1, 9.9, 0, 20.7));
				_vectors.Add (new VCurve (11.5, 7.7, 0, 20.7));
				_vectors.Add (new VLine (28.8, 7.7));
				_vectors.Add (new VCurve (37.1, 5.3, -35.3, -4.3));
				_vectors.Add (new VCurve (50.5, 1.3, 8.1, 2.5));
				_vectors.Add (new VCurve (62.6, 0, -1.9, 5.7));
				_vectors.Add (new VLine (69.3, 0));
				_vectors.Add (new VCurve (82.9, 4.7, 5.1, 19.2));
				_vectors.Add (new VCurve (88, 17.7, -4.7, 22.1));
				_vectors.Add (new VLine (88, 18));
				_vectors.Add (new VCurve (91.6, 28.7, -1, 17.2));
				_vectors.Add (new VCurve (91.5, 31.3, 0.9, 3.6));
				_vectors.Add (new VCurve (93.7, 40, 0, 13.2));
				_vectors.Add (new VCurve (93.2, 44.1, 1.3, 6.7));
				_vectors.Add (new VCurve (96.2, 53.9, -0.1, 15.1));
				_vectors.Add (new VClose ());
				break;
			// Any Index outside 0–2, negatives included, returns an empty list.
			default:
				break;
			}
			return _vectors;
		}

		/// <summary>
		/// Must stay equal to the number of populated cases, three. Otherwise callers looping up to
		/// Count would miss a piece or receive an empty list.
		/// </summary>
		public override int Count {
			get {
				return 3;
			}
		}

	}
}
