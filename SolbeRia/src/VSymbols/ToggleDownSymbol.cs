/*
 * Supplies the ToggleDown symbol, filed under DirectionalIcons, as three closed vector parts on a
 * 0 to 100 grid. Each Vectors call builds a new list for one part index, running from a VMove
 * through VLine and VCurve steps to a VClose. Count gives the number of indices that yield points.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	public class ToggleDownSymbol : AVSymbol {
		public override SymbolCategories Category {
			get {
				return SymbolCategories.DirectionalIcons;
			}
		}
		public override Symbols Name {
			get {
				return Symbols.ToggleDown;
			}
		}
		/// <summary>
		/// Indices outside 0 to 2 fall through the switch and return an empty list.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
			List<IVElement> L = new List<IVElement>();
			switch (Index) {
				// Part 0 has a flat edge at y 33.3 and its tip at (50,70.8). ToggleUp holds the
				// same points mirrored by y' = 100 - y, so 35.6 here becomes 64.4 there.
				case 0:
					L.Add(new VMove(74.5,35.6));
					L.Add(new VCurve(74.2,39.9,0.7,31.1));
					L.Add(new VLine(53.4,69.1));
					L.Add(new VCurve(50,70.8,0,26));
					L.Add(new VCurve(46.6,69.1,0,26));
					L.Add(new VLine(25.8,39.9));
					L.Add(new VCurve(25.5,35.6,-0.7,31.1));
					L.Add(new VCurve(29.2,33.3,-1,31.3));
					L.Add(new VLine(70.8,33.3));
					L.Add(new VCurve(74.5,35.6,1,31.3));
					L.Add(new VClose());
					break;
				// Part 1 is a frame with edges at 16.7 and 83.3 on both axes. Parts 1 and 2 match
				// ToggleLeft and ToggleUp step for step, so an edit to one belongs in all three.
				case 1:
					L.Add(new VMove(83.3,81.2));
					L.Add(new VLine(83.3,18.7));
					L.Add(new VCurve(82.7,17.3,-1,-20.7));
					L.Add(new VCurve(81.2,16.7,1,-20.7));
					L.Add(new VLine(18.8,16.7));
					L.Add(new VCurve(17.3,17.3,-1,-20.7));
					L.Add(new VCurve(16.7,18.7,1,-20.7));
					L.Add(new VLine(16.7,81.2));
					L.Add(new VCurve(17.3,82.7,-1,-20.7));
					L.Add(new VCurve(18.8,83.3,1,-20.7));
					L.Add(new VLine(81.2,83.3));
					L.Add(new VCurve(82.7,82.7,-1,-20.7));
					L.Add(new VCurve(83.3,81.2,1,-20.7));
					L.Add(new VClose());
					break;
				// Part 2 is the outer frame, reaching 0 and 100 on both axes.
				case 2:
					L.Add(new VMove(100,18.7));
					L.Add(new VLine(100,81.2));
					L.Add(new VCurve(94.5,94.5,-0.1,20.7));
					L.Add(new VCurve(81.2,100,0.1,20.7));
					L.Add(new VLine(18.8,100));
					L.Add(new VCurve(5.5,94.5,-0.1,20.7));
					L.Add(new VCurve(0,81.2,0.1,20.7));
					L.Add(new VLine(0,18.7));
					L.Add(new VCurve(5.5,5.5,-0.1,20.7));
					L.Add(new VCurve(18.8,0,0.1,20.7));
					L.Add(new VLine(81.2,0));
					L.Add(new VCurve(94.5,5.5,-0.1,20.7));
					L.Add(new VCurve(100,18.7,0.1,20.7));
					L.Add(new VClose());
					break;
			}
			return L;
		}
		/// <summary>
		/// Equals the three case labels in Vectors.
		/// </summary>
		public override int Count {
			get {
				return 3;
			}
		}
	}
}
