/*
 * Supplies a miscellaneous-category icon as one closed vector outline in a 0 to 100 box. Vectors
 * builds a new list for index 0: a VMove, a long run of VCurve and VLine steps, and a VClose.
 * Count reports 1, and any other index yields an empty list.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	/// <summary>
	/// Holds no fields. Each call to Vectors builds its list from constants and the Index argument
	/// alone.
	/// </summary>
	public class LegalSymbol : AVSymbol
	{
		public LegalSymbol(
			)
		{
		}

		public override SymbolCategories Category { get { return SymbolCategories.MiscIcons; } }
		public override Symbols Name { get { return Symbols.Legal; } }

		/// <summary>
		/// Appends elements in drawing order. After the VMove, each step continues from where the
		/// previous one ended, so reordering them changes the shape. Options is not read here.
		/// </summary>
		public override List<IVElement> Vectors( int Index , IVIconElementOptions Options )
		{
			var Result = new List<IVElement>() ;
			//
			// Tag: Main Shape
			//
			if( Index == 0 ) {
				// The outline starts at (100.0, 86.4), and the final VCurve returns there. Its
				// points are nearly mirrored across the line x = y, so swapping the coordinates of
				// one point lands close to another point. For example, (38.5, 58.6) pairs with
				// (58.6, 38.5), and (14.4, 34.5) pairs with (34.5, 14.4).
				Result.Add( new VMove( 100.0 , 86.4 ) ) ;
				Result.Add( new VCurve( 97.9 , 91.6 , 0.4 , 20.7 ) ) ;
				Result.Add( new VLine( 91.7 , 97.9 ) ) ;
				Result.Add( new VCurve( 86.4 , 100.0 , 1.0 , 19.9 ) ) ;
				Result.Add( new VCurve( 81.2 , 97.9 , 0.4 , 20.7 ) ) ;
				// A straight step from (81.2, 97.9) to (60.3, 76.8). Both coordinates drop by
				// about 21, so it runs close to 45 degrees.
				Result.Add( new VLine( 60.3 , 76.8 ) ) ;
				Result.Add( new VCurve( 58.1 , 71.6 , -0.9 , 21.5 ) ) ;
				Result.Add( new VCurve( 60.5 , 66.1 , -4.0 , 20.6 ) ) ;
				// Two straight steps, (60.5, 66.1) to (45.8, 51.3) and then to (38.5, 58.6). Their
				// near-mirror images, (51.3, 45.8) and (66.1, 60.5), come near the end of the
				// path.
				Result.Add( new VLine( 45.8 , 51.3 ) ) ;
				Result.Add( new VLine( 38.5 , 58.6 ) ) ;
				Result.Add( new VCurve( 36.5 , 59.4 , -0.3 , 20.7 ) ) ;
				Result.Add( new VCurve( 34.5 , 58.6 , 0.3 , 20.7 ) ) ;
				Result.Add( new VCurve( 35.3 , 59.3 , -33.7 , -0.3 ) ) ;
				Result.Add( new VCurve( 36.0 , 60.0 , 30.3 , 3.5 ) ) ;
				Result.Add( new VCurve( 36.6 , 60.7 , -26.5 , -3.0 ) ) ;
				Result.Add( new VCurve( 37.1 , 61.5 , 19.0 , 8.1 ) ) ;
				Result.Add( new VCurve( 37.5 , 62.2 , -13.6 , -1.4 ) ) ;
				Result.Add( new VCurve( 37.8 , 63.2 , 3.6 , 6.4 ) ) ;
				Result.Add( new VCurve( 37.9 , 64.2 , -5.2 , 4.6 ) ) ;
				Result.Add( new VCurve( 36.3 , 68.2 , -2.2 , 19.7 ) ) ;
				Result.Add( new VCurve( 35.3 , 69.2 , -32.6 , -0.8 ) ) ;
				Result.Add( new VCurve( 34.2 , 70.4 , 22.2 , 1.1 ) ) ;
				Result.Add( new VCurve( 33.2 , 71.3 , -18.7 , 1.8 ) ) ;
				Result.Add( new VCurve( 31.9 , 72.2 , 13.0 , 5.6 ) ) ;
				Result.Add( new VCurve( 30.6 , 72.8 , -7.8 , 3.2 ) ) ;
				Result.Add( new VCurve( 29.1 , 73.0 , 1.5 , 8.4 ) ) ;
				Result.Add( new VCurve( 25.2 , 71.4 , 0.3 , 20.7 ) ) ;
				// A straight step from (25.2, 71.4) to (1.6, 47.8). Both coordinates fall by 23.6,
				// so it runs at exactly 45 degrees.
				Result.Add( new VLine( 1.6 , 47.8 ) ) ;
				Result.Add( new VCurve( 0.0 , 43.9 , -0.3 , 20.7 ) ) ;
				Result.Add( new VCurve( 0.3 , 42.4 , -1.5 , 8.4 ) ) ;
				Result.Add( new VCurve( 0.8 , 41.1 , 7.8 , 3.2 ) ) ;
				Result.Add( new VCurve( 1.7 , 39.9 , -13.0 , 5.6 ) ) ;
				Result.Add( new VCurve( 2.6 , 38.8 , 18.7 , 1.8 ) ) ;
				Result.Add( new VCurve( 3.8 , 37.7 , -22.2 , 1.1 ) ) ;
				Result.Add( new VCurve( 4.9 , 36.7 , 32.6 , -0.8 ) ) ;
				Result.Add( new VCurve( 8.8 , 35.1 , 2.2 , 19.7 ) ) ;
				Result.Add( new VCurve( 9.8 , 35.2 , 5.2 , 4.6 ) ) ;
				Result.Add( new VCurve( 10.8 , 35.5 , -3.6 , 6.4 ) ) ;
				Result.Add( new VCurve( 11.6 , 35.9 , 13.6 , -1.4 ) ) ;
				Result.Add( new VCurve( 12.3 , 36.5 , -19.0 , 8.1 ) ) ;
				Result.Add( new VCurve( 13.0 , 37.0 , 26.5 , -3.0 ) ) ;
				Result.Add( new VCurve( 13.7 , 37.8 , -30.3 , 3.5 ) ) ;
				Result.Add( new VCurve( 14.4 , 38.5 , 33.7 , -0.3 ) ) ;
				Result.Add( new VCurve( 13.6 , 36.5 , -0.3 , 20.7 ) ) ;
				Result.Add( new VCurve( 14.4 , 34.5 , 0.3 , 20.7 ) ) ;
				// A straight step from (14.4, 34.5) to (34.5, 14.4). The coordinates change by
				// 20.1 in opposite directions, so this edge is perpendicular to the 45-degree
				// steps.
				Result.Add( new VLine( 34.5 , 14.4 ) ) ;
				Result.Add( new VCurve( 36.5 , 13.6 , -0.3 , 20.7 ) ) ;
				Result.Add( new VCurve( 38.5 , 14.4 , 0.3 , 20.7 ) ) ;
				Result.Add( new VCurve( 37.8 , 13.7 , -33.7 , -0.3 ) ) ;
				Result.Add( new VCurve( 37.0 , 13.0 , 30.3 , 3.5 ) ) ;
				Result.Add( new VCurve( 36.5 , 12.3 , -26.5 , -3.0 ) ) ;
				Result.Add( new VCurve( 35.9 , 11.6 , 19.0 , 8.1 ) ) ;
				Result.Add( new VCurve( 35.5 , 10.8 , -13.6 , -1.4 ) ) ;
				Result.Add( new VCurve( 35.2 , 9.8 , 3.6 , 6.4 ) ) ;
				Result.Add( new VCurve( 35.1 , 8.8 , -5.2 , 4.6 ) ) ;
				Result.Add( new VCurve( 36.7 , 4.9 , -2.2 , 19.7 ) ) ;
				Result.Add( new VCurve( 37.7 , 3.8 , -32.6 , -0.8 ) ) ;
				Result.Add( new VCurve( 38.8 , 2.6 , 22.2 , 1.1 ) ) ;
				Result.Add( new VCurve( 39.9 , 1.7 , -18.7 , 1.8 ) ) ;
				Result.Add( new VCurve( 41.1 , 0.8 , 13.0 , 5.6 ) ) ;
				Result.Add( new VCurve( 42.4 , 0.3 , -7.8 , 3.2 ) ) ;
				Result.Add( new VCurve( 43.9 , 0.0 , 1.5 , 8.4 ) ) ;
				Result.Add( new VCurve( 47.8 , 1.6 , 0.3 , 20.7 ) ) ;
				// This matches the earlier 45-degree step: from (47.8, 1.6) to (71.4, 25.2), both
				// coordinates rise by 23.6.
				Result.Add( new VLine( 71.4 , 25.2 ) ) ;
				Result.Add( new VCurve( 73.0 , 29.1 , -0.3 , 20.7 ) ) ;
				Result.Add( new VCurve( 72.8 , 30.6 , -1.5 , 8.4 ) ) ;
				Result.Add( new VCurve( 72.2 , 31.9 , 7.8 , 3.2 ) ) ;
				Result.Add( new VCurve( 71.3 , 33.2 , -13.0 , 5.6 ) ) ;
				Result.Add( new VCurve( 70.4 , 34.2 , 18.7 , 1.8 ) ) ;
				Result.Add( new VCurve( 69.2 , 35.3 , -22.2 , 1.1 ) ) ;
				Result.Add( new VCurve( 68.2 , 36.3 , 32.6 , -0.8 ) ) ;
				Result.Add( new VCurve( 64.2 , 37.9 , 2.2 , 19.7 ) ) ;
				Result.Add( new VCurve( 63.2 , 37.8 , 5.2 , 4.6 ) ) ;
				Result.Add( new VCurve( 62.2 , 37.5 , -3.6 , 6.4 ) ) ;
				Result.Add( new VCurve( 61.5 , 37.1 , 13.6 , -1.4 ) ) ;
				Result.Add( new VCurve( 60.7 , 36.6 , -19.0 , 8.1 ) ) ;
				Result.Add( new VCurve( 60.0 , 36.0 , 26.5 , -3.0 ) ) ;
				Result.Add( new VCurve( 59.3 , 35.3 , -30.3 , 3.5 ) ) ;
				Result.Add( new VCurve( 58.6 , 34.5 , 33.7 , -0.3 ) ) ;
				Result.Add( new VCurve( 59.4 , 36.5 , -0.3 , 20.7 ) ) ;
				Result.Add( new VCurve( 58.6 , 38.5 , 0.3 , 20.7 ) ) ;
				Result.Add( new VLine( 51.3 , 45.8 ) ) ;
				Result.Add( new VLine( 66.1 , 60.5 ) ) ;
				Result.Add( new VCurve( 71.6 , 58.1 , 4.0 , 20.6 ) ) ;
				Result.Add( new VCurve( 76.9 , 60.2 , -1.0 , 19.9 ) ) ;
				// A straight step from (76.9, 60.2) to (97.9, 81.2), rising by 21.0 on each axis.
				// The final curve then returns to the start point.
				Result.Add( new VLine( 97.9 , 81.2 ) ) ;
				Result.Add( new VCurve( 100.0 , 86.4 , 1.0 , 19.9 ) ) ;
				Result.Add( new VClose() ) ;
			}
			// Indexes other than 0 return the empty list created at the top.
			return Result ;
		}
		/// <summary>
		/// Matches the single Index branch in Vectors.
		/// </summary>
		public override int Count { get { return 1 ; } }
	}
}
