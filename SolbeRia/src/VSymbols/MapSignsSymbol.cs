/*
 * Supplies a map icon as three closed paths on a 0 to 100 grid. Path 0 is an upper panel that
 * comes to a point at the high-x end. Path 2 is a lower panel that comes to a point at the low-x
 * end. Path 1 is a post segment at the bottom. A post band from x 42.9 to 57.1 appears in all
 * three: as a tab above the upper panel, as a stub joining the lower panel, and as the foot.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	public class MapSignsSymbol : AVSymbol {

		public override SymbolCategories Category {

			get {
				return SymbolCategories.MapIcons;
			}

		}

		public override Symbols Name {

			get {
				return Symbols.MapSigns;
			}

		}

		public override List<IVElement> Vectors( int Index, IVIconElementOptions Options ) {

			List<IVElement> L = new List<IVElement>();
			switch ( Index ) {

				case 0:
					// The upper panel spans y 7.1 to 28.6 and its tip sits at (97.9, 17.9),
					// halfway down the 21.5-unit height. The tab rises from y 7.1 to y 0 between x
					// 42.9 and 57.1.
					L.Add( new VMove( 97.4, 16.6 ) );
					L.Add( new VCurve( 97.9, 17.9, 2.5, 20.7 ) );
					L.Add( new VCurve( 97.4, 19.1, -2.5, 20.7 ) );
					L.Add( new VLine( 89.5, 27.0 ) );
					L.Add( new VCurve( 85.7, 28.6, -0.3, 20.7 ) );
					L.Add( new VLine( 10.7, 28.6 ) );
					L.Add( new VCurve( 8.2, 27.5, -1.0, 20.7 ) );
					L.Add( new VCurve( 7.1, 25.0, 1.0, 20.7 ) );
					L.Add( new VLine( 7.1, 10.7 ) );
					L.Add( new VCurve( 8.2, 8.2, -1.0, 20.7 ) );
					L.Add( new VCurve( 10.7, 7.1, 1.0, 20.7 ) );
					L.Add( new VLine( 42.9, 7.1 ) );
					L.Add( new VLine( 42.9, 3.6 ) );
					L.Add( new VCurve( 43.9, 1.1, -1.0, 20.7 ) );
					L.Add( new VCurve( 46.4, 0.0, 1.0, 20.7 ) );
					L.Add( new VLine( 53.6, 0.0 ) );
					L.Add( new VCurve( 56.1, 1.1, -1.0, 20.7 ) );
					L.Add( new VCurve( 57.1, 3.6, 1.0, 20.7 ) );
					L.Add( new VLine( 57.1, 7.1 ) );
					L.Add( new VLine( 85.7, 7.1 ) );
					L.Add( new VCurve( 89.5, 8.7, 0.3, 20.7 ) );
					L.Add( new VClose() );
					break;

				case 1:
					// The foot runs from y 67.9 down to 100. That leaves a 3.6-unit gap below the
					// lower panel, which ends at y 64.3.
					L.Add( new VMove( 42.9, 67.9 ) );
					L.Add( new VLine( 57.1, 67.9 ) );
					L.Add( new VLine( 57.1, 96.4 ) );
					L.Add( new VCurve( 56.1, 98.9, -1.0, 20.7 ) );
					L.Add( new VCurve( 53.6, 100.0, 1.0, 20.7 ) );
					L.Add( new VLine( 46.4, 100.0 ) );
					L.Add( new VCurve( 43.9, 98.9, -1.0, 20.7 ) );
					L.Add( new VCurve( 42.9, 96.4, 1.0, 20.7 ) );
					L.Add( new VLine( 42.9, 67.9 ) );
					L.Add( new VClose() );
					break;

				case 2:
					// The lower panel spans y 42.9 to 64.3, and its tip at (2.1, 53.6) sits
					// exactly halfway. The stub from y 42.9 up to 32.1 stops 3.5 units below the
					// upper panel's bottom edge at 28.6.
					L.Add( new VMove( 89.3, 42.9 ) );
					L.Add( new VCurve( 91.8, 43.9, -1.0, 20.7 ) );
					L.Add( new VCurve( 92.9, 46.4, 1.0, 20.7 ) );
					L.Add( new VLine( 92.9, 60.7 ) );
					L.Add( new VCurve( 91.8, 63.2, -1.0, 20.7 ) );
					L.Add( new VCurve( 89.3, 64.3, 1.0, 20.7 ) );
					L.Add( new VLine( 14.3, 64.3 ) );
					L.Add( new VCurve( 10.5, 62.7, 0.3, 20.7 ) );
					L.Add( new VLine( 2.6, 54.9 ) );
					L.Add( new VCurve( 2.1, 53.6, 2.5, 20.7 ) );
					L.Add( new VCurve( 2.6, 52.3, -2.5, 20.7 ) );
					L.Add( new VLine( 10.5, 44.4 ) );
					L.Add( new VCurve( 14.3, 42.9, -0.3, 20.7 ) );
					L.Add( new VLine( 42.9, 42.9 ) );
					L.Add( new VLine( 42.9, 32.1 ) );
					L.Add( new VLine( 57.1, 32.1 ) );
					L.Add( new VLine( 57.1, 42.9 ) );
					L.Add( new VLine( 89.3, 42.9 ) );
					L.Add( new VClose() );
					break;

			}
			return L;

		}

		/// <summary>
		/// This matches the three cases in Vectors.
		/// </summary>
		public override int Count {

			get {
				return 3;
			}

		}

	}

}
