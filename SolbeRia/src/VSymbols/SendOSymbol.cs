/*
 * Returns two fixed closed paths for a mail icon and does not read Options. Index 0 is an outer
 * outline of straight and curved steps that starts and ends at (98.1, 1.3). Index 1 is a
 * six-vertex polygon built only from lines, lying inside the extent of that outline.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	public class SendOSymbol : AVSymbol {
		public override SymbolCategories Category {
			get { return SymbolCategories.MailIcons; }
		}

		public override Symbols Name {
			get { return Symbols.SendO; }
		}

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
			var The = new List<IVElement>();

			// Any Index other than 0 or 1 falls through the switch and returns an empty list.
			switch (Index) {
				case 0:
					The.Add(new VMove(98.1, 1.3));
					The.Add(new VCurve(99.6, 4.8, 0.3, 30.3));
					The.Add(new VLine(85.4, 90.0));
					The.Add(new VCurve(83.6, 92.5, -2.0, 23.1));
					The.Add(new VCurve(81.9, 92.9, -1.4, 13.3));
					The.Add(new VCurve(80.5, 92.6, -6.1, 9.2));
					The.Add(new VLine(51.3, 80.7));
					The.Add(new VLine(34.8, 98.8));
					The.Add(new VCurve(32.2, 100.0, -1.4, 23.0));
					The.Add(new VCurve(30.9, 99.8, 9.1, 10.3));
					The.Add(new VCurve(29.3, 98.5, 0.6, 16.3));
					The.Add(new VCurve(28.7, 96.5, -0.2, 15.1));
					The.Add(new VLine(28.7, 71.4));
					The.Add(new VLine(2.5, 60.7));
					The.Add(new VCurve(0.3, 57.6, -1.4, 31.9));
					The.Add(new VCurve(2.1, 54.4, -1.1, 31.6));
					The.Add(new VLine(94.3, 1.2));
					The.Add(new VCurve(98.1, 1.3, 0.5, 32.4));
					The.Add(new VClose());
					break;

				case 1:
					// Only straight lines here; VClose ends the path after the last vertex at
					// (51.8, 73.2).
					The.Add(new VMove(79.1, 84.4));
					The.Add(new VLine(91.4, 11.0));
					The.Add(new VLine(11.9, 56.9));
					The.Add(new VLine(30.5, 64.5));
					The.Add(new VLine(78.3, 29.0));
					The.Add(new VLine(51.8, 73.2));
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
