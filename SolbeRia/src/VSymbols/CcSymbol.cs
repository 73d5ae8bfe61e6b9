/*
 * Supplies the generic credit card payment icon as four vector outlines in a 0 to 100 coordinate
 * space. Count tells the caller how many parts to request. Vectors builds the element list for one
 * part at a time on each call. Each outline begins with a VMove and ends with a VClose, so every
 * part is a separate closed shape.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using SolbeRia.Art;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {

    /// <summary>
    /// Cc (Vector)
    /// </summary>
    public class CcSymbol : AVSymbol {
		
		public override SymbolCategories Category { get { return SymbolCategories.PaymentIcons; } }
		public override Symbols Name { get { return Symbols.Cc; } }
		
		/// <summary>
		/// A new list is built per call. An Index with no matching case yields an empty list, which
		/// callers iterating up to Count never request.
		/// </summary>
		public override List<IVElement> Vectors (int Index, IVIconElementOptions Options)
		{
			List<IVElement> lst = new List<IVElement>();
			
			switch (Index)
			{
				case 0:
					// The first letter outline starts at (38.3,55.5) and returns there before
					// closing. The VLine at (48.4,55.5) and the one at (38.3,46.3) are its only
					// straight segments.
					lst.Add (new VMove (38.3, 55.5));
					lst.Add (new VLine (48.4, 55.5));
					lst.Add (new VCurve (43.6, 67.6, 6.9, 16.9));
					lst.Add (new VCurve (33.2, 72.0, -1.4, 21.7));
					lst.Add (new VCurve (20.7, 66.4, 2.7, 24.0));
					lst.Add (new VCurve (16.2, 50.9, -8.3, 17.1));
					lst.Add (new VCurve (20.8, 35.7, 7.2, 17.1));
					lst.Add (new VCurve (32.1, 30.0, 2.1, 24.2));
					lst.Add (new VCurve (43.5, 34.2, 5.9, 21.0));
					lst.Add (new VCurve (48.2, 46.3, -7.9, 17.5));
					lst.Add (new VLine (38.3, 46.3));
					lst.Add (new VCurve (36.5, 41.5, 8.9, -16.1));
					lst.Add (new VCurve (32.6, 39.7, -2.8, -22.7));
					lst.Add (new VCurve (28.2, 42.7, -6.1, -30.0));
					lst.Add (new VCurve (26.7, 51.4, -13.9, -11.3));
					lst.Add (new VCurve (27.0, 55.5, 6.9, -3.4));
					lst.Add (new VCurve (27.8, 58.9, 0.3, -5.8));
					lst.Add (new VCurve (29.8, 61.4, 2.8, -15.8));
					lst.Add (new VCurve (33.0, 62.3, -5.0, -15.0));
					lst.Add (new VCurve (38.3, 55.5, -16.8, -42.3));
					lst.Add (new VClose ());
					break;

				case 1:
					// This second letter nearly repeats case 0 shifted right by about 34.8. For
					// example, 38.3 becomes 73.1 and 48.4 becomes 83.2. Its final curves differ,
					// so it is not an exact copy and cannot be derived by offsetting case 0.
					lst.Add (new VMove (73.1, 55.5));
					lst.Add (new VLine (83.2, 55.5));
					lst.Add (new VCurve (78.4, 67.6, 6.9, 16.8));
					lst.Add (new VCurve (67.9, 72.0, -1.5, 21.8));
					lst.Add (new VCurve (55.5, 66.4, 2.7, 24.0));
					lst.Add (new VCurve (51.0, 50.9, -8.3, 17.1));
					lst.Add (new VCurve (55.5, 35.7, 7.2, 17.1));
					lst.Add (new VCurve (66.9, 30.0, 2.1, 24.2));
					lst.Add (new VCurve (78.2, 34.2, 5.9, 21.0));
					lst.Add (new VCurve (83.0, 46.3, -7.9, 17.5));
					lst.Add (new VLine (73.0, 46.3));
					lst.Add (new VCurve (71.3, 41.5, 8.7, -16.7));
					lst.Add (new VCurve (67.3, 39.7, -2.0, -22.5));
					lst.Add (new VCurve (63.0, 42.7, -6.1, -30.0));
					lst.Add (new VCurve (61.5, 51.4, -13.9, -11.3));
					lst.Add (new VCurve (61.7, 55.5, 6.9, -3.4));
					lst.Add (new VCurve (62.6, 58.9, 0.3, -5.8));
					lst.Add (new VCurve (64.5, 61.4, 3.1, -15.5));
					lst.Add (new VCurve (67.7, 62.3, -5.4, -15.2));
					lst.Add (new VCurve (71.5, 60.4, 1.4, -25.5));
					lst.Add (new VCurve (73.1, 55.5, -8.0, -13.3));
					lst.Add (new VClose ());
					break;

				case 2:
					// The card face outline runs from x 9.5 to 90.6 and y 21.8 to 77.7. It starts
					// and ends at (90.6,49.7), so it sits inside the rectangle of case 3.
					lst.Add (new VMove (90.6, 49.7));
					lst.Add (new VCurve (89.9, 34.7, 17.3, -3.4));
					lst.Add (new VCurve (86.9, 26.8, 7.6, -12.0));
					lst.Add (new VCurve (86.3, 26.1, 1.0, -6.3));
					lst.Add (new VCurve (85.2, 25.4, -13.4, -2.4));
					lst.Add (new VCurve (84.4, 24.9, 35.7, 2.7));
					lst.Add (new VCurve (50.4, 21.8, -37.0, -7.9));
					lst.Add (new VCurve (15.7, 24.9, 37.3, -7.7));
					lst.Add (new VCurve (14.9, 25.4, -19.6, 2.9));
					lst.Add (new VCurve (13.8, 26.1, 7.7, -2.7));
					lst.Add (new VCurve (13.1, 26.8, 1.7, -6.9));
					lst.Add (new VCurve (10.2, 34.6, -7.7, -12.3));
					lst.Add (new VCurve (9.5, 49.7, -17.6, -3.3));
					lst.Add (new VCurve (10.2, 64.7, 17.5, -3.3));
					lst.Add (new VCurve (13.1, 72.5, 7.5, -12.1));
					lst.Add (new VCurve (13.9, 73.2, -3.3, -6.7));
					lst.Add (new VCurve (14.9, 73.9, -4.2, -2.8));
					lst.Add (new VCurve (15.7, 74.5, 13.4, 3.4));
					lst.Add (new VCurve (27.4, 76.9, -29.7, -9.6));
					lst.Add (new VCurve (50.4, 77.7, -8.4, -2.0));
					lst.Add (new VCurve (84.4, 74.5, 36.8, -8.1));
					lst.Add (new VCurve (85.3, 74.0, -18.5, 3.2));
					lst.Add (new VCurve (86.3, 73.3, 5.8, -4.0));
					lst.Add (new VCurve (86.9, 72.5, 1.7, -9.5));
					lst.Add (new VCurve (89.9, 64.7, -7.4, -12.6));
					lst.Add (new VCurve (90.6, 49.7, -17.8, -3.3));
					lst.Add (new VClose ());
					break;

				case 3:
					// This rectangle, made only of straight lines, spans the full width and runs
					// from y 12.5 to 87.5. Its first point is repeated as its last before VClose.
					lst.Add (new VMove (100.0, 12.5));
					lst.Add (new VLine (100.0, 87.5));
					lst.Add (new VLine (0.0, 87.5));
					lst.Add (new VLine (0.0, 12.5));
					lst.Add (new VLine (100.0, 12.5));
					lst.Add (new VClose ());
					break;
			}
			return lst;
		}
		
		/// <summary>
		/// This must match the four cases above. Raising it without adding a case would produce an
		/// empty part.
		/// </summary>
		public override int Count { get { return 4; } }
    }
}
