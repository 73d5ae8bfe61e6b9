/*
 * Supplies the ToggleLeft symbol, filed under DirectionalIcons, as three closed vector parts on a
 * 0 to 100 grid. Vectors builds a fresh list for the requested part, starting with a VMove and
 * closing with a VClose. Count reports how many part indices return points.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	public class ToggleLeftSymbol : AVSymbol {
		public override SymbolCategories Category {
			get {
				return SymbolCategories.DirectionalIcons;
			}
		}
		public override Symbols Name {
			get {
				return Symbols.ToggleLeft;
			}
		}
		/// <summary>
		/// The switch has no default, so an Index below 0 or above 2 yields an empty list rather
		/// than an error.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
			List<IVElement> L = new List<IVElement>();
			switch (Index) {
				// Part 0 runs along a straight edge at x 66.7 from y 29.2 to 70.8. It reaches its
				// leftmost point at (29.2,50), midway down that edge.
				case 0:
					L.Add(new VMove(66.7,29.2));
					L.Add(new VLine(66.7,70.8));
					L.Add(new VCurve(65.4,73.8,-1,20.7));
					L.Add(new VCurve(62.5,75,1,20.7));
					L.Add(new VCurve(60.1,74.2,-1.1,15.9));
					L.Add(new VLine(30.9,53.4));
					L.Add(new VCurve(29.2,50,0,26));
					L.Add(new VCurve(30.9,46.6,0,26));
					L.Add(new VLine(60.1,25.8));
					L.Add(new VCurve(62.5,25,1.1,15.9));
					L.Add(new VCurve(65.4,26.2,-1,20.7));
					L.Add(new VCurve(66.7,29.2,1,20.7));
					L.Add(new VClose());
					break;
				// Part 1 is the inner frame, with edges at 16.7 and 83.3, identical to part 1 of
				// ToggleDown and ToggleUp.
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
				// Part 2 is the outer frame spanning 0 to 100 on both axes. It is also shared
				// unchanged with ToggleDown and ToggleUp.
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
		/// Equals the number of case labels in Vectors, here three.
		/// </summary>
		public override int Count {
			get {
				return 3;
			}
		}
	}
}
