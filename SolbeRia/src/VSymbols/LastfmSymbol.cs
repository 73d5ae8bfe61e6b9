/*
 * Supplies a brand icon as a single closed vector outline in a 0 to 100 coordinate box. Vectors
 * builds a new list for index 0: one VMove, a long run of VCurve steps with a few VLine steps, and
 * a closing VClose. Count reports 1, so callers ask only for that index. Any other index yields an
 * empty list.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	/// <summary>
	/// Holds no fields, so each call to Vectors depends only on its Index argument.
	/// </summary>
	public class LastfmSymbol : AVSymbol
	{
		public LastfmSymbol(
			)
		{
		}

		/// <summary>
		/// Constant values: this symbol always files under the brand-icon group with its own
		/// Symbols entry.
		/// </summary>
		public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }
		public override Symbols Name { get { return Symbols.Lastfm; } }

		/// <summary>
		/// Appends elements in drawing order. Each VCurve or VLine continues from the point where
		/// the previous element ended, so the sequence must stay intact. Options is not read here,
		/// so the result does not vary with it.
		/// </summary>
		public override List<IVElement> Vectors( int Index , IVIconElementOptions Options )
		{
			var Result = new List<IVElement>() ;
			//
			// Tag: Main Shape
			//
			if( Index == 0 ) {
				// The path begins at (72.1, 34.7), and the final VCurve ends on that same point
				// before VClose. This outline uses the full width: it reaches x 0.0 at (0.0, 49.8)
				// and x 100.0 at (100.0, 62.2), while y stays between 19.1 and 81.1.
				Result.Add( new VMove( 72.1 , 34.7 ) ) ;
				Result.Add( new VCurve( 72.7 , 37.0 , -36.2 , -3.4 ) ) ;
				Result.Add( new VCurve( 74.1 , 39.7 , 4.8 , -7.5 ) ) ;
				Result.Add( new VCurve( 76.3 , 41.6 , -3.8 , -11.6 ) ) ;
				Result.Add( new VCurve( 78.8 , 42.7 , 10.5 , -3.2 ) ) ;
				Result.Add( new VCurve( 81.9 , 43.7 , -16.7 , -1.8 ) ) ;
				Result.Add( new VCurve( 100.0 , 62.2 , 12.9 , 36.3 ) ) ;
				Result.Add( new VCurve( 94.1 , 75.7 , 0.6 , 22.0 ) ) ;
				Result.Add( new VCurve( 79.9 , 81.1 , -1.20 , 19.4 ) ) ;
				Result.Add( new VCurve( 73.7 , 80.1 , 1.5 , 8.5 ) ) ;
				Result.Add( new VCurve( 68.6 , 77.5 , 4.1 , 6.7 ) ) ;
				Result.Add( new VCurve( 64.3 , 73.4 , -6.3 , 7.2 ) ) ;
				Result.Add( new VCurve( 60.8 , 68.5 , 6.3 , 2.9 ) ) ;
				Result.Add( new VCurve( 57.8 , 62.7 , -9.6 , 3.3 ) ) ;
				Result.Add( new VCurve( 55.4 , 57.0 , 12.2 , 1.4 ) ) ;
				Result.Add( new VCurve( 53.2 , 51.0 , -12.8 , 0.3 ) ) ;
				Result.Add( new VCurve( 51.2 , 45.7 , 20.3 , -0.5 ) ) ;
				Result.Add( new VCurve( 47.7 , 38.3 , 9.2 , -3.3 ) ) ;
				Result.Add( new VCurve( 43.6 , 32.9 , -0.8 , -6.9 ) ) ;
				Result.Add( new VCurve( 37.8 , 29.3 , -0.4 , -11.8 ) ) ;
				Result.Add( new VCurve( 29.9 , 28.2 , -6.6 , -8.0 ) ) ;
				Result.Add( new VCurve( 19.7 , 31.3 , -2.0 , -14.6 ) ) ;
				Result.Add( new VCurve( 12.0 , 39.4 , 0.2 , -12.3 ) ) ;
				Result.Add( new VCurve( 9.2 , 49.7 , 1.8 , -13.3 ) ) ;
				Result.Add( new VCurve( 15.1 , 65.3 , 0.0 , -19.0 ) ) ;
				Result.Add( new VCurve( 29.8 , 72.0 , 0.6 , -22.4 ) ) ;
				Result.Add( new VCurve( 44.2 , 66.7 , 10.4 , -22.2 ) ) ;
				Result.Add( new VCurve( 48.8 , 60.2 , 8.8 , -6.2 ) ) ;
				// The first of five VLine steps here; it runs straight from (48.8, 60.2) to (53.5,
				// 68.7).
				Result.Add( new VLine( 53.5 , 68.7 ) ) ;
				Result.Add( new VCurve( 51.1 , 72.6 , -5.5 , 6.5 ) ) ;
				Result.Add( new VLine( 51.1 , 72.6 ) ) ;
				Result.Add( new VCurve( 29.5 , 81.1 , -7.4 , 22.5 ) ) ;
				Result.Add( new VCurve( 14.4 , 76.7 , 0.2 , 14.7 ) ) ;
				Result.Add( new VCurve( 3.8 , 65.1 , 0.1 , 13.1 ) ) ;
				Result.Add( new VCurve( 0.0 , 49.8 , -0.1 , 12.4 ) ) ;
				Result.Add( new VCurve( 2.4 , 38.3 , -1.2 , 10.3 ) ) ;
				Result.Add( new VCurve( 8.9 , 28.5 , 1.3 , 9.1 ) ) ;
				Result.Add( new VCurve( 18.5 , 21.7 , -1.2 , 9.4 ) ) ;
				Result.Add( new VCurve( 29.9 , 19.1 , 1.1 , 11.0 ) ) ;
				Result.Add( new VCurve( 38.8 , 20.2 , 3.9 , 6.4 ) ) ;
				Result.Add( new VCurve( 45.7 , 23.0 , 5.4 , 7.1 ) ) ;
				Result.Add( new VCurve( 51.0 , 27.4 , -2.2 , 7.6 ) ) ;
				Result.Add( new VCurve( 55.0 , 33.0 , 3.2 , 5.0 ) ) ;
				Result.Add( new VCurve( 58.3 , 39.5 , -5.9 , 2.7 ) ) ;
				Result.Add( new VCurve( 61.1 , 46.4 , 4.5 , 1.6 ) ) ;
				Result.Add( new VCurve( 63.9 , 53.7 , -6.2 , -0.7 ) ) ;
				Result.Add( new VCurve( 67.0 , 60.8 , 6.7 , -1.7 ) ) ;
				Result.Add( new VCurve( 80.0 , 72.0 , 16.1 , -29.1 ) ) ;
				Result.Add( new VCurve( 87.7 , 69.3 , 2.1 , -18.2 ) ) ;
				Result.Add( new VCurve( 90.9 , 62.1 , -1.9 , -23.2 ) ) ;
				Result.Add( new VCurve( 89.8 , 58.1 , 4.5 , -14.4 ) ) ;
				Result.Add( new VCurve( 87.0 , 55.5 , 0.1 , -13.7 ) ) ;
				Result.Add( new VCurve( 83.0 , 53.7 , -5.4 , -2.7 ) ) ;
				Result.Add( new VCurve( 78.3 , 52.2 , -0.7 , -2.6 ) ) ;
				Result.Add( new VCurve( 73.4 , 50.3 , -2.4 , 5.4 ) ) ;
				Result.Add( new VCurve( 68.9 , 47.4 , 1.1 , 5.0 ) ) ;
				Result.Add( new VCurve( 65.2 , 42.9 , -5.9 , 10.2 ) ) ;
				Result.Add( new VCurve( 63.1 , 36.0 , -4.5 , 8.4 ) ) ;
				Result.Add( new VCurve( 62.9 , 34.2 , -1.1 , 4.6 ) ) ;
				Result.Add( new VCurve( 67.8 , 23.5 , -2.6 , 21.6 ) ) ;
				Result.Add( new VCurve( 78.9 , 19.1 , 2.2 , 20.8 ) ) ;
				Result.Add( new VCurve( 85.6 , 19.9 , 14.1 , 5.2 ) ) ;
				Result.Add( new VCurve( 90.6 , 22.9 , -9.6 , 11.2 ) ) ;
				Result.Add( new VLine( 90.6 , 22.9 ) ) ;
				Result.Add( new VCurve( 91.9 , 24.3 , -1.7 , 3.6 ) ) ;
				Result.Add( new VCurve( 93.3 , 26.3 , -10.9 , 2.3 ) ) ;
				Result.Add( new VCurve( 94.4 , 27.8 , 30.9 , -1.3 ) ) ;
				// A straight step from (94.4, 27.8) back to (87.2, 33.3). The curves after it lead
				// the path back to the start point at (72.1, 34.7).
				Result.Add( new VLine( 87.2 , 33.3 ) ) ;
				Result.Add( new VCurve( 84.2 , 29.4 , 11.8 , -10.6 ) ) ;
				Result.Add( new VLine( 84.2 , 29.4 ) ) ;
				Result.Add( new VCurve( 78.7 , 28.2 , -22.9 , -15.8 ) ) ;
				Result.Add( new VCurve( 74.1 , 30.1 , 0.5 , -19.9 ) ) ;
				Result.Add( new VCurve( 72.1 , 34.7 , -1.1 , -21.6 ) ) ;
				Result.Add( new VClose() ) ;
			}
			// No branch matches an index other than 0, so such calls return an empty list.
			return Result ;
		}
		/// <summary>
		/// Matches the single Index branch in Vectors. Index 0 is the only value that yields
		/// elements.
		/// </summary>
		public override int Count { get { return 1 ; } }
	}
}
