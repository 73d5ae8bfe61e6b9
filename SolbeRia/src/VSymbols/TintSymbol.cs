/*
 * Supplies the Tint symbol, filed under ArtIcons, as two closed vector parts whose coordinates all
 * lie between 0 and 100. Vectors builds a new list for one part index. Each part opens with a
 * VMove and ends with a VClose. Count gives how many indices Vectors answers with points.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	public class TintSymbol : AVSymbol {
		public override SymbolCategories Category {
			get {
				return SymbolCategories.ArtIcons;
			}
		}
		public override Symbols Name {
			get {
				return Symbols.Tint;
			}
		}
		/// <summary>
		/// The switch has no default, so any Index other than 0 or 1, negatives included, returns
		/// an empty list instead of throwing. Each call allocates its own list, so a caller may
		/// change it without touching later results.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
			List<IVElement> L = new List<IVElement>();
			switch (Index) {
				// Part 0 starts and finishes at (50,73.9), so the closing step meets the first
				// point. Its points stay within x 32.6 to 50 and y 57.6 to 82.6.
				case 0:
					L.Add(new VMove(50,73.9));
					L.Add(new VCurve(48.6,69.2,-1.9,-14));
					L.Add(new VCurve(47.6,67.7,-44.9,0.9));
					L.Add(new VCurve(45.9,65.1,6.7,0.1));
					L.Add(new VCurve(44.2,62.1,-10.9,2.8));
					L.Add(new VCurve(42.7,58.7,6.3,4.3));
					L.Add(new VCurve(41.3,57.6,-1.2,-39));
					L.Add(new VCurve(39.9,58.7,1.2,-39));
					L.Add(new VCurve(38.5,62.1,-6.3,4.3));
					L.Add(new VCurve(36.8,65.1,10.9,2.8));
					L.Add(new VCurve(35,67.7,-6.7,0.1));
					L.Add(new VCurve(34,69.2,44.9,0.9));
					L.Add(new VCurve(32.6,73.9,1.9,-14));
					L.Add(new VCurve(35.2,80.1,0,-20.7));
					L.Add(new VCurve(41.3,82.6,0,-20.7));
					L.Add(new VCurve(47.5,80.1,0,-20.7));
					L.Add(new VCurve(50,73.9,0,-20.7));
					L.Add(new VClose());
					break;
				// Part 1 uses the full height, from (50,0) at the top to (50,100) at the bottom,
				// and x 15.2 to 84.8.
				case 1:
					L.Add(new VMove(84.8,65.2));
					L.Add(new VCurve(74.6,89.8,0,20.7));
					L.Add(new VCurve(50,100,0,20.7));
					L.Add(new VCurve(25.4,89.8,0,20.7));
					L.Add(new VCurve(15.2,65.2,0,20.7));
					L.Add(new VCurve(20.7,46.5,-1.5,14.3));
					L.Add(new VCurve(25,40.4,-40.2,0.2));
					L.Add(new VCurve(31.8,30.1,4.6,-0.9));
					L.Add(new VCurve(38.6,18,-9.6,-2.4));
					L.Add(new VCurve(44.2,4.3,5.6,-4.4));
					L.Add(new VCurve(46.5,1.2,1,17.7));
					L.Add(new VCurve(50,0,4.1,15.3));
					L.Add(new VCurve(53.5,1.2,-4.5,15));
					L.Add(new VCurve(55.8,4.3,-0.4,18.9));
					L.Add(new VCurve(61.4,18,-5.6,-4.4));
					L.Add(new VCurve(68.2,30.1,9.6,-2.4));
					L.Add(new VCurve(75,40.4,-4.6,-0.9));
					L.Add(new VCurve(79.3,46.5,40.2,0.2));
					L.Add(new VCurve(84.8,65.2,0.5,14.6));
					L.Add(new VClose());
					break;
			}
			return L;
		}
		/// <summary>
		/// Must equal the number of case labels in Vectors, here 0 and 1.
		/// </summary>
		public override int Count {
			get {
				return 2;
			}
		}
	}
}
