/*
 * Supplies a text editor icon as two closed paths whose coordinates are fractions of a 0 to 100
 * rectangle R. Path 0 is an eight-point outline of straight lines. Path 1 is a rectangle built by
 * ShapeRectangle. Count of 2 matches the two cases Vectors handles.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	public class MacAltSymbol : AVSymbol {


		public override Symbols Name {

			get {
				return Symbols.MacAlt;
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
			// R spans (0, 0) to 100 by 100, so R.Left + R.Width * f is simply 100 f. Changing R
			// here rescales both paths together.
			HCRectangle R = new HCRectangle( 0, 0, 100, 100 );
			switch ( Index ) {

				// A slanted bar. Its top edge runs at y 0 from x 0 to 35, it slants down to x 71.5
				// to 100 at y 90, and its bottom edge runs at y 100. Both slanted edges shift 36.5
				// in x over 90 in y, so the bar keeps a constant width.
				case 0:
					L.Add( new VMove( R.Left + R.Width * ( 0 ), R.Top + R.Height * ( 0 ) ) );
					L.Add( new VLine( R.Left + R.Width * ( 0.35 ), R.Top + R.Height * ( 0 ) ) );
					L.Add( new VLine( R.Left + R.Width * ( 0.715 ), R.Top + R.Height * ( 0.9 ) ) );
					L.Add( new VLine( R.Left + R.Width * ( 1 ), R.Top + R.Height * ( 0.9 ) ) );
					L.Add( new VLine( R.Left + R.Width * ( 1 ), R.Top + R.Height * ( 1 ) ) );
					L.Add( new VLine( R.Left + R.Width * ( 0.65 ), R.Top + R.Height * ( 1 ) ) );
					L.Add( new VLine( R.Left + R.Width * ( 0.285 ), R.Top + R.Height * ( 0.1 ) ) );
					L.Add( new VLine( R.Left + R.Width * ( 0 ), R.Top + R.Height * ( 0.1 ) ) );
					L.Add( new VClose() );
					break;

				case 1:
					// The rectangle starts at (65, 0) and is 35 wide and 10 tall. Its right edge
					// therefore reaches 100, and its height matches the 10-unit thickness at the
					// top of path 0.
					ShapeRectangle( L, R.Left + R.Width * ( 0.65 ), R.Top + R.Height * ( 0 ), R.Width * ( 0.35 ), R.Height * ( 0.1 ) );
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

		public override int Count {

			get {
				return 2;
			}

		}

	}

}
