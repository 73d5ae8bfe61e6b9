/*
 * Supplies a brand icon as three closed vector outlines in a 0 to 100 box. Vectors builds each
 * outline for its own index: a VMove, a run of VLine and VCurve steps, and a VClose. Count reports
 * 3 to match indexes 0, 1 and 2, and any other index returns an empty list.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class LeanpubSymbol : AVSymbol
	{
		public LeanpubSymbol(
			)
		{
		}

		public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }
		public override Symbols Name { get { return Symbols.Leanpub; } }

		public override List<IVElement> Vectors( int Index , IVIconElementOptions Options )
		{
			var Result = new List<IVElement>() ;
			if( Index == 0 ) {
				// The outer outline is mirrored about x = 50: for example, 31.7 pairs with 68.3
				// and 7.6 with 92.4. Both bottom corners sit at y 84.2.
				Result.Add( new VMove( 92.4 , 22.0 ) ) ;
				Result.Add( new VLine( 100.0 , 84.2 ) ) ;
				Result.Add( new VCurve( 87.5 , 81.4 , -1.4 , 10.8 ) ) ;
				Result.Add( new VCurve( 68.3 , 76.9 , 3.4 , -10.8 ) ) ;
				Result.Add( new VCurve( 50.0 , 84.2 , 2.2 , -20.7 ) ) ;
				Result.Add( new VCurve( 31.7 , 76.9 , -2.2 , -20.7 ) ) ;
				Result.Add( new VCurve( 12.5 , 81.4 , -3.4 , -10.8 ) ) ;
				Result.Add( new VCurve( 0.2 , 84.2 , 3.2 , 10.6 ) ) ;
				Result.Add( new VLine( 0.0 , 84.2 ) ) ;
				Result.Add( new VLine( 7.6 , 22.0 ) ) ;
				Result.Add( new VCurve( 31.1 , 15.8 , -0.1 , 13.2 ) ) ;
				Result.Add( new VCurve( 50.0 , 21.0 , 6.0 , 15.3 ) ) ;
				Result.Add( new VCurve( 68.9 , 15.8 , -6.0 , 15.3 ) ) ;
				Result.Add( new VCurve( 92.4 , 22.0 , 0.1 , 13.2 ) ) ;
				Result.Add( new VClose() ) ;
			}
			if( Index == 1 ) {
				// The second outline lies inside the first. It spans x 7.7 to 92.3 and is again
				// mirrored about x = 50, with 13.8 pairing with 86.2.
				Result.Add( new VMove( 68.3 , 70.2 ) ) ;
				Result.Add( new VCurve( 79.6 , 71.6 , 4.8 , 6.7 ) ) ;
				Result.Add( new VCurve( 92.3 , 76.2 , -11.4 , 2.9 ) ) ;
				Result.Add( new VLine( 86.2 , 26.3 ) ) ;
				Result.Add( new VCurve( 68.3 , 22.5 , -1.2 , -10.9 ) ) ;
				Result.Add( new VCurve( 50.0 , 29.4 , 2.4 , -19.8 ) ) ;
				Result.Add( new VCurve( 31.7 , 22.5 , -2.4 , -19.8 ) ) ;
				Result.Add( new VCurve( 13.8 , 26.3 , 1.2 , -10.9 ) ) ;
				Result.Add( new VLine( 7.7 , 76.2 ) ) ;
				Result.Add( new VCurve( 15.8 , 73.0 , 13.8 , 0.9 ) ) ;
				Result.Add( new VCurve( 23.0 , 71.1 , -8.3 , 3.7 ) ) ;
				Result.Add( new VCurve( 31.7 , 70.2 , -0.1 , 4.9 ) ) ;
				Result.Add( new VCurve( 50.0 , 75.5 , -0.1 , 14.4 ) ) ;
				Result.Add( new VCurve( 68.3 , 70.2 , 0.1 , 14.4 ) ) ;
				Result.Add( new VClose() ) ;
			}
			if( Index == 2 ) {
				// The third outline is not mirrored: its left side reaches x 9.8, while its right
				// side stops at 70.2.
				Result.Add( new VMove( 70.2 , 68.6 ) ) ;
				Result.Add( new VLine( 67.5 , 24.3 ) ) ;
				Result.Add( new VCurve( 50.0 , 31.9 , -0.1 , -20.4 ) ) ;
				Result.Add( new VCurve( 31.7 , 24.3 , -0.7 , -21.0 ) ) ;
				Result.Add( new VCurve( 15.3 , 27.5 , 0.4 , -9.9 ) ) ;
				Result.Add( new VLine( 9.8 , 73.5 ) ) ;
				Result.Add( new VCurve( 20.9 , 69.8 , 5.5 , 3.8 ) ) ;
				Result.Add( new VCurve( 31.7 , 68.5 , -2.2 , 5.9 ) ) ;
				Result.Add( new VCurve( 50.0 , 73.5 , 2.0 , 14.2 ) ) ;
				Result.Add( new VCurve( 68.3 , 68.5 , 0.1 , 15.0 ) ) ;
				Result.Add( new VClose() ) ;
			}
			// An index other than 0, 1 or 2 matches no branch and returns an empty list.
			return Result ;
		}
		public override int Count { get { return 3 ; } }
	}
}
