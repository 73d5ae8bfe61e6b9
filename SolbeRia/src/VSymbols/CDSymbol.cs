/*
 * Supplies the CD tech icon as four closed vector outlines drawn in a 0 to 100 coordinate space. A
 * caller asks for Count and then requests each part by index from Vectors. Each call builds a new
 * list of elements, so no state is shared between calls or parts.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using SolbeRia.Art;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {

    /// <summary>
    /// CD (Vector)
    /// </summary>
    public class CDSymbol : AVSymbol {
		
		public override Symbols Name {
			get { return Symbols.CD; }
		}
		
		public override VSymbolTypes Type {
			get { return VSymbolTypes.Custom; }
		}
		
		public override SymbolCategories Category {
			get { return SymbolCategories.TechIcons; }
		}
		
		/// <summary>
		/// Index selects one part. Any index outside 0 to 3 matches no case, and the method returns
		/// an empty list rather than throwing.
		/// </summary>
		public override List<IVElement> Vectors (int Index, IVIconElementOptions Options)
		{
			List<IVElement> lst = new List<IVElement>();
			
			switch (Index)
			{
				case 0:
					// The outer disc starts and ends at (100,50) and passes through (50,100),
					// (0,50) and (50,0). It fills the whole square around the centre (50,50).
					lst.Add (new VMove (100.0, 50.0));
					lst.Add (new VCurve (93.3, 75.1, 0.6, 13.5));
					lst.Add (new VCurve (75.1, 93.3, 0.0, 13.1));
					lst.Add (new VCurve (50.0, 100.0, -0.6, 13.5));
					lst.Add (new VCurve (24.9, 93.3, 0.6, 13.5));
					lst.Add (new VCurve (6.7, 75.1, 0.0, 13.1));
					lst.Add (new VCurve (0.0, 50.0, -0.6, 13.5));
					lst.Add (new VCurve (6.7, 24.9, 0.6, 13.5));
					lst.Add (new VCurve (24.9, 6.7, 0.0, 13.1));
					lst.Add (new VCurve (50.0, 0.0, -0.6, 13.5));
					lst.Add (new VCurve (75.1, 6.7, 0.6, 13.5));
					lst.Add (new VCurve (93.3, 24.9, 0.0, 13.1));
					lst.Add (new VCurve (100.0, 50.0, -0.6, 13.5));
					lst.Add (new VClose ());
					break;

				case 1:
					// This part is the point reflection of case 3 through (50,50). For example,
					// (25.2,81.8) maps to (74.8,18.2), because each coordinate pair sums to 100.
					lst.Add (new VMove (25.2, 81.8));
					lst.Add (new VCurve (18.2, 74.8, 0.0, 8.7));
					lst.Add (new VCurve (36.2, 61.3, 0.0, 0.0));
					lst.Add (new VCurve (38.7, 63.8, 0.0, -10.5));
					lst.Add (new VCurve (25.2, 81.8, 0.0, 0.0));
					lst.Add (new VClose ());
					break;

				case 2:
					// The inner ring has radius 16.7 about the centre, as (66.7,50) and (50,66.7)
					// show.
					lst.Add (new VMove (66.7, 50.0));
					lst.Add (new VCurve (61.8, 61.8, 0.0, 20.7));
					lst.Add (new VCurve (50.0, 66.7, 0.0, 20.7));
					lst.Add (new VCurve (38.2, 61.8, 0.0, 20.7));
					lst.Add (new VCurve (33.3, 50.0, 0.0, 20.7));
					lst.Add (new VCurve (38.2, 38.2, 0.0, 20.7));
					lst.Add (new VCurve (50.0, 33.3, 0.0, 20.7));
					lst.Add (new VCurve (61.8, 38.2, 0.0, 20.7));
					lst.Add (new VCurve (66.7, 50.0, 0.0, 20.7));
					lst.Add (new VClose ());
					break;

				case 3:
					lst.Add (new VMove (63.8, 38.7));
					lst.Add (new VCurve (61.3, 36.2, 0.0, -10.5));
					lst.Add (new VCurve (74.8, 18.2, 0.0, 0.0));
					lst.Add (new VCurve (81.8, 25.2, 0.0, 8.7));
					lst.Add (new VCurve (63.8, 38.7, 0.0, 0.0));
					lst.Add (new VClose ());
					break;
			}
			return lst;
		}
		
		/// <summary>
		/// This value must stay equal to the number of switch cases, or callers will ask for parts
		/// that come back empty or will skip parts.
		/// </summary>
		public override int Count { get { return 4; } }
    }
}
