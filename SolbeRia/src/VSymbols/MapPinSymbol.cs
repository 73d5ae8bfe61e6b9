/*
 * Supplies a map icon as three closed paths on a 0 to 100 grid. Path 0 is a 14.2-unit-wide stem
 * with a rounded foot, path 1 is a round head, and path 2 is a curved band inside the head.
 * Vectors builds one path per index from fixed coordinates, and Count of 3 matches its cases.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	public class MapPinSymbol : AVSymbol {

		public override SymbolCategories Category {

			get {
				return SymbolCategories.MapIcons;
			}

		}

		public override Symbols Name {

			get {
				return Symbols.MapPin;
			}

		}

		public override List<IVElement> Vectors( int Index, IVIconElementOptions Options ) {

			List<IVElement> L = new List<IVElement>();
			switch ( Index ) {

				case 0:
					// The stem spans x 42.9 to 57.1 and ends at y 100. Its top edge sags from y
					// 59.9 at the sides to y 60.7 in the middle. That leaves about 3 units below
					// the head, whose lowest point is y 57.1.
					L.Add( new VMove( 50.0, 60.7 ) );
					L.Add( new VCurve( 57.1, 59.9, 0.9, -6.0 ) );
					L.Add( new VLine( 57.1, 96.4 ) );
					L.Add( new VCurve( 56.1, 98.9, -1.0, 20.7 ) );
					L.Add( new VCurve( 53.6, 100.0, 1.0, 20.7 ) );
					L.Add( new VLine( 46.4, 100.0 ) );
					L.Add( new VCurve( 43.9, 98.9, -1.0, 20.7 ) );
					L.Add( new VCurve( 42.9, 96.4, 1.0, 20.7 ) );
					L.Add( new VLine( 42.9, 59.9 ) );
					L.Add( new VCurve( 50.0, 60.7, -1.6, -6.1 ) );
					L.Add( new VClose() );
					break;

				case 1:
					// The head is eight curves through points about (50, 28.6) at radius about
					// 28.6. For example, its top is at y 0 and its right side is at x 78.6.
					L.Add( new VMove( 50.0, 0.0 ) );
					L.Add( new VCurve( 70.2, 8.4, 0.0, 20.7 ) );
					L.Add( new VCurve( 78.6, 28.6, 0.0, 20.7 ) );
					L.Add( new VCurve( 70.2, 48.8, 0.0, 20.7 ) );
					L.Add( new VCurve( 50.0, 57.1, 0.0, 20.7 ) );
					L.Add( new VCurve( 29.8, 48.8, 0.0, 20.7 ) );
					L.Add( new VCurve( 21.4, 28.6, 0.0, 20.7 ) );
					L.Add( new VCurve( 29.8, 8.4, 0.0, 20.7 ) );
					L.Add( new VCurve( 50.0, 0.0, 0.0, 20.7 ) );
					L.Add( new VClose() );
					break;

				case 2:
					// The band is concentric with the head, with an inner radius of 16.1 (from
					// (50, 12.5)) and an outer radius of 19.7 (from (50, 8.9)). It starts on the
					// inner edge, turns a small rounded cap outward, follows the outer edge to
					// (30.4, 28.6), caps again, and returns along the inner edge.
					L.Add( new VMove( 50.0, 12.5 ) );
					L.Add( new VCurve( 51.3, 12.0, 2.8, -20.7 ) );
					L.Add( new VCurve( 51.8, 10.7, -2.8, -20.7 ) );
					L.Add( new VCurve( 51.3, 9.4, 2.8, -20.7 ) );
					L.Add( new VCurve( 50.0, 8.9, -2.8, -20.7 ) );
					L.Add( new VCurve( 36.1, 14.7, 0.1, -20.7 ) );
					L.Add( new VCurve( 30.4, 28.6, -0.1, -20.7 ) );
					L.Add( new VCurve( 30.9, 29.9, 2.8, -20.7 ) );
					L.Add( new VCurve( 32.1, 30.4, -2.8, -20.7 ) );
					L.Add( new VCurve( 33.4, 29.9, 2.8, -20.7 ) );
					L.Add( new VCurve( 33.9, 28.6, -2.8, -20.7 ) );
					L.Add( new VCurve( 38.6, 17.2, -0.1, 20.7 ) );
					L.Add( new VCurve( 50.0, 12.5, 0.1, 20.7 ) );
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
