/*
 * Supplies the chain icon as three closed vector outlines in a 0 to 100 coordinate space. Count
 * reports three parts, and Vectors returns each part as a new list on request by index. Cases 0
 * and 1 are point reflections of each other through the centre (50,50). Case 2 is the outline
 * spanning the whole square.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using SolbeRia.Art;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {

    /// <summary>
    /// Chain (Vector)
    /// </summary>
    public class ChainSymbol : AVSymbol {
		
		public override SymbolCategories Category { get { return SymbolCategories.TextEditorIcons; } }
		public override Symbols Name { get { return Symbols.Chain; } }
		
		/// <summary>
		/// There are no shared fields, so each call is independent. An index outside 0 to 2 gives
		/// an empty list.
		/// </summary>
		public override List<IVElement> Vectors (int Index, IVIconElementOptions Options)
		{
			List<IVElement> lst = new List<IVElement>();
			
			switch (Index)
			{
				case 0:
					// This outline mirrors case 1 through (50,50). For example, (88.2,73.5) maps
					// to (11.8,26.5), and (69.6,63.7) maps to (30.4,36.3), because coordinate
					// pairs sum to 100.
					lst.Add (new VMove (88.2, 73.5));
					lst.Add (new VCurve (86.5, 69.4, 0.3, -20.7));
					lst.Add (new VLine (73.8, 56.6));
					lst.Add (new VCurve (69.6, 54.9, -0.3, -20.7));
					lst.Add (new VCurve (65.2, 56.9, -1.3, -21.6));
					// These short curves form a small notch around (60,65). Case 1 repeats the
					// same notch mirrored around (40,35).
					lst.Add (new VCurve (66.4, 58.0, -34.0, -0.2));
					lst.Add (new VCurve (67.7, 59.3, 23.3, 1.2));
					lst.Add (new VCurve (68.6, 60.5, -16.5, 2.5));
					lst.Add (new VCurve (69.4, 62.0, 5.5, 8.9));
					lst.Add (new VCurve (69.6, 63.7, -3.7, 6.8));
					lst.Add (new VCurve (67.9, 67.9, 0.3, 20.7));
					lst.Add (new VCurve (63.7, 69.6, -0.3, 20.7));
					lst.Add (new VCurve (62.0, 69.4, 3.7, 6.8));
					lst.Add (new VCurve (60.5, 68.6, -5.5, 8.9));
					lst.Add (new VCurve (59.3, 67.7, 16.5, 2.5));
					lst.Add (new VCurve (58.0, 66.4, -23.3, 1.2));
					lst.Add (new VCurve (56.9, 65.2, 34.0, -0.2));
					lst.Add (new VCurve (54.8, 69.7, 2.2, -21.6));
					lst.Add (new VCurve (56.6, 73.8, 0.3, -20.7));
					lst.Add (new VLine (69.2, 86.5));
					lst.Add (new VCurve (73.3, 88.2, -2.1, -20.7));
					lst.Add (new VCurve (77.5, 86.6, 1.3, -19.6));
					lst.Add (new VLine (86.5, 77.6));
					lst.Add (new VCurve (88.2, 73.5, 0.4, -20.7));
					lst.Add (new VClose ());
					break;

				case 1:
					// This path starts at (45.2,30.3) and finishes with a curve back to the same
					// point before VClose.
					lst.Add (new VMove (45.2, 30.3));
					lst.Add (new VCurve (43.4, 26.2, 0.3, -20.7));
					lst.Add (new VLine (30.8, 13.5));
					lst.Add (new VCurve (26.7, 11.8, -0.3, -20.7));
					lst.Add (new VCurve (22.5, 13.4, -0.5, -19.7));
					lst.Add (new VLine (13.5, 22.4));
					lst.Add (new VCurve (11.8, 26.5, 0.4, -20.7));
					lst.Add (new VCurve (13.5, 30.6, 0.3, -20.7));
					lst.Add (new VLine (26.2, 43.4));
					lst.Add (new VCurve (30.4, 45.0, -2.1, -20.7));
					lst.Add (new VCurve (34.8, 43.1, -0.8, -21.2));
					lst.Add (new VCurve (33.6, 42.0, -34.0, -0.2));
					lst.Add (new VCurve (32.3, 40.7, 23.3, 1.2));
					lst.Add (new VCurve (31.4, 39.5, -16.5, 2.5));
					lst.Add (new VCurve (30.6, 38.0, 5.5, 8.9));
					lst.Add (new VCurve (30.4, 36.3, -3.7, 6.8));
					lst.Add (new VCurve (32.1, 32.1, 0.3, 20.7));
					lst.Add (new VCurve (36.3, 30.4, -0.3, 20.7));
					lst.Add (new VCurve (38.0, 30.6, 3.7, 6.8));
					lst.Add (new VCurve (39.5, 31.4, -5.5, 8.9));
					lst.Add (new VCurve (40.7, 32.3, 16.5, 2.5));
					lst.Add (new VCurve (42.0, 33.6, -23.3, 1.2));
					lst.Add (new VCurve (43.1, 34.8, 34.0, -0.2));
					lst.Add (new VCurve (45.2, 30.3, 2.2, -21.6));
					lst.Add (new VClose ());
					break;

				case 2:
					// This outline touches all four edges, at (100,73.5), (73.3,100), (0,26.5) and
					// (26.7,0). The pinch points (43.1,51.5) and (56.9,48.5) sit near the centre,
					// where the two halves meet.
					lst.Add (new VMove (100.0, 73.5));
					lst.Add (new VCurve (94.8, 86.0, 0.3, 21.1));
					lst.Add (new VLine (85.8, 94.9));
					lst.Add (new VCurve (73.3, 100.0, -0.6, 20.7));
					lst.Add (new VCurve (60.8, 94.8, 0.5, 21.1));
					lst.Add (new VLine (48.2, 82.1));
					lst.Add (new VCurve (43.1, 69.7, -0.6, 20.7));
					lst.Add (new VCurve (48.5, 56.9, 0.0, 21.0));
					lst.Add (new VLine (43.1, 51.5));
					lst.Add (new VCurve (30.4, 56.9, 0.3, 21.0));
					lst.Add (new VCurve (17.9, 51.7, 0.3, 20.7));
					lst.Add (new VLine (5.1, 39.0));
					lst.Add (new VCurve (0.0, 26.5, -0.3, 20.7));
					lst.Add (new VCurve (5.2, 14.0, 0.3, 21.1));
					lst.Add (new VLine (14.2, 5.1));
					lst.Add (new VCurve (26.7, 0.0, -0.6, 20.7));
					lst.Add (new VCurve (39.2, 5.2, 0.5, 21.1));
					lst.Add (new VLine (51.8, 17.9));
					lst.Add (new VCurve (56.9, 30.3, -0.6, 20.7));
					lst.Add (new VCurve (51.5, 43.1, 0.0, 21.0));
					// This is the reflection of the VLine to (43.1,51.5) through the centre,
					// keeping the outline point-symmetric.
					lst.Add (new VLine (56.9, 48.5));
					lst.Add (new VCurve (69.6, 43.1, 0.3, 21.0));
					lst.Add (new VCurve (82.1, 48.3, 0.3, 20.7));
					lst.Add (new VLine (94.9, 61.0));
					lst.Add (new VCurve (100.0, 73.5, -0.3, 20.7));
					lst.Add (new VClose ());
					break;
			}
			return lst;
		}
		
		/// <summary>
		/// This must equal the three cases in Vectors.
		/// </summary>
		public override int Count { get { return 3; } }
    }
}
