/*
 * Supplies the ToggleRight symbol, filed under DirectionalIcons, as three closed vector parts on a
 * 0 to 100 grid. Each Vectors call returns a new list for one part index, from a VMove to a
 * VClose. Count gives the number of indices that yield points.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	public class ToggleRightSymbol : AVSymbol {
		public override SymbolCategories Category {
			get {
				return SymbolCategories.DirectionalIcons;
			}
		}
		public override Symbols Name {
			get {
				return Symbols.ToggleRight;
			}
		}
		/// <summary>
		/// Indices outside 0 to 2 fall through the switch and produce an empty list.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
			List<IVElement> L = new List<IVElement>();
			switch (Index) {
				// Part 0 holds ToggleDown's part 0 points with x and y swapped. For example,
				// (74.5,35.6) there appears here as (35.6,74.5), putting the tip at (70.8,50).
				case 0:
					L.Add(new VMove(70.8,50));
					L.Add(new VCurve(69.1,53.4,0,26));
					L.Add(new VLine(39.9,74.2));
					L.Add(new VCurve(35.6,74.5,-0.7,31.1));
					L.Add(new VCurve(33.3,70.8,-1,31.3));
					L.Add(new VLine(33.3,29.2));
					L.Add(new VCurve(35.6,25.5,1,31.3));
					L.Add(new VCurve(39.9,25.8,0.7,31.1));
					L.Add(new VLine(69.1,46.6));
					L.Add(new VCurve(70.8,50,0,26));
					L.Add(new VClose());
					break;
				// The frame has the same points as the other toggle symbols. Its VCurve third
				// arguments are 2.8 and -2.8, where ToggleDown, ToggleLeft and ToggleUp use -1 and
				// 1, so changes to that shared frame need checking here separately.
				case 1:
					L.Add(new VMove(83.3,81.2));
					L.Add(new VLine(83.3,18.7));
					L.Add(new VCurve(82.7,17.3,2.8,-20.7));
					L.Add(new VCurve(81.2,16.7,-2.8,-20.7));
					L.Add(new VLine(18.8,16.7));
					L.Add(new VCurve(17.3,17.3,2.8,-20.7));
					L.Add(new VCurve(16.7,18.7,-2.8,-20.7));
					L.Add(new VLine(16.7,81.2));
					L.Add(new VCurve(17.3,82.7,2.8,-20.7));
					L.Add(new VCurve(18.8,83.3,-2.8,-20.7));
					L.Add(new VLine(81.2,83.3));
					L.Add(new VCurve(82.7,82.7,2.8,-20.7));
					L.Add(new VCurve(83.3,81.2,-2.8,-20.7));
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
		/// Equals the number of case labels in Vectors, here three.
		/// </summary>
		public override int Count {
			get {
				return 3;
			}
		}
	}
}
