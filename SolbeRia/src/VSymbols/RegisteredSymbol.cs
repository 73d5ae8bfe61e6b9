/*
 * Supplies a text-category icon as four closed parts in a 0..100 box: a glyph with a vertical
 * stem, a small region inside its upper part, and two concentric circles. Vectors builds one part
 * per Index from fixed coordinates, leaving Options unused. Count reports the four Index values,
 * and any other Index gives an empty list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class RegisteredSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TextIcons; }
        }
        public override Symbols Name
        {
            get { return Symbols.Registered; }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
			List<IVElement> list = new List<IVElement>();
			switch (Index)
			{
				// This closed region spans x 41.4..58.1 and y 31.5..47.2. It lies inside the upper
				// part of the Index 1 outline and shares x = 41.4 with the right edge of that
				// part's stem.
				case 0:
					list.Add(new VMove(58.1, 39.2));
					list.Add(new VCurve(54.8, 32.5, 8.4, -28.9));
					list.Add(new VCurve(48.3, 31.5, -20.1, -10.8));
					list.Add(new VLine(41.4, 31.5));
					list.Add(new VLine(41.4, 47.2));
					list.Add(new VLine(50.4, 47.2));
					list.Add(new VCurve(56.1, 45.1, 7.2, -20.7));
					list.Add(new VCurve(58.1, 39.2, -7.9, -19.9));
					list.Add(new VClose());
					break;
				// This outline has a stem from x 30.4 to 41.4 running over y 21.4..78.6, an upper
				// curved part reaching x 69.4, and a leg from (61.0, 55.1) down to (72.5, 75.9).
				case 1:
					list.Add(new VMove(61.0, 55.1));
					list.Add(new VLine(72.5, 75.9));
					list.Add(new VCurve(72.4, 77.7, 3.9, 27.5));
					list.Add(new VCurve(70.9, 78.6, -2.1, 30.9));
					list.Add(new VLine(62.4, 78.6));
					list.Add(new VCurve(60.9, 77.6, 2.2, 31.7));
					list.Add(new VLine(50.1, 57.3));
					list.Add(new VLine(41.4, 57.3));
					list.Add(new VLine(41.4, 76.8));
					list.Add(new VCurve(40.9, 78.1, 2.8, 20.7));
					list.Add(new VCurve(39.6, 78.6, -2.8, 20.7));
					list.Add(new VLine(32.1, 78.6));
					list.Add(new VCurve(30.9, 78.1, 2.8, 20.7));
					list.Add(new VCurve(30.4, 76.8, -2.8, 20.7));
					list.Add(new VLine(30.4, 23.2));
					list.Add(new VCurve(30.9, 21.9, 2.8, 20.7));
					list.Add(new VCurve(32.1, 21.4, -2.8, 20.7));
					list.Add(new VLine(48.5, 21.4));
					list.Add(new VCurve(59.2, 22.8, 16.3, 8.4));
					list.Add(new VCurve(66.6, 28.9, -0.5, 17.1));
					list.Add(new VCurve(69.4, 38.9, -2.8, 14.4));
					list.Add(new VCurve(67.0, 48.1, 2.2, 13.4));
					list.Add(new VCurve(60.5, 54.2, 1.2, 15.1));
					list.Add(new VCurve(61.0, 55.1, 13.5, 1.8));
					list.Add(new VClose());
					break;
				// This circle has radius 41.1 about (50, 50), touching 8.9 and 91.1 on both axes.
				case 2:
					list.Add(new VMove(50, 8.9));
					list.Add(new VCurve(34.0, 12.2, 0.3, -10.3));
					list.Add(new VCurve(21.0, 21.0, 1.6, -9.6));
					list.Add(new VCurve(12.2, 34.0, -1.6, -9.6));
					list.Add(new VCurve(8.9, 50, -0.3, -10.3));
					list.Add(new VCurve(12.2, 66.0, 0.3, -10.3));
					list.Add(new VCurve(21.0, 79.0, 1.6, -9.6));
					list.Add(new VCurve(34.0, 87.8, -1.6, -9.6));
					list.Add(new VCurve(50, 91.1, -0.3, -10.3));
					list.Add(new VCurve(66.0, 87.8, 0.3, -10.3));
					list.Add(new VCurve(79.0, 79.0, 1.6, -9.6));
					list.Add(new VCurve(87.8, 66.0, -1.6, -9.6));
					list.Add(new VCurve(91.1, 50, -0.3, -10.3));
					list.Add(new VCurve(87.8, 34.0, 0.3, -10.3));
					list.Add(new VCurve(79.0, 21.0, 1.6, -9.6));
					list.Add(new VCurve(66.0, 12.2, -1.6, -9.6));
					list.Add(new VCurve(50, 8.9, -0.3, -10.3));
					list.Add(new VClose());
					break;
				// This circle has radius 50 and fills the box. It is concentric with Index 2 and
				// leaves an 8.9-unit gap (50 - 41.1) between the two outlines.
				case 3:
					list.Add(new VMove(100, 50));
					list.Add(new VCurve(96.0, 69.4, 0.2, 10.2));
					list.Add(new VCurve(85.4, 85.4, 1.6, 9.6));
					list.Add(new VCurve(69.4, 96.0, -1.6, 9.6));
					list.Add(new VCurve(50, 100, -0.2, 10.2));
					list.Add(new VCurve(30.6, 96.0, 0.2, 10.2));
					list.Add(new VCurve(14.6, 85.4, 1.6, 9.6));
					list.Add(new VCurve(4.0, 69.4, -1.6, 9.6));
					list.Add(new VCurve(0, 50, -0.2, 10.2));
					list.Add(new VCurve(4.0, 30.6, 0.2, 10.2));
					list.Add(new VCurve(14.6, 14.6, 1.6, 9.6));
					list.Add(new VCurve(30.6, 4.0, -1.6, 9.6));
					list.Add(new VCurve(50, 0, -0.2, 10.2));
					list.Add(new VCurve(69.4, 4.0, 0.2, 10.2));
					list.Add(new VCurve(85.4, 14.6, 1.6, 9.6));
					list.Add(new VCurve(96.0, 30.6, -1.6, 9.6));
					list.Add(new VCurve(100, 50, -0.2, 10.2));
					list.Add(new VClose());
					break;
			}
			// The list comes back empty for any Index outside 0..3.
			return list;
        }

        /// <summary>
        /// Must equal the number of cases in Vectors, because an Index without a case returns
        /// nothing.
        /// </summary>
        public override int Count
        {
            get { return 4; }
        }
    }
}
