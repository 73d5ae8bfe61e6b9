/*
 * Returns one fixed closed outline for a mail icon built from lines and curves. Options is not
 * read, and only Index 0 yields elements, matching the Count of 1.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	public class SendSymbol : AVSymbol {
		public override SymbolCategories Category {
			get { return SymbolCategories.MailIcons; }
		}

		public override Symbols Name {
			get { return Symbols.Send; }
		}

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
			var The = new List<IVElement>();
			if (Index == 0) {
				// The last curve returns to the starting point (98.2, 0.8) before VClose.
				The.Add(new VMove(98.2, 0.8));
				The.Add(new VCurve(99.7, 4.4, 0.3, 30.3));
				The.Add(new VLine(85.4, 89.7));
				The.Add(new VCurve(83.7, 92.2, -2, 23.1));
				The.Add(new VCurve(81.9, 92.7, -1.4, 13.3));
				The.Add(new VCurve(80.6, 92.4, -6.1, 9.2));
				The.Add(new VLine(55.4, 82.1));
				The.Add(new VLine(42, 98.5));
				The.Add(new VCurve(39.2, 99.8, -1.8, 24.3));
				The.Add(new VCurve(38.0, 99.6, 7.2, 10.4));
				The.Add(new VCurve(36.3, 98.3, 0.2, 15.7));
				The.Add(new VCurve(35.7, 96.2, 0.2, 15.7));
				// These three lines turn the outline back across its interior, so the whole shape
				// is one path rather than an outline plus a separate inner polygon as in
				// SendOSymbol.
				The.Add(new VLine(35.7, 76.8));
				The.Add(new VLine(83.7, 18.0));
				The.Add(new VLine(24.3, 69.4));
				The.Add(new VLine(2.3, 60.4));
				The.Add(new VCurve(0.1, 57.3, -1.4, 31.9));
				The.Add(new VCurve(1.9, 54.1, 1.0, 31.0));
				The.Add(new VLine(94.4, 0.7));
				The.Add(new VCurve(96.2, 0.2, 0.8, 13.8));
				The.Add(new VCurve(98.2, 0.8, 0.8, 15.5));
				The.Add(new VClose());
			}
			return The;
		}

		public override int Count {
			get { return 1; }
		}
	}
}
