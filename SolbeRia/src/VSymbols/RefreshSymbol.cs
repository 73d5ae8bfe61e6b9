/*
 * Supplies a spinner-category icon as two closed parts within a 0..100 box, each a curved stroke
 * ending in a straight-edged head. Vectors returns one part per Index from fixed coordinates,
 * ignoring Options, and Count reports both parts; any other Index gives an empty list. The two
 * parts are near half-turn copies of each other about (50, 50).
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class RefreshSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.SpinnerIcons; }
        }
        public override Symbols Name
        {
            get { return Symbols.Refresh; }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
			List<IVElement> list = new List<IVElement>();
			switch (Index)
			{
				// This is the lower part. It curves from the right edge near (98.4, 60.4) down
				// through y 100 to a head in the lower left bounded by x 0..37.5 and y 58.3..95.8.
				case 0:
					list.Add(new VMove(98.4, 60.4));
					list.Add(new VCurve(98.3, 60.9, 20.0, 10.0));
					list.Add(new VCurve(80.9, 89.2, 1.3, 16.9));
					list.Add(new VCurve(49.7, 100.0, -1.1, 17.8));
					list.Add(new VCurve(31.3, 96.4, -0.2, 9.7));
					list.Add(new VCurve(15.5, 86.2, -0.1, 9.6));
					list.Add(new VLine(7.1, 94.6));
					list.Add(new VCurve(4.2, 95.8, 1.0, 20.7));
					list.Add(new VCurve(1.2, 94.6, -1.0, 20.7));
					list.Add(new VCurve(0, 91.7, 1.0, 20.7));
					list.Add(new VLine(0, 62.5));
					list.Add(new VCurve(1.2, 59.6, -1.0, 20.7));
					list.Add(new VCurve(4.2, 58.3, 1.0, 20.7));
					list.Add(new VLine(33.3, 58.3));
					list.Add(new VCurve(36.3, 59.6, -1.0, 20.7));
					list.Add(new VCurve(37.5, 62.5, 1.0, 20.7));
					list.Add(new VCurve(36.3, 65.4, -1.0, 20.7));
					list.Add(new VLine(27.3, 74.3));
					list.Add(new VCurve(37.8, 81.0, 0.0, -9.3));
					list.Add(new VCurve(50.0, 83.3, 0.0, -9.6));
					list.Add(new VCurve(66.3, 79.1, 0.2, -13.1));
					list.Add(new VCurve(78.4, 67.4, -0.2, -13.0));
					list.Add(new VCurve(81.8, 59.8, -34.4, -2.3));
					list.Add(new VCurve(83.8, 58.3, 3.8, 35.4));
					list.Add(new VLine(96.3, 58.3));
					list.Add(new VCurve(97.8, 59.0, -1.0, 20.7));
					list.Add(new VCurve(98.4, 60.4, 1.0, 20.7));
					list.Add(new VClose());
					break;
				// This is the upper part. Each point is roughly (100 - x, 100 - y) of a point in
				// Index 0, e.g. (7.1, 94.6) maps to (92.9, 5.4) and (33.3, 58.3) to (66.7, 41.7).
				// Editing one part therefore needs the matching change in the other to keep the
				// symmetry.
				case 1:
					list.Add(new VMove(100.0, 8.3));
					list.Add(new VLine(100, 37.5));
					list.Add(new VCurve(98.8, 40.4, -1.0, 20.7));
					list.Add(new VCurve(95.8, 41.7, 1.0, 20.7));
					list.Add(new VLine(66.7, 41.7));
					list.Add(new VCurve(63.7, 40.4, -1.0, 20.7));
					list.Add(new VCurve(62.5, 37.5, 1.0, 20.7));
					list.Add(new VCurve(63.7, 34.6, -1.0, 20.7));
					list.Add(new VLine(72.7, 25.6));
					list.Add(new VCurve(50.0, 16.7, 0.1, -19.6));
					list.Add(new VCurve(33.7, 20.9, 0.2, -13.1));
					list.Add(new VCurve(21.6, 32.6, -0.2, -13.0));
					list.Add(new VCurve(18.2, 40.2, -34.4, -2.3));
					list.Add(new VCurve(16.2, 41.7, 3.8, 35.4));
					list.Add(new VLine(3.3, 41.7));
					list.Add(new VCurve(1.8, 41.0, -1.0, 20.7));
					list.Add(new VCurve(1.2, 39.6, 1.0, 20.7));
					list.Add(new VLine(1.2, 39.1));
					list.Add(new VCurve(18.8, 10.8, 1.2, 16.9));
					list.Add(new VCurve(50.0, 0.0, -1.1, 17.7));
					list.Add(new VCurve(68.5, 3.6, -0.5, 9.7));
					list.Add(new VCurve(84.4, 13.8, 0.3, 9.5));
					list.Add(new VLine(92.9, 5.4));
					list.Add(new VCurve(95.8, 4.2, 1.0, 20.7));
					list.Add(new VCurve(98.8, 5.4, -1.0, 20.7));
					list.Add(new VCurve(100, 8.3, 1.0, 20.7));
					list.Add(new VClose());
					break;
			}
			// The list comes back empty for any Index other than 0 or 1.
			return list;
        }

        /// <summary>
        /// Covers both Index values, 0 and 1.
        /// </summary>
        public override int Count
        {
            get { return 2; }
        }
    }
}
