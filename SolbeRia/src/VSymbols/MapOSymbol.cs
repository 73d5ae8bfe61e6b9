/*
 * Supplies a map icon as four closed paths on a 0 to 100 grid. Path 0 is an outer outline with
 * zig-zag top and bottom edges. The other three are straight-edged panels, one under each section
 * of that outline. Vectors rebuilds the requested path from fixed coordinates on each call. Any
 * index past Count minus one returns an empty list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	public class MapOSymbol : AVSymbol {

		public override SymbolCategories Category {

			get {
				return SymbolCategories.MapIcons;
			}

		}

		public override Symbols Name {

			get {
				return Symbols.MapO;
			}

		}

		public override List<IVElement> Vectors( int Index, IVIconElementOptions Options ) {

			List<IVElement> L = new List<IVElement>();
			switch ( Index ) {

				case 0:
					// The outer sides lie on x 0 and x 100. The top edge rises to y 6.5 near x
					// 33.2 to 35.5 and at x 95.7, and dips to y 18.6 at x 65.6. The bottom edge
					// mirrors this, reaching y 93.6 at x 4.3 and x 64.5 to 66.8.
					L.Add( new VMove( 98.6, 6.8 ) );
					L.Add( new VCurve( 100.0, 9.4, 1.3, 25.7 ) );
					L.Add( new VLine( 100.0, 78.2 ) );
					L.Add( new VCurve( 99.5, 79.9, 0.8, 15.5 ) );
					L.Add( new VCurve( 98.0, 81.1, 0.1, 15.4 ) );
					L.Add( new VLine( 66.8, 93.6 ) );
					L.Add( new VCurve( 64.5, 93.6, 0.0, 22.9 ) );
					L.Add( new VLine( 34.4, 81.5 ) );
					L.Add( new VLine( 4.3, 93.6 ) );
					L.Add( new VCurve( 3.1, 93.8, -5.9, 11.6 ) );
					L.Add( new VCurve( 1.4, 93.3, -1.7, 14.7 ) );
					L.Add( new VCurve( 0.0, 90.7, 1.3, 25.7 ) );
					L.Add( new VLine( 0.0, 21.9 ) );
					L.Add( new VCurve( 0.5, 20.2, 0.8, 15.5 ) );
					L.Add( new VCurve( 2.0, 19.0, 0.1, 15.4 ) );
					L.Add( new VLine( 33.2, 6.5 ) );
					L.Add( new VCurve( 35.5, 6.5, 0.0, 22.9 ) );
					L.Add( new VLine( 65.6, 18.6 ) );
					L.Add( new VLine( 95.7, 6.5 ) );
					L.Add( new VCurve( 98.6, 6.8, 0.7, 26.7 ) );
					L.Add( new VClose() );
					break;

				case 1:
					// Each inner panel has two vertical edges 62 units long. For example, this one
					// runs y 13.4 to 75.4 at x 35.9 and y 24.7 to 86.7 at x 64.1.
					L.Add( new VMove( 35.9, 13.4 ) );
					L.Add( new VLine( 35.9, 75.4 ) );
					L.Add( new VLine( 64.1, 86.7 ) );
					L.Add( new VLine( 64.1, 24.7 ) );
					L.Add( new VClose() );
					break;

				case 2:
					// This panel's right edge at x 32.8 leaves a 3.1-unit gap to the middle
					// panel's left edge at x 35.9.
					L.Add( new VMove( 6.3, 24.0 ) );
					L.Add( new VLine( 6.3, 86.0 ) );
					L.Add( new VLine( 32.8, 75.4 ) );
					L.Add( new VLine( 32.8, 13.4 ) );
					L.Add( new VClose() );
					break;

				case 3:
					// This panel's left edge at x 67.2 leaves the same 3.1-unit gap to the middle
					// panel's right edge at x 64.1.
					L.Add( new VMove( 93.8, 76.1 ) );
					L.Add( new VLine( 93.8, 14.1 ) );
					L.Add( new VLine( 67.2, 24.7 ) );
					L.Add( new VLine( 67.2, 86.7 ) );
					L.Add( new VClose() );
					break;

			}
			return L;

		}

		/// <summary>
		/// This matches the four cases in Vectors.
		/// </summary>
		public override int Count {

			get {
				return 4;
			}

		}

	}

}
