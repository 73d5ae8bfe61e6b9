/*
 * Returns two fixed closed paths for a share icon inside a rounded square, and does not read
 * Options. Index 0 is one outline through three rounded lobes centred near (69.5, 30.5), (69.5,
 * 69.5) and (30.5, 50.0), linked by straight runs. Index 1 is a square over the full 0 to 100
 * range with rounded corners.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	public class ShareAltSquareSymbol : AVSymbol {
		public override SymbolCategories Category {
			get { return SymbolCategories.BrandIcons; }
		}

		public override Symbols Name {
			get { return Symbols.ShareAltSquare; }
		}

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
			var The = new List<IVElement>();

			switch (Index) {
				case 0:
					// The path starts on the (69.5, 69.5) lobe at x 83.3. Each lobe is traced in
					// curves and left through a short straight link, such as (60.0, 59.3) to
					// (44.3, 51.5), before the path returns to (83.3, 69.5).
					The.Add(new VMove(83.3, 69.5));
					The.Add(new VCurve(79.3, 59.6, -0.2, -20.6));
					The.Add(new VCurve(69.5, 55.5, 0.2, -20.8));
					The.Add(new VCurve(60.0, 59.3, -0.1, -20.0));
					The.Add(new VLine(44.3, 51.5));
					The.Add(new VCurve(44.5, 50.0, 19.8, -2.6));
					The.Add(new VCurve(44.3, 48.5, -19.8, -2.6));
					The.Add(new VLine(60.0, 40.7));
					The.Add(new VCurve(69.5, 44.5, 0.1, -20.0));
					The.Add(new VCurve(79.3, 40.4, -0.2, -20.8));
					The.Add(new VCurve(83.3, 30.5, 0.2, -20.6));
					The.Add(new VCurve(79.3, 20.7, -0.1, -20.7));
					The.Add(new VCurve(69.5, 16.7, 0.1, -20.7));
					The.Add(new VCurve(59.6, 20.7, -0.2, -20.6));
					The.Add(new VCurve(55.5, 30.5, 0.2, -20.8));
					The.Add(new VCurve(55.7, 32.0, -19.8, -2.6));
					The.Add(new VLine(40.0, 39.8));
					The.Add(new VCurve(30.5, 36.1, 0.4, -19.5));
					The.Add(new VCurve(20.7, 40.2, -0.1, -20.7));
					The.Add(new VCurve(16.7, 50.0, 0.1, -20.7));
					The.Add(new VCurve(20.7, 59.8, -0.1, -20.7));
					The.Add(new VCurve(30.5, 63.9, 0.1, -20.7));
					The.Add(new VCurve(40.0, 60.2, -0.4, -19.5));
					The.Add(new VLine(55.7, 68.0));
					The.Add(new VCurve(55.5, 69.5, 19.8, -2.6));
					The.Add(new VCurve(59.6, 79.3, -0.2, -20.8));
					The.Add(new VCurve(69.5, 83.3, 0.2, -20.6));
					The.Add(new VCurve(79.3, 79.3, -0.1, -20.7));
					The.Add(new VCurve(83.3, 69.5, 0.1, -20.7));
					The.Add(new VClose());
					break;


				case 1:
					// Each straight side stops about 18.7 units from a corner, and two curves span
					// each corner, for example from (100, 81.2) through (94.5, 94.5) to (81.2,
					// 100).
					The.Add(new VMove(100.0, 18.7));
					The.Add(new VLine(100.0, 81.2));
					The.Add(new VCurve(94.5, 94.5, -0.1, 20.7));
					The.Add(new VCurve(81.2, 100.0, 0.1, 20.7));
					The.Add(new VLine(18.8, 100.0));
					The.Add(new VCurve(5.5, 94.5, -0.1, 20.7));
					The.Add(new VCurve(0.0, 81.2, 0.1, 20.7));
					The.Add(new VLine(0.0, 18.7));
					The.Add(new VCurve(5.5, 5.5, -0.1, 20.7));
					The.Add(new VCurve(18.8, 0.0, 0.1, 20.7));
					The.Add(new VLine(81.2, 0.0));
					The.Add(new VCurve(94.5, 5.5, -0.1, 20.7));
					The.Add(new VCurve(100.0, 18.7, 0.1, 20.7));
					The.Add(new VClose());
					break;
			}

			return The;
		}

		public override int Count {
			get { return 2; }
		}
	}
}
