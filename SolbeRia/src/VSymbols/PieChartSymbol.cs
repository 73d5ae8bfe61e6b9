using System.Collections.Generic;
using System.Drawing.Drawing2D;

using SolbeRia.Art;

namespace SolbeRia.Art.VSymbols {
	/// <summary>
	/// Symbol - Pie Chart
	/// </summary>
	public class PieChartSymbol : AVSymbol {
		/// <summary>
		/// Symbol Category
		/// </summary>
		public override SymbolCategories Category {
			get { return SymbolCategories.ChartIcons; }
		}

		/// <summary>
		/// Symbol Name
		/// </summary>
		public override Symbols Name {
			get { return Symbols.PieChart; }
		}

		/// <summary>
		/// Returns a list of VGraphicElements that make up this symbol
		/// </summary>
		/// <param name="Index">Index of the element to fetch</param>
		/// <param name="Options">Control the element</param>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
			List<IVElement> Result = new List<IVElement>();
			switch (Index) {
				// The largest slice is centred near (44.4, 53.7). It is closed by the line back to
				// the centre, then by VClose.
				case 0: // 3/4
					Result.Add(new VMove(44.4, 53.4));
					// The 1/4 and 1/2 slices are drawn slightly shifted out from this centre, at
					// (55.3, 53.7) and (51.9, 46.3), so gaps show between the slices.
					Result.Add(new VLine(76, 85));
					Result.Add(new VCurve(61.7, 94.7, -0.4, 10));
					Result.Add(new VCurve(44.4, 98.1, -0.6, 10.2));
					Result.Add(new VCurve(22.1, 92.2, 0.6, 13.5));
					Result.Add(new VCurve(6, 76, 0, 13.1));
					Result.Add(new VCurve(0, 53.7, -0.6, 13.5));
					Result.Add(new VCurve(6, 31.4, 0.6, 13.5));
					Result.Add(new VCurve(22.1, 15.2, 0, 13.1));
					Result.Add(new VCurve(44.4, 9.3, -0.6, 13.5));
					Result.Add(new VLine(44.4, 53.4));
					Result.Add(new VClose());
				break;
				case 1: // 1/4
					// The smaller slice runs from its centre out to the rim at x 100. Its last
					// curve ends at (86.8, 85.3), and VClose draws the straight edge back to the
					// centre.
					Result.Add(new VMove(55.3, 53.7));
					Result.Add(new VLine(100, 53.7));
					Result.Add(new VCurve(96.5, 71, 0.6, 10.2));
					Result.Add(new VCurve(86.8, 85.3, 0.4, 10));
					Result.Add(new VClose());
				break;
				case 2: // 1/2
					// This slice starts on the rim and runs through the centre point (51.9, 46.3)
					// up to the top at y 1.9. The curves then bring the path back to the start.
					Result.Add(new VMove(96.3, 46.3));
					Result.Add(new VLine(51.9, 46.3));
					Result.Add(new VLine(51.9, 1.9));
					Result.Add(new VCurve(74.2, 7.8, 0.6, 13.5));
					Result.Add(new VCurve(90.3, 24, 0, 13.1));
					Result.Add(new VCurve(96.3, 46.3, -0.6, 13.5));
					Result.Add(new VClose());
				break;
			}
			return Result;
		}

		/// <summary>
		/// Number of elements that create this symbol
		/// </summary>
		public override int Count {
			// Must match the three slices; any other index yields an empty list.
			get { return 3; }
		}
	}
}
