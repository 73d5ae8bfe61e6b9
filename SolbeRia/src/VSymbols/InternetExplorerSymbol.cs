/*
 * Supplies the outline of a brand icon as three closed vector paths. A caller reads Count, then
 * calls Vectors once per index from 0 to Count minus one. Each call builds a fresh list of move,
 * line, curve and close elements from fixed coordinates. The x and y of every point fall inside a
 * 0 to 100 square, so scaling is left to whatever draws the list. Category and Name report where
 * the symbol is filed.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	public class InternetExplorerSymbol : AVSymbol {

		public override SymbolCategories Category {

			get {
				return SymbolCategories.BrandIcons;
			}

		}

		public override Symbols Name {

			get {
				return Symbols.InternetExplorer;
			}

		}

		/// <summary>
		/// A new list is built on every call, so no state is shared between calls. An Index outside
		/// 0 to 2 matches no case and returns an empty list rather than failing. The two extra
		/// numbers on each VCurve are handed on unchanged, and VCurve alone gives them meaning.
		/// </summary>
		public override List<IVElement> Vectors( int Index, IVIconElementOptions Options ) {

			List<IVElement> L = new List<IVElement>();
			switch ( Index ) {

				// Path 0 starts at (40.1, 88.7) and its last curve lands on that same point before
				// the close, so the close adds no visible edge.
				case 0:
					L.Add( new VMove( 40.1, 88.7 ) );
					L.Add( new VCurve( 25.6, 82.4, 0.9, 8.8 ) );
					L.Add( new VCurve( 14.7, 71.8, 1, 9.3 ) );
					L.Add( new VCurve( 13.8, 93.8, 26.7, -31.6 ) );
					L.Add( new VCurve( 18.5, 95.2, -15.2, -14.7 ) );
					L.Add( new VCurve( 25.5, 94.6, -4.2, -6.2 ) );
					L.Add( new VCurve( 33.3, 92.3, -2.8, -4.7 ) );
					L.Add( new VCurve( 40.1, 88.7, 5.5, -6.8 ) );
					L.Add( new VClose() );
					break;

				// Path 1 has one straight edge along y 42.8 from x 38.8 to 63.8. Four curves then
				// pass through (51, 30.1), about 12.7 units above that edge, and return to the
				// start.
				case 1:
					L.Add( new VMove( 38.8, 42.8 ) );
					L.Add( new VLine( 63.8, 42.8 ) );
					L.Add( new VCurve( 60.4, 33.4, 6.4, -20.5 ) );
					L.Add( new VCurve( 51, 30.1, -6.1, -20.3 ) );
					L.Add( new VCurve( 42.1, 33.5, 5.2, -21.2 ) );
					L.Add( new VCurve( 38.8, 42.8, -5.7, -19.8 ) );
					L.Add( new VClose() );
					break;

				// Path 2 is the largest outline. It starts and ends at (95.7, 22.0), with straight
				// runs along y 55.2 and y 61 and short straight steps at x 44 and along y 0.
				case 2:
					L.Add( new VMove( 95.7, 22.0 ) );
					L.Add( new VLine( 93.9, 22.0 ) );
					L.Add( new VCurve( 95.1, 12.7, 11, -7.2 ) );
					L.Add( new VCurve( 93.7, 6.6, 9.5, -10.3 ) );
					L.Add( new VCurve( 90.2, 3.4, 1.6, -19.8 ) );
					L.Add( new VCurve( 85.1, 2.8, -3.8, -10.6 ) );
					L.Add( new VCurve( 78.7, 4.3, -6.7, -6.5 ) );
					L.Add( new VCurve( 71.6, 7.4, -2.1, -3.5 ) );
					L.Add( new VCurve( 64.2, 11.8, -2.9, -2.4 ) );
					L.Add( new VCurve( 77.4, 18.0, 0.1, 8.3 ) );
					L.Add( new VCurve( 87.6, 27.9, 1.2, 8.2 ) );
					L.Add( new VCurve( 93.7, 40.7, -1.2, 9.4 ) );
					L.Add( new VCurve( 94.5, 55.2, -0.2, 10.2 ) );
					L.Add( new VLine( 39, 55.2 ) );
					L.Add( new VCurve( 39.6, 61, 6.1, -5.3 ) );
					L.Add( new VCurve( 41.4, 65.7, 0.7, -8.5 ) );
					L.Add( new VCurve( 45.3, 69.1, -2.5, -15.1 ) );
					L.Add( new VCurve( 51.5, 70.2, -7.6, -10.7 ) );
					L.Add( new VCurve( 59.4, 67.8, 5.7, -17.2 ) );
					L.Add( new VCurve( 63.4, 61, -3.4, -17.8 ) );
					L.Add( new VLine( 93.2, 61 ) );
					L.Add( new VCurve( 77.7, 81.9, -1.8, 17.2 ) );
					L.Add( new VCurve( 51.3, 90, -1.1, 15.7 ) );
					L.Add( new VCurve( 42.5, 89.2, 1.7, 4.9 ) );
					L.Add( new VCurve( 34.1, 94.4, -21.4, 8.7 ) );
					L.Add( new VCurve( 20.4, 98.7, -1.2, 6.4 ) );
					L.Add( new VCurve( 8.3, 96.7, 7.1, 20.1 ) );
					L.Add( new VCurve( 2.8, 88, -0.9, 18.1 ) );
					L.Add( new VCurve( 3.2, 76.1, -4.1, 11.8 ) );
					L.Add( new VCurve( 8.1, 62.8, -4.2, 4.7 ) );
					L.Add( new VCurve( 16, 49.1, -1.3, 4.4 ) );
					L.Add( new VCurve( 25.6, 36.5, 1.7, 2.3 ) );
					L.Add( new VCurve( 35.4, 26.4, 3.9, 3.7 ) );
					L.Add( new VCurve( 44, 20.2, 11, 6.2 ) );
					L.Add( new VLine( 44, 18.9 ) );
					L.Add( new VCurve( 29.8, 26.5, -7.9, -8.1 ) );
					L.Add( new VCurve( 16.5, 37.9, 3.7, -4.5 ) );
					L.Add( new VCurve( 7.7, 48.7, 8.3, -4.7 ) );
					L.Add( new VCurve( 9.6, 37.6, 1.6, 6.7 ) );
					L.Add( new VCurve( 14, 28.3, 2.8, 7.2 ) );
					L.Add( new VCurve( 20.5, 20.8, -0.7, 6.1 ) );
					L.Add( new VCurve( 28.6, 15.2, 0.9, 7 ) );
					L.Add( new VCurve( 37.9, 11.6, -1.1, 4.1 ) );
					L.Add( new VCurve( 47.9, 10, 0.1, 6.5 ) );
					L.Add( new VCurve( 58.1, 10.4, -0.4, 3.8 ) );
					L.Add( new VCurve( 85.9, 0, 16.2, 12.1 ) );
					L.Add( new VLine( 86.3, 0 ) );
					L.Add( new VCurve( 92, 1, 3.7, 9.4 ) );
					L.Add( new VCurve( 97.4, 8.3, -6.5, 28.2 ) );
					L.Add( new VCurve( 95.7, 22, -10.2, 12 ) );
					L.Add( new VClose() );
					break;

			}
			return L;

		}

		/// <summary>
		/// This must equal the number of cases in Vectors, three here. A larger value makes callers
		/// ask for paths that come back empty, and a smaller one hides a path that exists.
		/// </summary>
		public override int Count {

			get {
				return 3;
			}

		}

	}

}
