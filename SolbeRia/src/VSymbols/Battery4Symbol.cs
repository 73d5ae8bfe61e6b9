/*
 * Draws a battery as three closed paths whose coordinates all lie between 0 and 100: a solid inner
 * bar, an inner outline, and an outer outline with a terminal nub on the right. Vectors builds the
 * path for one requested index, and Count tells callers that indices 0 to 2 are the ones that
 * carry shapes.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	/// <summary>
	/// A class that renders the "Battery 4" icon in vector format.
	/// </summary>
	public class Battery4Symbol:AVSymbol {
		#region Properties
		/// <summary>
		/// The "Battery 4" icon category.
		/// </summary>
		public override SymbolCategories Category { get { return SymbolCategories.TechIcons; } }

		/// <summary>
		/// The "Battery 4" icon name.
		/// </summary>
		public override Symbols Name { get { return Symbols.Battery4; } }

		/// <summary>
		/// Renders the "Battery 4" icon's vectors.
		/// </summary>
		public override List<IVElement> Vectors(int Index,IVIconElementOptions Options) {
			List<IVElement> rlist=new List<IVElement>();
			// An index with no case, such as -1 or 3, falls through every case and returns an
			// empty list without throwing, so Count must match the number of cases.
			switch(Index) {
			// The bar sits about 5.5 units inside the inner outline: top 33.3 - 27.8 = 5.5, left
			// 11.1 - 5.6 = 5.5. It is centred on y = (33.3 + 66.7) / 2 = 50.
			case 0:
				rlist.Add(new VMove(83.3,33.3));
				rlist.Add(new VLine(83.3,66.7));
				rlist.Add(new VLine(11.1,66.7));
				rlist.Add(new VLine(11.1,33.3));
				rlist.Add(new VLine(83.3,33.3));
				rlist.Add(new VClose());
				break;
			// The inner outline's body runs from x 5.6 to 88.9, plus a nub out to 94.4 between y
			// 41.7 and 58.3. Two VCurve steps carry the outline round each body corner.
			case 1:
				rlist.Add(new VMove(88.9,58.3));
				rlist.Add(new VLine(94.4,58.3));
				rlist.Add(new VLine(94.4,41.7));
				rlist.Add(new VLine(88.9,41.7));
				rlist.Add(new VLine(88.9,29.2));
				rlist.Add(new VCurve(88.5,28.2,2.8,-20.7));
				rlist.Add(new VCurve(87.5,27.8,-2.8,-20.7));
				rlist.Add(new VLine(6.9,27.8));
				rlist.Add(new VCurve(5.9,28.2,2.8,-20.7));
				rlist.Add(new VCurve(5.6,29.2,-2.8,-20.7));
				rlist.Add(new VLine(5.6,70.8));
				rlist.Add(new VCurve(5.9,71.8,2.8,-20.7));
				rlist.Add(new VCurve(6.9,72.2,-2.8,-20.7));
				rlist.Add(new VLine(87.5,72.2));
				rlist.Add(new VCurve(88.5,71.8,2.8,-20.7));
				rlist.Add(new VCurve(88.9,70.8,-2.8,-20.7));
				rlist.Add(new VLine(88.9,58.3));
				rlist.Add(new VClose());
				break;
			// The outer outline lies 5.6 units outside the inner one (22.2 against 27.8 at the
			// top) and its nub reaches x = 100.
			case 2:
				rlist.Add(new VMove(100.0,41.7));
				rlist.Add(new VLine(100.0,58.3));
				rlist.Add(new VCurve(98.4,62.3,0.0,20.7));
				rlist.Add(new VCurve(94.4,63.9,0.0,20.7));
				rlist.Add(new VLine(94.4,70.8));
				rlist.Add(new VCurve(92.4,75.7,-0.2,20.7));
				rlist.Add(new VCurve(87.5,77.8,0.2,20.7));
				rlist.Add(new VLine(6.9,77.8));
				rlist.Add(new VCurve(2.0,75.7,-0.2,20.7));
				rlist.Add(new VCurve(0.0,70.8,0.2,20.7));
				rlist.Add(new VLine(0.0,29.2));
				rlist.Add(new VCurve(2.0,24.3,-0.2,20.7));
				rlist.Add(new VCurve(6.9,22.2,0.2,20.7));
				rlist.Add(new VLine(87.5,22.2));
				rlist.Add(new VCurve(92.4,24.3,-0.2,20.7));
				rlist.Add(new VCurve(94.4,29.2,0.2,20.7));
				rlist.Add(new VLine(94.4,36.1));
				rlist.Add(new VCurve(98.4,37.7,0.0,20.7));
				rlist.Add(new VCurve(100.0,41.7,0.0,20.7));
				rlist.Add(new VClose());
				break;
			}
			return rlist;
		}

		/// <summary>
		/// The amount of vector shapes that compose the "Battery 4" symbol
		/// </summary>
		public override int Count { get { return 3; } }
		#endregion
	}
}
