/*
 * Supplies a miscellaneous-category icon as two closed vector outlines in a 0 to 100 box. Each
 * Vectors call builds a new element list. Index 0 is a narrow curved shape, index 1 is the larger
 * outline tagged as background, and any other index gives an empty list. Count reports 2, matching
 * those two branches.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class LeafSymbol : AVSymbol
	{
		public LeafSymbol(
			)
		{
		}

		public override SymbolCategories Category { get { return SymbolCategories.MiscIcons; } }
		public override Symbols Name { get { return Symbols.Leaf; } }

		/// <summary>
		/// Appends one outline's elements in drawing order. Each element after the VMove continues
		/// from where the previous one ended. Options is not read, so the result depends only on
		/// Index.
		/// </summary>
		public override List<IVElement> Vectors( int Index , IVIconElementOptions Options )
		{
			var Result = new List<IVElement>() ;
			if( Index == 0 ) {
				// Starts and ends at (71.4, 43.4). Its points lie within x 21.4 to 71.4 and y 39.8
				// to 68.4, inside the range covered by the background outline.
				Result.Add( new VMove( 71.4 , 43.4 ) ) ;
				Result.Add( new VCurve( 70.4 , 40.9 , -1.0 , -20.7 ) ) ;
				Result.Add( new VCurve( 67.9 , 39.8 , 1.0 , -20.7 ) ) ;
				Result.Add( new VCurve( 50.1 , 42.6 , 2.8 , -8.2 ) ) ;
				Result.Add( new VCurve( 35.6 , 50.1 , 2.2 , -7.9 ) ) ;
				Result.Add( new VCurve( 22.5 , 62.3 , -6.3 , -4.8 ) ) ;
				Result.Add( new VCurve( 21.4 , 64.8 , 4.7 , -19.1 ) ) ;
				Result.Add( new VCurve( 22.5 , 67.3 , -1.0 , -20.7 ) ) ;
				Result.Add( new VCurve( 25.0 , 68.4 , 1.0 , -20.7 ) ) ;
				Result.Add( new VCurve( 27.5 , 67.3 , -4.7 , -19.1 ) ) ;
				Result.Add( new VCurve( 31.6 , 63.4 , -14.8 , -1.3 ) ) ;
				Result.Add( new VCurve( 35.4 , 59.7 , 20.7 , 0.5 ) ) ;
				Result.Add( new VCurve( 50.4 , 49.9 , 6.9 , 8.9 ) ) ;
				Result.Add( new VCurve( 67.9 , 47.0 , -6.5 , 9.4 ) ) ;
				Result.Add( new VCurve( 70.4 , 45.9 , -1.0 , -20.7 ) ) ;
				Result.Add( new VCurve( 71.4 , 43.4 , 1.0 , -20.7 ) ) ;
				Result.Add( new VClose() ) ;
			}
			//
			// Tag: Background
			//
			if( Index == 1 ) {
				// The background outline starts and finishes at (100.0, 32.4). It touches x 0.0 at
				// (0.0, 83.1), and its y values span only 11.3 to 89.8, so it does not fill the
				// box from top to bottom.
				Result.Add( new VMove( 100.0 , 32.4 ) ) ;
				Result.Add( new VCurve( 98.9 , 43.1 , -1.3 , 5.0 ) ) ;
				Result.Add( new VCurve( 88.6 , 64.5 , 2.2 , 13.1 ) ) ;
				Result.Add( new VCurve( 68.6 , 79.5 , -3.9 , 9.9 ) ) ;
				Result.Add( new VCurve( 44.2 , 85.5 , 1.8 , 11.9 ) ) ;
				Result.Add( new VCurve( 28.2 , 82.9 , 0.4 , 8.3 ) ) ;
				Result.Add( new VCurve( 23.3 , 80.5 , -33.9 , 2.0 ) ) ;
				Result.Add( new VCurve( 18.0 , 78.4 , 29.1 , -8.0 ) ) ;
				Result.Add( new VCurve( 15.8 , 80.2 , -25.5 , -19.8 ) ) ;
				Result.Add( new VCurve( 13.3 , 84.1 , -2.4 , -3.0 ) ) ;
				Result.Add( new VCurve( 10.3 , 88.0 , -0.5 , 6.4 ) ) ;
				Result.Add( new VCurve( 7.0 , 89.8 , 12.4 , 20.1 ) ) ;
				Result.Add( new VCurve( 4.1 , 89.2 , 6.2 , 12.1 ) ) ;
				Result.Add( new VCurve( 2.4 , 87.9 , 9.5 , 10.6 ) ) ;
				Result.Add( new VCurve( 0.9 , 85.5 , -17.3 , 2.8 ) ) ;
				Result.Add( new VCurve( 0.6 , 84.9 , -14.3 , -1.3 ) ) ;
				Result.Add( new VCurve( 0.3 , 84.4 , 20.6 , 1.2 ) ) ;
				Result.Add( new VCurve( 0.1 , 83.8 , -16.8 , 5.3 ) ) ;
				Result.Add( new VCurve( 0.0 , 83.1 , -1.2 , 5.7 ) ) ;
				Result.Add( new VCurve( 1.7 , 79.0 , -9.6 , 17.1 ) ) ;
				Result.Add( new VCurve( 5.5 , 75.3 , 1.9 , 6.6 ) ) ;
				Result.Add( new VCurve( 9.3 , 72.2 , 1.9 , -3.0 ) ) ;
				Result.Add( new VCurve( 11.0 , 69.5 , 22.1 , -18.0 ) ) ;
				Result.Add( new VCurve( 10.3 , 67.4 , -40.7 , -3.4 ) ) ;
				Result.Add( new VCurve( 9.4 , 64.9 , 28.5 , 3.3 ) ) ;
				Result.Add( new VCurve( 8.9 , 59.1 , -0.6 , 4.4 ) ) ;
				Result.Add( new VCurve( 11.3 , 46.9 , 0.3 , 9.9 ) ) ;
				Result.Add( new VCurve( 17.9 , 36.6 , 0.9 , 9.3 ) ) ;
				Result.Add( new VCurve( 27.5 , 28.8 , -0.6 , 6.3 ) ) ;
				Result.Add( new VCurve( 38.8 , 23.5 , -0.6 , 6.0 ) ) ;
				Result.Add( new VCurve( 46.9 , 22.1 , -11.1 , 5.6 ) ) ;
				Result.Add( new VCurve( 56.9 , 21.6 , 0.2 , 1.7 ) ) ;
				Result.Add( new VCurve( 66.9 , 21.2 , 0.1 , -0.8 ) ) ;
				Result.Add( new VCurve( 76.0 , 19.9 , 3.7 , -5.1 ) ) ;
				Result.Add( new VCurve( 82.4 , 16.7 , 9.5 , -12.4 ) ) ;
				// The only straight segment in this file, from (82.4, 16.7) to (84.0, 15.1); every
				// other step is a curve.
				Result.Add( new VLine( 84.0 , 15.1 ) ) ;
				Result.Add( new VCurve( 85.7 , 13.5 , -50.0 , 0.0 ) ) ;
				Result.Add( new VCurve( 87.2 , 12.4 , 70.2 , 14.7 ) ) ;
				Result.Add( new VCurve( 89.2 , 11.5 , -63.8 , -15.9 ) ) ;
				Result.Add( new VCurve( 91.6 , 11.3 , 44.4 , 45.4 ) ) ;
				Result.Add( new VCurve( 95.6 , 13.8 , -11.2 , 25.3 ) ) ;
				Result.Add( new VCurve( 98.2 , 20.1 , -5.1 , 9.1 ) ) ;
				Result.Add( new VCurve( 99.6 , 27.0 , 3.7 , 2.5 ) ) ;
				Result.Add( new VCurve( 100.0 , 32.4 , 10.7 , 3.3 ) ) ;
				Result.Add( new VClose() ) ;
			}
			// Indexes other than 0 and 1 skip both branches and return the empty list.
			return Result ;
		}
		/// <summary>
		/// Equals the number of Index branches in Vectors; an index at or above it gets an empty
		/// list.
		/// </summary>
		public override int Count { get { return 2 ; } }
	}
}
