/*
 * Supplies the certificate icon as a single closed seal outline in a 0 to 100 coordinate space.
 * Count is 1, so callers request only index 0 from Vectors, which builds a new list on each call.
 * The outline alternates between inner notch points and outer points near the square's edges,
 * giving a star-like rim around the centre (50,50).
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using SolbeRia.Art;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {

    /// <summary>
    /// Certificate (Vector)
    /// </summary>
    public class CertificateSymbol : AVSymbol {
		
		public override SymbolCategories Category { get { return SymbolCategories.MiscIcons; } }
		public override Symbols Name { get { return Symbols.Certificate; } }
		
		/// <summary>
		/// Only index 0 produces elements. Any other index returns an empty list.
		/// </summary>
		public override List<IVElement> Vectors (int Index, IVIconElementOptions Options)
		{
			List<IVElement> lst = new List<IVElement>();
			
			switch (Index)
			{
				case 0:
					// The inner notch points lie about 39 units from the centre, as in (89.2,50),
					// (50,89.2), (10.8,50) and (50,10.9). The outer tips reach close to 0 and 100.
					lst.Add (new VMove (89.2, 50.0));
					lst.Add (new VLine (98.0, 58.7));
					lst.Add (new VCurve (99.3, 63.2, -1.7, 29.1));
					lst.Add (new VCurve (96.0, 66.5, 1.2, 28.7));
					lst.Add (new VLine (83.9, 69.6));
					lst.Add (new VLine (87.3, 81.6));
					lst.Add (new VCurve (86.1, 86.1, 0.2, 30.8));
					lst.Add (new VCurve (81.6, 87.3, -0.2, 30.8));
					lst.Add (new VLine (69.6, 83.9));
					lst.Add (new VLine (66.5, 96.0));
					lst.Add (new VCurve (63.2, 99.4, -1.2, 28.7));
					lst.Add (new VCurve (62.0, 99.5, 13.6, 3.8));
					lst.Add (new VCurve (58.7, 98.1, 1.2, 22.1));
					lst.Add (new VLine (50.0, 89.2));
					lst.Add (new VLine (41.3, 98.1));
					lst.Add (new VCurve (36.8, 99.4, -1.7, 29.1));
					lst.Add (new VCurve (33.5, 96.0, 0.2, 29.6));
					lst.Add (new VLine (30.4, 83.9));
					lst.Add (new VLine (18.4, 87.3));
					lst.Add (new VCurve (13.9, 86.1, 0.2, 30.8));
					lst.Add (new VCurve (12.7, 81.6, -0.2, 30.8));
					lst.Add (new VLine (16.1, 69.6));
					lst.Add (new VLine (4.0, 66.5));
					lst.Add (new VCurve (0.7, 63.2, -1.2, 28.7));
					lst.Add (new VCurve (2.0, 58.7, 1.7, 29.1));
					lst.Add (new VLine (10.8, 50.0));
					lst.Add (new VLine (2.0, 41.3));
					lst.Add (new VCurve (0.7, 36.8, -1.7, 29.1));
					lst.Add (new VCurve (4.0, 33.5, 1.2, 28.7));
					lst.Add (new VLine (16.1, 30.5));
					lst.Add (new VLine (12.7, 18.5));
					lst.Add (new VCurve (13.9, 14.0, 0.2, 30.8));
					lst.Add (new VCurve (18.4, 12.7, -0.2, 30.8));
					lst.Add (new VLine (30.4, 16.2));
					lst.Add (new VLine (33.5, 4.1));
					lst.Add (new VCurve (36.8, 0.8, 0.0, 30.4));
					lst.Add (new VCurve (41.3, 2.0, 0.2, 30.8));
					lst.Add (new VLine (50.0, 10.9));
					lst.Add (new VLine (58.7, 2.0));
					lst.Add (new VCurve (63.2, 0.8, -0.6, 29.4));
					lst.Add (new VCurve (66.5, 4.1, 0.0, 30.4));
					lst.Add (new VLine (69.6, 16.2));
					lst.Add (new VLine (81.6, 12.7));
					lst.Add (new VCurve (86.1, 14.0, 0.2, 30.8));
					lst.Add (new VCurve (87.3, 18.5, -0.2, 30.8));
					lst.Add (new VLine (83.9, 30.5));
					lst.Add (new VLine (96.0, 33.5));
					lst.Add (new VCurve (99.3, 36.8, -1.2, 28.7));
					// The path ends at (98.0,41.3) without repeating the start point. VClose is
					// what joins it back to (89.2,50).
					lst.Add (new VCurve (98.0, 41.3, 1.7, 29.1));
					lst.Add (new VClose ());
					break;
			}
			return lst;
		}
		
		/// <summary>
		/// This must stay 1 to match the single case.
		/// </summary>
		public override int Count { get { return 1; } }
    }
}
