/*
 * Supplies the ToggleUp symbol, filed under DirectionalIcons, as three closed vector parts on a 0
 * to 100 grid. Vectors builds a fresh list for one part index, each part running from a VMove to a
 * VClose. Count reports how many indices return points.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	public class ToggleUpSymbol : AVSymbol {
		public override SymbolCategories Category {
			get {
				return SymbolCategories.DirectionalIcons;
			}
		}
		public override Symbols Name {
			get {
				return Symbols.ToggleUp;
			}
		}
		/// <summary>
		/// Any Index other than 0, 1 or 2 falls through the switch and returns an empty list.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
			List<IVElement> L = new List<IVElement>();
			switch (Index) {
				// Part 0 has its tip at (50,29.2) above a flat edge at y 66.7. It uses
				// ToggleDown's part 0 points mirrored by y' = 100 - y, so 70.8 there becomes 29.2
				// here.
				case 0:
					L.Add(new VMove(74.5,64.4));
					L.Add(new VCurve(70.8,66.7,-1,31.3));
					L.Add(new VLine(29.2,66.7));
					L.Add(new VCurve(25.5,64.4,1,31.3));
					L.Add(new VCurve(25.8,60.1,0.7,31.1));
					L.Add(new VLine(46.6,30.9));
					L.Add(new VCurve(50,29.2,0,26));
					L.Add(new VCurve(53.4,30.9,0,26));
					L.Add(new VLine(74.2,60.1));
					L.Add(new VCurve(74.5,64.4,-0.7,31.1));
					L.Add(new VClose());
					break;
				// Part 1 is the inner frame, with edges at 16.7 and 83.3, identical to part 1 of
				// ToggleDown and ToggleLeft.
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
				// Part 2 is the outer frame spanning 0 to 100, the same steps as in ToggleDown,
				// ToggleLeft and ToggleRight.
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
