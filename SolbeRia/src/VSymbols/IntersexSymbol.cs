/*
 * Supplies a gender icon as two closed paths on a 0 to 100 grid. Path 0 is an outer outline that
 * runs through a diagonal arrow at the upper right, a ring, and a cross below the ring. Path 1 is
 * an inner ring about the same centre. Vectors builds the requested path from fixed coordinates on
 * each call, and Count of 2 matches its two cases.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	public class IntersexSymbol : AVSymbol {

		public override SymbolCategories Category {

			get {
				return SymbolCategories.GenderIcons;
			}

		}

		public override Symbols Name {

			get {
				return Symbols.Intersex;
			}

		}

		/// <summary>
		/// A new list is built per call. Any Index other than 0 or 1 falls through the switch and
		/// yields an empty list.
		/// </summary>
		public override List<IVElement> Vectors( int Index, IVIconElementOptions Options ) {

			List<IVElement> L = new List<IVElement>();
			switch ( Index ) {

				// Square corners in this path are rounded by pairs of short curves that carry the
				// repeated extra values (2.8, 20.7) and (-2.8, 20.7). For example, (68.1, 1.8) to
				// (68.6, 0.5) to (69.9, 0) turns one corner over 1.8 units.
				case 0:
					L.Add( new VMove( 68.1, 1.8 ) );
					L.Add( new VCurve( 68.6, 0.5, 2.8, 20.7 ) );
					L.Add( new VCurve( 69.9, 0, -2.8, 20.7 ) );
					L.Add( new VLine( 86, 0 ) );
					L.Add( new VCurve( 88.5, 1.1, -1, 20.7 ) );
					L.Add( new VCurve( 89.6, 3.6, 1, 20.7 ) );
					L.Add( new VLine( 89.6, 19.6 ) );
					L.Add( new VCurve( 89.1, 20.9, 2.8, 20.7 ) );
					L.Add( new VCurve( 87.8, 21.4, -2.8, 20.7 ) );
					L.Add( new VLine( 84.2, 21.4 ) );
					L.Add( new VCurve( 82.9, 20.9, 2.8, 20.7 ) );
					L.Add( new VCurve( 82.4, 19.6, -2.8, 20.7 ) );
					L.Add( new VLine( 82.4, 12.2 ) );
					// This diagonal moves 14.2 units on each axis, from (82.4, 12.2) to (68.2,
					// 26.4). The return diagonal from (63.2, 21.3) to (77.4, 7.1) also moves 14.2
					// by 14.2, so the arrow shaft keeps one slope.
					L.Add( new VLine( 68.2, 26.4 ) );
					L.Add( new VCurve( 75.3, 46.4, 0.2, 17.5 ) );
					L.Add( new VCurve( 67, 67.9, 0.1, 19.2 ) );
					L.Add( new VCurve( 46.7, 78.3, 0.2, 19 ) );
					// The stem leaves the ring at x 46.7 and x 39.6, 7.1 units apart. The crossbar
					// between y 85.7 and 92.9 widens the stem to span x 32.4 to 53.9.
					L.Add( new VLine( 46.7, 85.7 ) );
					L.Add( new VLine( 52.1, 85.7 ) );
					L.Add( new VCurve( 53.3, 86.2, 2.8, 20.7 ) );
					L.Add( new VCurve( 53.9, 87.5, -2.8, 20.7 ) );
					L.Add( new VLine( 53.9, 91.1 ) );
					L.Add( new VCurve( 53.3, 92.4, 2.8, 20.7 ) );
					L.Add( new VCurve( 52.1, 92.9, -2.8, 20.7 ) );
					L.Add( new VLine( 46.7, 92.9 ) );
					L.Add( new VLine( 46.7, 98.2 ) );
					L.Add( new VCurve( 46.2, 99.5, 2.8, 20.7 ) );
					L.Add( new VCurve( 44.9, 100, -2.8, 20.7 ) );
					L.Add( new VLine( 41.4, 100 ) );
					L.Add( new VCurve( 40.1, 99.5, 2.8, 20.7 ) );
					L.Add( new VCurve( 39.6, 98.2, -2.8, 20.7 ) );
					L.Add( new VLine( 39.6, 92.9 ) );
					L.Add( new VLine( 34.2, 92.9 ) );
					L.Add( new VCurve( 32.9, 92.4, 2.8, 20.7 ) );
					L.Add( new VCurve( 32.4, 91.1, -2.8, 20.7 ) );
					L.Add( new VLine( 32.4, 87.5 ) );
					L.Add( new VCurve( 32.9, 86.2, 2.8, 20.7 ) );
					L.Add( new VCurve( 34.2, 85.7, -2.8, 20.7 ) );
					L.Add( new VLine( 39.6, 85.7 ) );
					L.Add( new VLine( 39.6, 78.3 ) );
					L.Add( new VCurve( 24.5, 72.6, 0.1, 13.2 ) );
					L.Add( new VCurve( 14.1, 60.1, -0.3, 12.9 ) );
					L.Add( new VCurve( 11.1, 43.9, -0.7, 13.3 ) );
					L.Add( new VCurve( 20, 24.1, -0.4, 17.9 ) );
					L.Add( new VCurve( 39.4, 14.5, 0.4, 18 ) );
					L.Add( new VCurve( 52.1, 15.6, 0.9, 10.4 ) );
					L.Add( new VCurve( 63.2, 21.3, 0.5, 9.6 ) );
					L.Add( new VLine( 77.4, 7.1 ) );
					L.Add( new VLine( 69.9, 7.1 ) );
					L.Add( new VCurve( 68.6, 6.6, 2.8, 20.7 ) );
					L.Add( new VCurve( 68.1, 5.4, -2.8, 20.7 ) );
					L.Add( new VLine( 68.1, 1.8 ) );
					L.Add( new VClose() );
					break;

				// The inner ring centres on (43.1, 46.4) with radius 25, since it reaches x 68.1.
				// The outer ring reaches x 75.3 at the same height, so the band between them is
				// about 7.2 units thick. This ring is traced in the opposite direction to the
				// outer ring.
				case 1:
					L.Add( new VMove( 43.1, 71.4 ) );
					L.Add( new VCurve( 60.8, 64.1, -0.2, -20.7 ) );
					L.Add( new VCurve( 68.1, 46.4, 0.2, -20.7 ) );
					L.Add( new VCurve( 60.8, 28.8, -0.2, -20.7 ) );
					L.Add( new VCurve( 43.1, 21.4, 0.2, -20.7 ) );
					L.Add( new VCurve( 25.5, 28.8, -0.2, -20.7 ) );
					L.Add( new VCurve( 18.1, 46.4, 0.2, -20.7 ) );
					L.Add( new VCurve( 25.5, 64.1, -0.2, -20.7 ) );
					L.Add( new VCurve( 43.1, 71.4, 0.2, -20.7 ) );
					L.Add( new VClose() );
					break;

			}
			return L;

		}

		/// <summary>
		/// This matches the two cases in Vectors.
		/// </summary>
		public override int Count {

			get {
				return 2;
			}

		}

	}

}
