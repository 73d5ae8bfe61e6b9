/*
 * Supplies the ToggleOn symbol, filed under FormControlIcons, as two closed vector parts: a
 * rounded outline and a round shape inside its right end. Vectors builds a new list for one part
 * index. Count gives how many indices return points.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	public class ToggleOnSymbol : AVSymbol {
		public override SymbolCategories Category {
			get {
				return SymbolCategories.FormControlIcons;
			}
		}
		public override Symbols Name {
			get {
				return Symbols.ToggleOn;
			}
		}
		/// <summary>
		/// The switch has no default, so an Index other than 0 or 1 returns an empty list.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
			List<IVElement> L = new List<IVElement>();
			switch (Index) {
				// Part 0 spans x 0 to 100 and y 18.8 to 81.3. It uses the same steps as
				// ToggleOff's part 2 but begins at (0,50), so reordering steps in one does not
				// keep the two lists aligned.
				case 0:
					L.Add(new VMove(0,50));
					L.Add(new VCurve(2.5,37.9,0.2,10.3));
					L.Add(new VCurve(9.2,27.9,1.7,9.6));
					L.Add(new VCurve(19.1,21.2,-1.7,9.6));
					L.Add(new VCurve(31.3,18.8,-0.2,10.3));
					L.Add(new VLine(68.8,18.8));
					L.Add(new VCurve(80.9,21.2,0.2,10.3));
					L.Add(new VCurve(90.8,27.9,1.7,9.6));
					L.Add(new VCurve(97.5,37.9,-1.7,9.6));
					L.Add(new VCurve(100,50,-0.2,10.3));
					L.Add(new VCurve(97.5,62.1,0.2,10.3));
					L.Add(new VCurve(90.8,72.1,1.7,9.6));
					L.Add(new VCurve(80.9,78.8,-1.7,9.6));
					L.Add(new VCurve(68.8,81.3,-0.2,10.3));
					L.Add(new VLine(31.3,81.3));
					L.Add(new VCurve(19.1,78.8,0.2,10.3));
					L.Add(new VCurve(9.2,72.1,1.7,9.6));
					L.Add(new VCurve(2.5,62.1,-1.7,9.6));
					L.Add(new VCurve(0,50,-0.2,10.3));
					L.Add(new VClose());
					break;
				// Part 1 is a round path of radius 25 around (68.8,50), running x 43.8 to 93.8 and
				// y 25 to 75. It is ToggleOff's part 0 moved right by 37.5, since 31.3 + 37.5 =
				// 68.8.
				case 1:
					L.Add(new VMove(68.8,75));
					L.Add(new VCurve(78.4,73,0.3,-10.3));
					L.Add(new VCurve(86.4,67.7,1.4,-9.6));
					L.Add(new VCurve(91.8,59.7,-1.4,-9.6));
					L.Add(new VCurve(93.8,50,-0.3,-10.3));
					L.Add(new VCurve(91.8,40.3,0.3,-10.3));
					L.Add(new VCurve(86.4,32.3,1.4,-9.6));
					L.Add(new VCurve(78.4,27,-1.4,-9.6));
					L.Add(new VCurve(68.8,25,-0.3,-10.3));
					L.Add(new VCurve(59.1,27,0.3,-10.3));
					L.Add(new VCurve(51.1,32.3,1.4,-9.6));
					L.Add(new VCurve(45.7,40.3,-1.4,-9.6));
					L.Add(new VCurve(43.8,50,-0.3,-10.3));
					L.Add(new VCurve(45.7,59.7,0.3,-10.3));
					L.Add(new VCurve(51.1,67.7,1.4,-9.6));
					L.Add(new VCurve(59.1,73,-1.4,-9.6));
					L.Add(new VCurve(68.8,75,-0.3,-10.3));
					L.Add(new VClose());
					break;
			}
			return L;
		}
		/// <summary>
		/// Two parts, against three in ToggleOff, because nothing here corresponds to ToggleOff's
		/// part 1.
		/// </summary>
		public override int Count {
			get {
				return 2;
			}
		}
	}
}
