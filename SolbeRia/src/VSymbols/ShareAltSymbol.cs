/*
 * Returns one fixed closed outline for a share symbol with three round lobes centred near (79.2,
 * 79.2), (20.8, 50.0) and (79.2, 20.8), joined by straight bridging runs. Options is not read, and
 * only Index 0 has elements.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	public class ShareAltSymbol : AVSymbol {
		public override SymbolCategories Category {
			get { return SymbolCategories.BrandIcons; }
		}

		public override Symbols Name {
			get { return Symbols.ShareAlt; }
		}

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
			var The = new List<IVElement>();
			if (Index == 0) {
				// The path circles the (79.2, 79.2) lobe and bridges to the (20.8, 50.0) lobe
				// through the line to (35.0, 65.2). After circling that lobe, it bridges out at
				// (58.5, 23.0) and circles the third lobe. It then returns through (41.5, 47.8)
				// and (65.0, 63.9) to the start.
				The.Add(new VMove(79.2, 58.3));
				The.Add(new VCurve(93.9, 64.4, 0.2, 20.7));
				The.Add(new VCurve(100.0, 79.2, -0.2, 20.7));
				The.Add(new VCurve(93.9, 93.9, 0.2, 20.7));
				The.Add(new VCurve(79.2, 100.0, -0.2, 20.7));
				The.Add(new VCurve(64.4, 93.9, 0.2, 20.7));
				The.Add(new VCurve(58.3, 79.2, -0.2, 20.7));
				The.Add(new VCurve(58.5, 77.0, -14.8, 2.1));
				The.Add(new VLine(35.0, 65.2));
				The.Add(new VCurve(20.8, 70.8, 0.0, 19.7));
				The.Add(new VCurve(6.1, 64.7, 0.2, 20.7));
				The.Add(new VCurve(0.0, 50.0, -0.2, 20.7));
				The.Add(new VCurve(6.1, 35.3, 0.2, 20.7));
				The.Add(new VCurve(20.8, 29.2, -0.2, 20.7));
				The.Add(new VCurve(35.0, 34.8, 0.0, 19.7));
				The.Add(new VLine(58.5, 23.0));
				The.Add(new VCurve(58.3, 20.8, 14.8, 2.1));
				The.Add(new VCurve(64.4, 6.1, 0.2, 20.7));
				The.Add(new VCurve(79.2, 0.0, -0.2, 20.7));
				The.Add(new VCurve(93.9, 6.1, 0.2, 20.7));
				The.Add(new VCurve(100.0, 20.8, -0.2, 20.7));
				The.Add(new VCurve(93.9, 35.6, 0.2, 20.7));
				The.Add(new VCurve(79.2, 41.7, -0.2, 20.7));
				The.Add(new VCurve(65.0, 36.1, 0.0, 19.7));
				The.Add(new VLine(41.5, 47.8));
				The.Add(new VCurve(41.7, 50.0, 14.8, 2.1));
				The.Add(new VCurve(41.5, 52.2, -14.8, 2.1));
				The.Add(new VLine(65.0, 63.9));
				The.Add(new VCurve(79.2, 58.3, 0.0, 19.7));
				The.Add(new VClose());
			}
			return The;
		}

		public override int Count {
			get { return 1; }
		}
	}
}
