/*
 * Returns fixed outline data for a brand icon as five separate closed paths, one per Index, with
 * coordinates that ignore Options. Indices 0 to 3 are rounded-corner vertical bars sharing the
 * edge at y 75.6. Index 4 is a larger curved outline spanning x 0 to 100 and y 14.3 to 85.7, and
 * the bars lie inside its extent. Type and HasSegment are not overridden, so they come from
 * AVSymbol.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	public class SellsySymbol : AVSymbol {
		public override SymbolCategories Category {
			get { return SymbolCategories.BrandIcons; }
		}

		public override Symbols Name {
			get { return Symbols.Sellsy; }
		}

		/// <summary>
		/// Each case starts with VMove and ends with VClose, so every index is an independent
		/// closed path; an Index outside 0 to 4 yields an empty list.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
			var The = new List<IVElement>();

			switch (Index) {
				case 0:
					// Bar spanning x 63.8 to 73.2 and y 34.9 to 75.6: the path runs along the x
					// 73.2 side, rounds both corners at y 34.9, returns along the x 63.8 side and
					// rounds the corners at y 75.6 back to its start.
					The.Add(new VMove(73.2, 73.2));
					The.Add(new VLine(73.2, 37.4));
					The.Add(new VCurve(72.5, 35.6, -0.3, -20.7));
					The.Add(new VCurve(70.8, 34.9, 1.7, -20.7));
					The.Add(new VLine(66.3, 34.9));
					The.Add(new VCurve(64.6, 35.6, -1.7, -20.7));
					The.Add(new VCurve(63.8, 37.4, 0.3, -20.7));
					The.Add(new VLine(63.8, 73.2));
					The.Add(new VCurve(64.6, 74.9, -1.7, -20.7));
					The.Add(new VCurve(66.3, 75.6, 1.7, -20.7));
					The.Add(new VLine(70.8, 75.6));
					The.Add(new VCurve(72.5, 74.9, -1.7, -20.7));
					The.Add(new VCurve(73.2, 73.2, 1.7, -20.7));
					The.Add(new VClose());
					break;


				case 1:
					// Same construction as Index 0 with a narrower span of x 49.6 to 59.4, ending
					// at y 44.8 instead of 34.9.
					The.Add(new VMove(59.4, 73.2));
					The.Add(new VLine(59.4, 47.3));
					The.Add(new VCurve(58.6, 45.6, -1.7, -20.7));
					The.Add(new VCurve(56.9, 44.8, 1.7, -20.7));
					The.Add(new VLine(52.0, 44.8));
					The.Add(new VCurve(50.3, 45.6, -1.7, -20.7));
					The.Add(new VCurve(49.6, 47.3, 1.7, -20.7));
					The.Add(new VLine(49.6, 73.2));
					The.Add(new VCurve(50.3, 74.9, -1.7, -20.7));
					The.Add(new VCurve(52.0, 75.6, 1.7, -20.7));
					The.Add(new VLine(56.9, 75.6));
					The.Add(new VCurve(58.6, 74.9, -1.7, -20.7));
					The.Add(new VCurve(59.4, 73.2, 1.7, -20.7));
					The.Add(new VClose());
					break;


				case 2:
					// Same construction at x 35.3 to 45.1, ending at y 49.8.
					The.Add(new VMove(45.1, 73.2));
					The.Add(new VLine(45.1, 52.2));
					The.Add(new VCurve(44.4, 50.5, -1.7, -20.7));
					The.Add(new VCurve(42.7, 49.8, 1.7, -20.7));
					The.Add(new VLine(37.7, 49.8));
					The.Add(new VCurve(36.0, 50.5, -1.7, -20.7));
					The.Add(new VCurve(35.3, 52.2, 1.7, -20.7));
					The.Add(new VLine(35.3, 73.2));
					The.Add(new VCurve(36.0, 74.9, -1.7, -20.7));
					The.Add(new VCurve(37.7, 75.6, 1.7, -20.7));
					The.Add(new VLine(42.7, 75.6));
					The.Add(new VCurve(44.4, 74.9, -1.7, -20.7));
					The.Add(new VCurve(45.1, 73.2, 1.7, -20.7));
					The.Add(new VClose());
					break;


				case 3:
					// Same construction at x 21.0 to 30.9, ending at y 53.1; the bars get shorter
					// from Index 0 to Index 3, with lengths of 40.7, 30.8, 25.8 and 22.5.
					The.Add(new VMove(30.9, 73.2));
					The.Add(new VLine(30.9, 55.5));
					The.Add(new VCurve(30.1, 53.8, -1.7, -20.7));
					The.Add(new VCurve(28.4, 53.1, 1.7, -20.7));
					The.Add(new VLine(23.5, 53.1));
					The.Add(new VCurve(21.8, 53.8, -1.7, -20.7));
					The.Add(new VCurve(21.0, 55.5, 1.7, -20.7));
					The.Add(new VLine(21.0, 73.2));
					The.Add(new VCurve(21.8, 74.9, -1.7, -20.7));
					The.Add(new VCurve(23.5, 75.6, 1.7, -20.7));
					The.Add(new VLine(28.4, 75.6));
					The.Add(new VCurve(30.1, 74.9, -1.7, -20.7));
					The.Add(new VCurve(30.9, 73.2, 1.7, -20.7));
					The.Add(new VClose());
					break;


				case 4:
					// Starts and ends at (100, 66.1); the run at y 85.7 from x 80.4 to 19.6 is the
					// only straight line, and every other step is a curve.
					The.Add(new VMove(100, 66.1));
					The.Add(new VCurve(94.2, 79.9, -0.2, 20.7));
					The.Add(new VCurve(80.4, 85.7, 0.2, 20.7));
					The.Add(new VLine(19.6, 85.7));
					The.Add(new VCurve(5.8, 79.9, -0.2, 20.7));
					The.Add(new VCurve(0, 66.1, 0.2, 20.7));
					The.Add(new VCurve(3.1, 55.6, -0.2, 14.6));
					The.Add(new VCurve(11.3, 48.3, 0.1, 14.3));
					The.Add(new VCurve(10.8, 44.8, -2.4, 7.2));
					The.Add(new VCurve(14.7, 35.3, -0.2, 20.7));
					The.Add(new VCurve(24.2, 31.4, 0.2, 20.7));
					The.Add(new VCurve(33.0, 34.7, -0.2, 18.5));
					The.Add(new VCurve(42.4, 20, -0.1, 17.2));
					The.Add(new VCurve(58.9, 14.3, 0.1, 17.3));
					The.Add(new VCurve(72.4, 17.9, 0.6, 13.5));
					The.Add(new VCurve(82.1, 27.6, 0, 13.2));
					The.Add(new VCurve(85.7, 41.1, -0.6, 13.5));
					The.Add(new VCurve(85.0, 47, 3.4, 6.1));
					The.Add(new VCurve(95.8, 54, -0.1, 17.3));
					The.Add(new VCurve(100, 66.1, 0.2, 17.3));
					The.Add(new VClose());
					break;
			}

			return The;
		}

		/// <summary>
		/// Matches the five cases in Vectors.
		/// </summary>
		public override int Count {
			get { return 5; }
		}
	}
}
