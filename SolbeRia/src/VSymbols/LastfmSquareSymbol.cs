/*
 * Supplies a brand icon as two closed vector outlines in a 0 to 100 coordinate box. A caller asks
 * Vectors for an index, and each call builds a new list: one VMove, then a run of VCurve and VLine
 * steps, then a VClose. Index 0 gives the inner mark and index 1 gives the rounded square behind
 * it. Count reports 2, and any other index yields an empty list.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	/// <summary>
	/// Holds no fields, so one instance can serve any number of calls, and no call affects another.
	/// </summary>
	public class LastfmSquareSymbol : AVSymbol
	{
		public LastfmSquareSymbol(
			)
		{
		}

		/// <summary>
		/// Both properties return constants, so this symbol always reports the brand-icon group and
		/// its own entry in Symbols.
		/// </summary>
		public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }
		public override Symbols Name { get { return Symbols.LastfmSquare; } }

		/// <summary>
		/// Builds the outline for one layer by appending elements in drawing order. After the
		/// VMove, each element extends the path from where the one before it ended, so reordering
		/// lines changes the shape. Options is not read here, so the outline is the same for every
		/// option set.
		/// </summary>
		public override List<IVElement> Vectors( int Index , IVIconElementOptions Options )
		{
			var Result = new List<IVElement>() ;
			//
			// Tag: Main Shape
			//
			if( Index == 0 ) {
				// The path starts here, and the last VCurve returns to exactly (93.2, 60.2), so
				// VClose closes a path whose end already meets its start. Its points stay within x
				// 9.2 to 93.2 and y 24.0 to 76.0, inside the background square.
				Result.Add( new VMove( 93.2 , 60.2 ) ) ;
				Result.Add( new VCurve( 78.0 , 44.6 , -13.0 , -36.2 ) ) ;
				Result.Add( new VCurve( 74.5 , 43.5 , 15.6 , 1.5 ) ) ;
				Result.Add( new VCurve( 72.1 , 41.9 , -9.1 , 9.8 ) ) ;
				Result.Add( new VCurve( 70.2 , 38.9 , -2.0 , 13.1 ) ) ;
				Result.Add( new VCurve( 70.1 , 38.3 , -27.7 , -5.2 ) ) ;
				Result.Add( new VCurve( 69.9 , 37.5 , 4.9 , 2.9 ) ) ;
				Result.Add( new VCurve( 69.8 , 37.0 , 23.8 , 3.5 ) ) ;
				Result.Add( new VCurve( 71.4 , 33.2 , 1.7 , 21.3 ) ) ;
				Result.Add( new VCurve( 75.3 , 31.6 , -1.7 , 20.1 ) ) ;
				Result.Add( new VCurve( 79.9 , 32.6 , 22.8 , 15.4 ) ) ;
				Result.Add( new VLine( 79.9 , 32.6 ) ) ;
				Result.Add( new VCurve( 82.4 , 35.9 , -12.5 , 10.6 ) ) ;
				Result.Add( new VLine( 88.5 , 31.3 ) ) ;
				Result.Add( new VCurve( 85.3 , 27.1 , 32.6 , -2.3 ) ) ;
				Result.Add( new VCurve( 80.9 , 24.6 , 5.3 , -11.0 ) ) ;
				Result.Add( new VCurve( 75.3 , 24.0 , -8.8 , -6.9 ) ) ;
				Result.Add( new VCurve( 66.1 , 27.7 , -1.6 , -19.6 ) ) ;
				Result.Add( new VCurve( 62.0 , 36.7 , 1.6 , -21.8 ) ) ;
				Result.Add( new VCurve( 62.2 , 38.2 , -19.8 , -2.6 ) ) ;
				Result.Add( new VCurve( 66.4 , 47.3 , 10.9 , -16.6 ) ) ;
				Result.Add( new VCurve( 76.0 , 52.0 , -12.0 , -10.9 ) ) ;
				Result.Add( new VCurve( 79.2 , 53.0 , 8.5 , 2.2 ) ) ;
				Result.Add( new VCurve( 82.2 , 54.4 , -7.3 , 3.7 ) ) ;
				Result.Add( new VCurve( 84.7 , 56.7 , 4.1 , 12.1 ) ) ;
				Result.Add( new VCurve( 85.5 , 59.7 , -1.6 , 15.0 ) ) ;
				Result.Add( new VLine( 85.5 , 60.0 ) ) ;
				Result.Add( new VCurve( 82.9 , 66.1 , 2.0 , 23.7 ) ) ;
				Result.Add( new VCurve( 76.4 , 68.4 , -2.4 , 18.2 ) ) ;
				Result.Add( new VCurve( 65.5 , 59.0 , -16.7 , 28.7 ) ) ;
				Result.Add( new VCurve( 62.1 , 51.1 , -10.4 , 2.1 ) ) ;
				Result.Add( new VCurve( 59.0 , 42.9 , 9.4 , 0.0 ) ) ;
				Result.Add( new VCurve( 55.5 , 35.7 , -5.8 , -4.0 ) ) ;
				Result.Add( new VCurve( 50.7 , 29.5 , 6.4 , -7.6 ) ) ;
				Result.Add( new VCurve( 43.9 , 25.6 , -6.4 , -9.3 ) ) ;
				Result.Add( new VCurve( 34.4 , 24.0 , -4.9 , -9.2 ) ) ;
				Result.Add( new VCurve( 21.9 , 27.6 , -1.5 , -14.1 ) ) ;
				Result.Add( new VCurve( 12.5 , 37.2 , 0.2 , -12.7 ) ) ;
				Result.Add( new VCurve( 9.2 , 49.7 , 1.6 , -14.2 ) ) ;
				Result.Add( new VLine( 9.2 , 49.8 ) ) ;
				Result.Add( new VCurve( 12.5 , 62.8 , 1.5 , -11.1 ) ) ;
				Result.Add( new VCurve( 21.2 , 72.4 , -0.4 , -13.4 ) ) ;
				Result.Add( new VCurve( 34.0 , 76.0 , -1.3 , -14.8 ) ) ;
				Result.Add( new VCurve( 52.1 , 68.9 , 7.7 , -22.7 ) ) ;
				Result.Add( new VCurve( 54.2 , 65.6 , 6.1 , -5.1 ) ) ;
				// One of the few straight steps in this outline, running from (54.2, 65.6) to
				// (50.3, 58.5) before the curves resume.
				Result.Add( new VLine( 50.3 , 58.5 ) ) ;
				Result.Add( new VCurve( 43.8 , 66.0 , 7.8 , 13.1 ) ) ;
				Result.Add( new VCurve( 34.3 , 68.4 , -7.5 , 14.2 ) ) ;
				Result.Add( new VCurve( 21.9 , 62.7 , -0.1 , 22.7 ) ) ;
				Result.Add( new VCurve( 16.9 , 49.4 , -0.4 , 18.8 ) ) ;
				Result.Add( new VCurve( 22.3 , 37.1 , -3.2 , 20.3 ) ) ;
				Result.Add( new VCurve( 34.4 , 31.6 , 3.6 , 21.0 ) ) ;
				Result.Add( new VCurve( 45.4 , 35.1 , 9.9 , 18.9 ) ) ;
				Result.Add( new VCurve( 52.2 , 46.4 , -12.4 , 10.9 ) ) ;
				Result.Add( new VCurve( 53.9 , 50.8 , -19.3 , 0.2 ) ) ;
				Result.Add( new VCurve( 55.7 , 55.8 , 12.0 , -0.2 ) ) ;
				Result.Add( new VCurve( 57.8 , 60.6 , -11.7 , -1.4 ) ) ;
				Result.Add( new VCurve( 60.3 , 65.5 , 9.7 , -3.4 ) ) ;
				Result.Add( new VCurve( 63.2 , 69.5 , -6.5 , -2.9 ) ) ;
				Result.Add( new VCurve( 66.9 , 73.0 , 6.3 , -7.0 ) ) ;
				Result.Add( new VCurve( 71.2 , 75.2 , -4.2 , -6.7 ) ) ;
				Result.Add( new VCurve( 76.4 , 76.0 , -1.0 , -8.6 ) ) ;
				Result.Add( new VCurve( 88.3 , 71.5 , 1.1 , -19.4 ) ) ;
				Result.Add( new VCurve( 93.2 , 60.2 , -0.6 , -22.0 ) ) ;
				Result.Add( new VClose() ) ;
			}
			//
			// Tag: Background
			//
			if( Index == 1 ) {
				// A rounded square covering the whole 0 to 100 box. Each side runs straight
				// between 18.7 (or 18.8) and 81.2. Two VCurve steps round each corner through a
				// point such as (94.5, 94.5), so each corner spans about 18.8 units on each axis
				// (100 - 81.2).
				Result.Add( new VMove( 100.0 , 18.7 ) ) ;
				Result.Add( new VLine( 100.0 , 81.2 ) ) ;
				Result.Add( new VCurve( 94.5 , 94.5 , -0.1 , 20.7 ) ) ;
				Result.Add( new VCurve( 81.2 , 100.0 , 0.1 , 20.7 ) ) ;
				Result.Add( new VLine( 18.8 , 100.0 ) ) ;
				Result.Add( new VCurve( 5.5 , 94.5 , -0.1 , 20.7 ) ) ;
				Result.Add( new VCurve( 0.0 , 81.2 , 0.1 , 20.7 ) ) ;
				Result.Add( new VLine( 0.0 , 18.7 ) ) ;
				Result.Add( new VCurve( 5.5 , 5.5 , -0.1 , 20.7 ) ) ;
				Result.Add( new VCurve( 18.8 , 0.0 , 0.1 , 20.7 ) ) ;
				Result.Add( new VLine( 81.2 , 0.0 ) ) ;
				Result.Add( new VCurve( 94.5 , 5.5 , -0.1 , 20.7 ) ) ;
				Result.Add( new VCurve( 100.0 , 18.7 , 0.1 , 20.7 ) ) ;
				Result.Add( new VClose() ) ;
			}
			// The list is returned even when Index matched no branch, so indexes other than 0 and
			// 1 give an empty outline rather than an error.
			return Result ;
		}
		/// <summary>
		/// Must equal the number of Index branches in Vectors. An index at or above this value gets
		/// an empty list back.
		/// </summary>
		public override int Count { get { return 2 ; } }
	}
}
