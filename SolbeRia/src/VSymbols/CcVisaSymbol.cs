/*
 * Supplies the Visa card payment icon as seven closed vector outlines in a 0 to 100 coordinate
 * space. Count gives the number of parts, and Vectors returns one part per call as a newly built
 * list. Parts 0 to 5 lie inside the rounded card border of part 6. Each part is an independent
 * shape that starts with VMove and ends with VClose.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using SolbeRia.Art;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {

    /// <summary>
    /// CcVisa (Vector)
    /// </summary>
    public class CcVisaSymbol : AVSymbol {
		
		public override SymbolCategories Category { get { return SymbolCategories.PaymentIcons; } }
		public override Symbols Name { get { return Symbols.CcVisa; } }
		
		/// <summary>
		/// Index picks the part. Values outside 0 to 6 fall through the switch and return an empty
		/// list.
		/// </summary>
		public override List<IVElement> Vectors (int Index, IVIconElementOptions Options)
		{
			List<IVElement> lst = new List<IVElement>();
			
			switch (Index)
			{
				case 0:
					// This small outline spans x 79.7 to 85.7. It lies within the x range 68.6 to
					// 94.4 of case 5's outline.
					lst.Add (new VMove (85.7, 54.1));
					lst.Add (new VLine (79.7, 54.1));
					lst.Add (new VCurve (82.6, 46.3, -29.3, -0.2));
					lst.Add (new VLine (82.7, 45.9));
					lst.Add (new VCurve (83.2, 44.8, -11.3, -0.5));
					lst.Add (new VCurve (83.6, 43.7, 12.1, -1.6));
					lst.Add (new VLine (84.1, 46.1));
					lst.Add (new VClose ());
					break;

				case 1:
					// This outline ends at (23.0,51.3). Case 2 passes through the same point, so
					// the two shapes meet there.
					lst.Add (new VMove (23.0, 51.3));
					lst.Add (new VLine (20.5, 38.5));
					lst.Add (new VCurve (17.3, 36.1, -6.2, -40.5));
					lst.Add (new VLine (5.6, 36.1));
					lst.Add (new VLine (5.6, 36.7));
					lst.Add (new VCurve (23.0, 51.3, 5.2, 26.4));
					lst.Add (new VClose ());
					break;

				case 2:
					lst.Add (new VMove (30.8, 36.1));
					lst.Add (new VLine (23.8, 55.1));
					lst.Add (new VLine (23.0, 51.3));
					lst.Add (new VCurve (19.4, 45.6, -3.0, -10.8));
					lst.Add (new VCurve (13.7, 41.8, 2.0, -10.3));
					lst.Add (new VLine (19.5, 63.9));
					lst.Add (new VLine (27.1, 63.9));
					lst.Add (new VLine (38.5, 36.1));
					lst.Add (new VLine (30.8, 36.1));
					lst.Add (new VClose ());
					break;

				case 3:
					// This is a four-point outline with no curves. It relies on VClose to draw the
					// edge from (41.4,36.1) back to (36.8,64.0).
					lst.Add (new VMove (36.8, 64.0));
					lst.Add (new VLine (44.1, 64.0));
					lst.Add (new VLine (48.6, 36.1));
					lst.Add (new VLine (41.4, 36.1));
					lst.Add (new VClose ());
					break;

				case 4:
					// This is the longest part. Its straight segments are the VLine to (49.6,56.6)
					// and (48.6,62.9), and the closing VLine to (69.2,42.8), after which VClose
					// joins back to the start.
					lst.Add (new VMove (70.2, 36.8));
					lst.Add (new VCurve (63.7, 35.6, -2.0, -9.4));
					lst.Add (new VCurve (55.0, 38.2, 6.3, -16.5));
					lst.Add (new VCurve (51.6, 44.8, 1.2, -24.5));
					lst.Add (new VCurve (57.9, 52.4, -15.7, -29.2));
					lst.Add (new VCurve (60.8, 54.2, 17.4, 6.9));
					lst.Add (new VCurve (61.6, 55.9, 6.5, 21.2));
					lst.Add (new VCurve (60.3, 57.9, -4.2, 29.8));
					lst.Add (new VCurve (57.3, 58.6, -3.6, 12.4));
					lst.Add (new VCurve (50.5, 57.1, 2.8, 11.2));
					lst.Add (new VLine (49.6, 56.6));
					lst.Add (new VLine (48.6, 62.9));
					lst.Add (new VCurve (56.6, 64.4, -8.0, -10.7));
					lst.Add (new VCurve (65.6, 61.8, 7.6, -16.8));
					lst.Add (new VCurve (69.1, 54.9, -0.4, -24.1));
					lst.Add (new VCurve (63.1, 47.3, -13.0, -29.8));
					lst.Add (new VCurve (60.0, 45.5, 16.6, 4.2));
					lst.Add (new VCurve (59.0, 43.8, 8.6, 24.0));
					lst.Add (new VCurve (60.1, 42.2, -9.3, 25.9));
					lst.Add (new VCurve (63.2, 41.4, -11.9, 14.5));
					lst.Add (new VCurve (68.5, 42.5, 4.3, 11.3));
					lst.Add (new VLine (69.2, 42.8));
					lst.Add (new VClose ());
					break;

				case 5:
					// The point at (77.7,59.8) and the one at (86.9,59.8) form a horizontal
					// segment inside this outline.
					lst.Add (new VMove (88.6, 36.1));
					lst.Add (new VLine (83.1, 36.1));
					lst.Add (new VCurve (79.3, 38.5, 3.9, -33.5));
					lst.Add (new VLine (68.6, 64.0));
					lst.Add (new VLine (76.2, 64.0));
					lst.Add (new VLine (77.7, 59.8));
					lst.Add (new VLine (86.9, 59.8));
					lst.Add (new VCurve (87.8, 64.0, -27.0, 0.4));
					lst.Add (new VLine (94.4, 64.0));
					lst.Add (new VClose ());
					break;

				case 6:
					// The rounded border runs from y 16.7 to 83.3. Straight edges stop 5.6 from
					// each corner, at x 5.6 and 94.4, and two curves turn each corner. For
					// example, (100,77.8) to (98.4,81.7) to (94.4,83.3).
					lst.Add (new VMove (100.0, 22.2));
					lst.Add (new VLine (100.0, 77.8));
					lst.Add (new VCurve (98.4, 81.7, -1.0, 20.7));
					lst.Add (new VCurve (94.4, 83.3, 1.0, 20.7));
					lst.Add (new VLine (5.6, 83.3));
					lst.Add (new VCurve (1.6, 81.7, -1.0, 20.7));
					lst.Add (new VCurve (0.0, 77.8, 1.0, 20.7));
					lst.Add (new VLine (0.0, 22.2));
					lst.Add (new VCurve (1.6, 18.3, -1.0, 20.7));
					lst.Add (new VCurve (5.6, 16.7, 1.0, 20.7));
					lst.Add (new VLine (94.4, 16.7));
					lst.Add (new VCurve (98.4, 18.3, -1.0, 20.7));
					lst.Add (new VCurve (100.0, 22.2, 1.0, 20.7));
					lst.Add (new VClose ());
					break;
			}
			return lst;
		}
		
		/// <summary>
		/// This must equal the seven cases in Vectors.
		/// </summary>
		public override int Count { get { return 7; } }
    }
}
