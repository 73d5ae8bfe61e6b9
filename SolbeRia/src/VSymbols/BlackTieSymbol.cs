using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	/// <summary>
	/// A class that renders the "Black Tie" icon in vector format.
	/// </summary>
	public class BlackTieSymbol:AVSymbol {
		#region Properties
		/// <summary>
		/// The "Black Tie" icon category.
		/// </summary>
		public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }

		/// <summary>
		/// The "Black Tie" icon name.
		/// </summary>
		public override Symbols Name { get { return Symbols.BlackTie; } }

		/// <summary>
		/// Renders the "Black Tie" icon's vectors.
		/// </summary>
		public override List<IVElement> Vectors(int Index,IVIconElementOptions Options) {
			// A new list is returned on each call. Indexes other than 0 and 1 return an empty
			// list.
			List<IVElement> rlist=new List<IVElement>();
			switch(Index) {
			// Shape 0 fills the whole 100 by 100 grid as the background square. The final line
			// back to (0,0) repeats the start point before the close.
			case 0:
				rlist.Add(new VMove(0.0,0.0));
				rlist.Add(new VLine(100.0,0.0));
				rlist.Add(new VLine(100.0,100.0));
				rlist.Add(new VLine(0.0,100.0));
				rlist.Add(new VLine(0.0,0.0));
				rlist.Add(new VClose());
				break;
			// Shape 1 is the tie. It is symmetric about x 50 (29.4 and 70.6, 43.8 and 56.2) and
			// lies entirely inside the square of shape 0.
			case 1:
				rlist.Add(new VMove(70.6,72.6));
				rlist.Add(new VLine(56.2,31.5));
				rlist.Add(new VLine(70.6,12.2));
				rlist.Add(new VLine(29.4,12.2));
				rlist.Add(new VLine(43.8,31.5));
				rlist.Add(new VLine(29.4,72.6));
				rlist.Add(new VLine(50.0,92.4));
				rlist.Add(new VClose());
				break;
			}
			return rlist;
		}

		/// <summary>
		/// The amount of vector shapes that compose the "Black Tie" symbol
		/// </summary>
		public override int Count { get { return 2; } }
		#endregion
	}
}
