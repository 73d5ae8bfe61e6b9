/*
 * Supplies the ToggleOff symbol, filed under FormControlIcons, as three closed vector parts. They
 * are a round shape on the left, a shape wrapping the space to its right, and a rounded outline
 * around both. Vectors builds a new list for one part index. Count gives the number of indices
 * that return points.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	public class ToggleOffSymbol : AVSymbol {
		public override SymbolCategories Category {
			get {
				return SymbolCategories.FormControlIcons;
			}
		}
		public override Symbols Name {
			get {
				return Symbols.ToggleOff;
			}
		}
		/// <summary>
		/// Any Index other than 0, 1 or 2 falls through the switch and returns an empty list.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
			List<IVElement> L = new List<IVElement>();
			switch (Index) {
				// Part 0 is a round path around (31.3,50) with radius 25, so x runs 6.3 to 56.3
				// and y runs 25 to 75. ToggleOn's part 1 is the same shape shifted right by 37.5,
				// so the rightmost 56.3 here becomes 93.8 there.
				case 0:
					L.Add(new VMove(56.3,50));
					L.Add(new VCurve(54.3,40.3,0.3,-10.3));
					L.Add(new VCurve(48.9,32.3,1.4,-9.6));
					L.Add(new VCurve(40.9,27,-1.4,-9.6));
					L.Add(new VCurve(31.3,25,-0.3,-10.3));
					L.Add(new VCurve(21.6,27,0.3,-10.3));
					L.Add(new VCurve(13.6,32.3,1.4,-9.6));
					L.Add(new VCurve(8.2,40.3,-1.4,-9.6));
					L.Add(new VCurve(6.3,50,-0.3,-10.3));
					L.Add(new VCurve(8.2,59.7,0.3,-10.3));
					L.Add(new VCurve(13.6,67.7,1.4,-9.6));
					L.Add(new VCurve(21.6,73,-1.4,-9.6));
					L.Add(new VCurve(31.3,75,-0.3,-10.3));
					L.Add(new VCurve(40.9,73,0.3,-10.3));
					L.Add(new VCurve(48.9,67.7,1.4,-9.6));
					L.Add(new VCurve(54.3,59.7,-1.4,-9.6));
					L.Add(new VCurve(56.3,50,-0.3,-10.3));
					L.Add(new VClose());
					break;
				// Part 1 shares its right half, from (68.8,25) through (93.8,50) to (68.8,75),
				// with ToggleOn's part 1. It then steps left to x 49.9 and bulges out only to x
				// 62.5 at y 50, which is 6.2 beyond part 0's rightmost x of 56.3.
				case 1:
					L.Add(new VMove(93.8,50));
					L.Add(new VCurve(91.8,40.3,0.3,-10.3));
					L.Add(new VCurve(86.4,32.3,1.4,-9.6));
					L.Add(new VCurve(78.4,27,-1.4,-9.6));
					L.Add(new VCurve(68.8,25,-0.3,-10.3));
					L.Add(new VLine(49.9,25));
					L.Add(new VCurve(59.1,35.9,-0.3,11.3));
					L.Add(new VCurve(62.5,50,-0.5,12.2));
					L.Add(new VCurve(59.1,64.1,0.5,12.2));
					L.Add(new VCurve(49.9,75,0.3,11.3));
					L.Add(new VLine(68.8,75));
					L.Add(new VCurve(78.4,73,0.3,-10.3));
					L.Add(new VCurve(86.4,67.7,1.4,-9.6));
					L.Add(new VCurve(91.8,59.7,-1.4,-9.6));
					L.Add(new VCurve(93.8,50,-0.3,-10.3));
					L.Add(new VClose());
					break;
				// Part 2 repeats ToggleOn's part 0 step for step and in the same cyclic order,
				// spanning x 0 to 100 and y 18.8 to 81.3. It starts at (100,50) instead of (0,50).
				case 2:
					L.Add(new VMove(100,50));
					L.Add(new VCurve(97.5,62.1,0.2,10.3));
					L.Add(new VCurve(90.8,72.1,1.7,9.6));
					L.Add(new VCurve(80.9,78.8,-1.7,9.6));
					L.Add(new VCurve(68.8,81.3,-0.2,10.3));
					L.Add(new VLine(31.3,81.3));
					L.Add(new VCurve(19.1,78.8,0.2,10.3));
					L.Add(new VCurve(9.2,72.1,1.7,9.6));
					L.Add(new VCurve(2.5,62.1,-1.7,9.6));
					L.Add(new VCurve(0,50,-0.2,10.3));
					L.Add(new VCurve(2.5,37.9,0.2,10.3));
					L.Add(new VCurve(9.2,27.9,1.7,9.6));
					L.Add(new VCurve(19.1,21.2,-1.7,9.6));
					L.Add(new VCurve(31.3,18.8,-0.2,10.3));
					L.Add(new VLine(68.8,18.8));
					L.Add(new VCurve(80.9,21.2,0.2,10.3));
					L.Add(new VCurve(90.8,27.9,1.7,9.6));
					L.Add(new VCurve(97.5,37.9,-1.7,9.6));
					L.Add(new VCurve(100,50,-0.2,10.3));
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
