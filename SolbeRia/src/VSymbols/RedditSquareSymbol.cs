/*
 * Supplies the outline of a brand icon as six closed parts in a 0..100 coordinate box. Vectors
 * picks one part by Index and builds it from fixed coordinates as a VMove, a run of VCurve and
 * VLine steps, and a VClose. Options is not used. Count gives the six Index values 0..5 a caller
 * can request, and any other Index yields an empty list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class RedditSquareSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.BrandIcons; }
        }
        public override Symbols Name
        {
            get { return Symbols.RedditSquare; }
        }
        /// <summary>
        /// Index selects a part, and each call builds a new list, so the result depends only on
        /// Index.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
			List<IVElement> list = new List<IVElement>();
			switch (Index)
			{
				// This is a closed shape spanning x 36.5..64.6 and y 65.6..72.6, symmetric about x
				// ≈ 50.5. It lies below the two loops of Index 1 and 5.
				case 0:
					list.Add(new VMove(61.8, 66.1));
					list.Add(new VCurve(63.0, 65.6, -1.7, 20.7));
					list.Add(new VCurve(64.1, 66.1, 1.7, 20.7));
					list.Add(new VCurve(64.6, 67.3, -3.1, 20.6));
					list.Add(new VCurve(64.1, 68.4, 3.1, 20.6));
					list.Add(new VCurve(50.6, 72.6, -12.8, 19.3));
					list.Add(new VLine(50.5, 72.6));
					list.Add(new VLine(50.5, 72.6));
					list.Add(new VCurve(37.0, 68.4, 13.1, 19.5));
					list.Add(new VCurve(36.5, 67.3, -1.0, 22.7));
					list.Add(new VCurve(37.0, 66.1, 1.0, 22.7));
					list.Add(new VCurve(38.1, 65.6, -1.7, 20.7));
					list.Add(new VCurve(39.3, 66.1, 1.7, 20.7));
					list.Add(new VCurve(50.5, 69.4, -15.7, -19.5));
					list.Add(new VLine(50.5, 69.4));
					list.Add(new VLine(50.6, 69.4));
					list.Add(new VCurve(61.8, 66.1, 14.9, -19.1));
					list.Add(new VClose());
					break;
				// This loop is centred near (37.9, 51.8) with a half-width of 5.8 (43.7 - 37.9);
				// Index 5 repeats it at (63.2, 51.8).
				case 1:
					list.Add(new VMove(43.7, 51.8));
					list.Add(new VCurve(42.0, 55.9, -0.4, 20.2));
					list.Add(new VCurve(37.9, 57.7, 0.4, 21.3));
					list.Add(new VCurve(33.8, 55.9, -0.4, 21.3));
					list.Add(new VCurve(32.1, 51.8, 0.4, 20.2));
					list.Add(new VCurve(33.8, 47.7, 0.2, 20.7));
					list.Add(new VCurve(37.9, 46.0, -0.2, 20.7));
					list.Add(new VCurve(42.0, 47.7, 0.2, 20.7));
					list.Add(new VCurve(43.7, 51.8, -0.2, 20.7));
					list.Add(new VClose());
					break;
				// This smaller loop is centred near (79.0, 18.7) and spans 74.4..83.7 across.
				// Index 4's outline circles the same centre at about 8 units, so this loop sits
				// inside that ring.
				case 2:
					list.Add(new VMove(79.0, 23.4));
					list.Add(new VCurve(75.8, 22.0, -0.7, 20.7));
					list.Add(new VCurve(74.4, 18.7, 0.7, 20.7));
					list.Add(new VCurve(75.8, 15.4, 0.3, 20.7));
					list.Add(new VCurve(79.0, 14.1, 0.7, 20.7));
					list.Add(new VCurve(82.4, 15.4, 0.3, 20.7));
					list.Add(new VCurve(83.7, 18.7, -0.3, 20.7));
					list.Add(new VCurve(82.4, 22.0, -0.7, 20.7));
					list.Add(new VCurve(79.0, 23.4, -0.3, 20.7));
					list.Add(new VClose());
					break;
				// This is the square backdrop, with edges on 0 and 100 and corners rounded by
				// curves spanning about 20.8 units, e.g. from (79.2, 0) round to (100, 20.9).
				case 3:
					list.Add(new VMove(79.2, 0));
					list.Add(new VCurve(93.9, 6.1, -0.2, 20.7));
					list.Add(new VCurve(100.0, 20.9, 0.0, 20.7));
					list.Add(new VLine(100.0, 79.1));
					list.Add(new VCurve(93.9, 93.9, 0.0, 20.7));
					list.Add(new VCurve(79.2, 100, 0.2, 20.7));
					list.Add(new VLine(20.8, 100));
					list.Add(new VCurve(6.1, 93.9, -0.2, 20.7));
					list.Add(new VCurve(0, 79.1, 0, 20.7));
					list.Add(new VLine(0, 20.9));
					list.Add(new VCurve(6.1, 6.1, 0, 20.7));
					list.Add(new VCurve(20.8, 0, 0.2, 20.7));
					list.Add(new VLine(79.2, 0));
					list.Add(new VClose());
					break;
				// This is the largest inner outline, spanning x 10.1..91.1 and y 10.8..79.9.
				// Between its VLine segments at (57.7, 15.6) and (71.2, 18.8) it winds round the
				// point (79.0, 18.7) at about 8 units.
				case 4:
					list.Add(new VMove(86.0, 52.9));
					list.Add(new VCurve(89.7, 49.9, -0.5, -14.9));
					list.Add(new VCurve(91.1, 45.3, -0.4, -15.7));
					list.Add(new VCurve(88.8, 39.6, -0.2, -20.5));
					list.Add(new VCurve(83.1, 37.2, 0.2, -20.9));
					list.Add(new VCurve(76.8, 40.4, -0.6, -24.2));
					list.Add(new VCurve(52.3, 32.9, -5.2, -14.8));
					list.Add(new VLine(57.7, 15.6));
					list.Add(new VLine(71.2, 18.8));
					list.Add(new VCurve(73.5, 24.3, 0.1, -20.3));
					list.Add(new VCurve(79.0, 26.6, 0.5, -20.5));
					list.Add(new VCurve(84.6, 24.3, -0.3, -20.5));
					list.Add(new VCurve(87.0, 18.7, 0.3, -20.9));
					list.Add(new VCurve(84.6, 13.2, -0.5, -20.7));
					list.Add(new VCurve(79.0, 10.8, 0.5, -20.7));
					list.Add(new VCurve(74.7, 12.1, -0.3, -15.5));
					list.Add(new VCurve(71.8, 15.6, 0.1, -14.0));
					list.Add(new VLine(57.0, 12.1));
					list.Add(new VCurve(55.9, 12.3, -1.2, -18.4));
					list.Add(new VCurve(55.1, 13.2, -2.4, -20.9));
					list.Add(new VLine(49.0, 32.9));
					list.Add(new VCurve(24.2, 40.2, 4.3, -15.1));
					list.Add(new VCurve(18.1, 37.4, -0.5, -23.3));
					list.Add(new VCurve(12.4, 39.8, -0.2, -20.9));
					list.Add(new VCurve(10.1, 45.5, 0.2, -20.5));
					list.Add(new VCurve(11.4, 49.9, 0.6, -14.6));
					list.Add(new VCurve(14.8, 52.9, 0.0, -14.8));
					list.Add(new VCurve(14.3, 56.4, -2.8, -6.8));
					list.Add(new VCurve(19.1, 68.2, -3.7, -18.9));
					list.Add(new VCurve(32.3, 76.8, -5.3, -12.2));
					list.Add(new VCurve(50.4, 79.9, -2.6, -9.2));
					list.Add(new VCurve(68.5, 76.8, 2.5, -9.2));
					list.Add(new VCurve(81.6, 68.2, 5.3, -12.2));
					list.Add(new VCurve(86.4, 56.4, 3.7, -18.9));
					list.Add(new VCurve(86.0, 52.9, -0.6, -5.5));
					list.Add(new VClose());
					break;
				// This mirrors Index 1 about x ≈ 50.55 (37.9 + 63.2 = 101.1) and keeps the same y
				// values.
				case 5:
					list.Add(new VMove(63.2, 46.0));
					list.Add(new VCurve(67.3, 47.7, 0.2, 20.7));
					list.Add(new VCurve(69.0, 51.8, -0.2, 20.7));
					list.Add(new VCurve(67.3, 55.9, -0.4, 20.2));
					list.Add(new VCurve(63.2, 57.7, 0.4, 21.3));
					list.Add(new VCurve(59.1, 55.9, -0.4, 21.3));
					list.Add(new VCurve(57.4, 51.8, 0.4, 20.2));
					list.Add(new VCurve(59.1, 47.7, 0.2, 20.7));
					list.Add(new VCurve(63.2, 46.0, -0.2, 20.7));
					list.Add(new VClose());
					break;
			}
			// The list comes back empty for any Index outside 0..5, including negative ones.
			return list;
        }

        /// <summary>
        /// Must equal the number of cases in Vectors, because an Index without a case returns
        /// nothing.
        /// </summary>
        public override int Count
        {
            get { return 6; }
        }
    }
}
