/*
 * Supplies a text editor icon as three full-width bars on a 0 to 100 grid. Vectors draws one bar
 * per index through the shared ShapeRectangle helper, and Count of 3 matches those indices.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	public class ListOSymbol : AVSymbol {


		public override Symbols Name {

			get {
				return Symbols.ListO;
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
			switch ( Index ) {

				// Each bar is 20 units tall, with tops at y 10, 40 and 70. That leaves 10-unit
				// gaps, and the last bar ends at y 90.
				case 0:
					ShapeRectangle( L, 0, 10, 100, 20 );
					break;

				case 1:
					ShapeRectangle( L, 0, 40, 100, 20 );
					break;

				case 2:
					ShapeRectangle( L, 0, 70, 100, 20 );
					break;

			}
			return L;

		}

		/// <summary>
		/// Appends a move to (X, Y), lines to (X + Width, Y), (X + Width, Y + Height) and (X, Y +
		/// Height), then a close that draws the fourth side back to the start.
		/// </summary>
		private void ShapeRectangle( List<IVElement> L, double X, double Y, double Width, double Height ) {

			L.Add( new VMove( X, Y ) );
			L.Add( new VLine( X + Width, Y ) );
			L.Add( new VLine( X + Width, Y + Height ) );
			L.Add( new VLine( X, Y + Height ) );
			L.Add( new VClose() );

		}

		public override int Count {

			get {
				return 3;
			}

		}

	}

}
