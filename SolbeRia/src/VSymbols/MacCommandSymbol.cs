/*
 * Supplies a text editor icon as six closed paths in a 0 to 100 square. The paths are a 10-unit
 * centre square, an outer outline of four three-quarter arcs joined by straight runs, and four
 * smaller arcs each closed to a corner point. ShapeArc turns a start angle and sweep into a chain
 * of curve steps around a box. Its First flag decides whether the chain opens a new path or
 * continues the current one. Count of 6 matches the cases in Vectors.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	public class MacCommandSymbol : AVSymbol {


		public override Symbols Name {

			get {
				return Symbols.MacCommand;
			}

		}

		public override VSymbolTypes Type {

			get {
				return VSymbolTypes.Custom;
			}

		}

		public override SymbolCategories Category {

			get {
				return SymbolCategories.TextEditorIcons;
			}

		}

		public override List<IVElement> Vectors( int Index, IVIconElementOptions Options ) {

			List<IVElement> L = new List<IVElement>();
			HCRectangle R = new HCRectangle( 0, 0, 100, 100 );
			switch ( Index ) {

				case 0:
					// The centre square runs from (45, 45) to (55, 55).
					ShapeRectangle( L, R.Left + R.Width * ( 0.45 ), R.Top + R.Height * ( 0.45 ), R.Width * ( 0.1 ), R.Height * ( 0.1 ) );
					break;

				case 1:
					// The outline joins four arcs with First false, so each arc continues the path
					// with a line instead of a move. The arc boxes are 45 units wide, so they have
					// radius 22.5 about the centres (77.5, 22.5), (77.5, 77.5), (22.5, 77.5) and
					// (22.5, 22.5). The start angles step by 90 degrees from corner to corner.
					L.Add( new VMove( R.Left + R.Width * ( 0.45 ), R.Top + R.Height * ( 0.35 ) ) );
					L.Add( new VLine( R.Left + R.Width * ( 0.55 ), R.Top + R.Height * ( 0.35 ) ) );
					ShapeArc( L, R.Left + R.Width * ( 0.55 ), R.Top + R.Height * ( 0 ), R.Width * ( 0.45 ), R.Height * ( 0.45 ), 180, 270, false );
					L.Add( new VLine( R.Left + R.Width * ( 0.65 ), R.Top + R.Height * ( 0.45 ) ) );
					L.Add( new VLine( R.Left + R.Width * ( 0.65 ), R.Top + R.Height * ( 0.55 ) ) );
					ShapeArc( L, R.Left + R.Width * ( 0.55 ), R.Top + R.Height * ( 0.55 ), R.Width * ( 0.45 ), R.Height * ( 0.45 ), 270, 270, false );
					L.Add( new VLine( R.Left + R.Width * ( 0.55 ), R.Top + R.Height * ( 0.65 ) ) );
					L.Add( new VLine( R.Left + R.Width * ( 0.45 ), R.Top + R.Height * ( 0.65 ) ) );
					ShapeArc( L, R.Left + R.Width * ( 0 ), R.Top + R.Height * ( 0.55 ), R.Width * ( 0.45 ), R.Height * ( 0.45 ), 0, 270, false );
					L.Add( new VLine( R.Left + R.Width * ( 0.35 ), R.Top + R.Height * ( 0.55 ) ) );
					L.Add( new VLine( R.Left + R.Width * ( 0.35 ), R.Top + R.Height * ( 0.45 ) ) );
					ShapeArc( L, R.Left + R.Width * ( 0 ), R.Top + R.Height * ( 0 ), R.Width * ( 0.45 ), R.Height * ( 0.45 ), 90, 270, false );
					L.Add( new VClose() );
					break;

				case 2:
					// The small arcs open their own paths with First true. Their 25-unit boxes
					// give radius 12.5 about the same centres as the outer arcs, so each sits 10
					// units inside a large arc before a line to a corner point closes it.
					ShapeArc( L, R.Left + R.Width * ( 0.65 ), R.Top + R.Height * ( 0.1 ), R.Width * ( 0.25 ), R.Height * ( 0.25 ), 180, 270, true );
					L.Add( new VLine( R.Left + R.Width * ( 0.65 ), R.Top + R.Height * ( 0.35 ) ) );
					L.Add( new VClose() );
					break;

				case 3:
					ShapeArc( L, R.Left + R.Width * ( 0.65 ), R.Top + R.Height * ( 0.65 ), R.Width * ( 0.25 ), R.Height * ( 0.25 ), 270, 270, true );
					L.Add( new VLine( R.Left + R.Width * ( 0.65 ), R.Top + R.Height * ( 0.65 ) ) );
					L.Add( new VClose() );
					break;

				case 4:
					ShapeArc( L, R.Left + R.Width * ( 0.1 ), R.Top + R.Height * ( 0.65 ), R.Width * ( 0.25 ), R.Height * ( 0.25 ), 0, 270, true );
					L.Add( new VLine( R.Left + R.Width * ( 0.35 ), R.Top + R.Height * ( 0.65 ) ) );
					L.Add( new VClose() );
					break;

				case 5:
					ShapeArc( L, R.Left + R.Width * ( 0.1 ), R.Top + R.Height * ( 0.1 ), R.Width * ( 0.25 ), R.Height * ( 0.25 ), 90, 270, true );
					L.Add( new VLine( R.Left + R.Width * ( 0.35 ), R.Top + R.Height * ( 0.35 ) ) );
					L.Add( new VClose() );
					break;

			}
			return L;

		}

		private void ShapeRectangle( List<IVElement> L, double X, double Y, double Width, double Height ) {

			L.Add( new VMove( X, Y ) );
			L.Add( new VLine( X + Width, Y ) );
			L.Add( new VLine( X + Width, Y + Height ) );
			L.Add( new VLine( X, Y + Height ) );
			L.Add( new VClose() );

		}

		private void ShapeArc( List<IVElement> L, double X, double Y, double Width, double Height, int Start, int Sweep, bool First ) {

			// A box with no width and no height collapses to its corner point, which still opens
			// or continues the path according to First.
			if ( Width <= 0 && Height <= 0 ) {

				if ( First ) {
					L.Add( new VMove( X, Y ) );
				}
				else {
					L.Add( new VLine( X, Y ) );
				}
			}
			else {

				HCPointD A;
				double H = X + ( Width / 2.0 );
				double K = Y + ( Height / 2.0 );
				double R = Width / 2.0;
				for ( int I = Start + 90; I <= Start + 90 + Sweep; I += 30 ) {
					A = ArtHelper.GetRadiusPoint( I, H, K, R );
					if ( I == Start + 90 ) {
						if ( First ) {
							L.Add( new VMove( A.X, A.Y ) );
						}
						else {
							L.Add( new VLine( A.X, A.Y ) );
						}
					}
					else {
						L.Add( new VCurve( A.X, A.Y, 0, ArtHelper.FastArcAdjust( 30 ) ) );
					}
				}
			}

		}

		/// <summary>
		/// This matches the six cases in Vectors.
		/// </summary>
		public override int Count {

			get {
				return 6;
			}

		}

	}

}
