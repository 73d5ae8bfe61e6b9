/*
 * Supplies a brand icon as eight closed parts whose coordinates fall within a 0..100 box. Each
 * call to Vectors builds a fresh list for one Index from fixed VMove, VCurve, VLine and VClose
 * steps, ignoring Options. Count reports the eight Index values 0..7, and any other Index gives an
 * empty list. Index 7 traces the full silhouette, and the other parts lie within its extent.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class RedditSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.BrandIcons; }
        }
        public override Symbols Name
        {
            get { return Symbols.Reddit; }
        }
        /// <summary>
        /// Options is not read, so the result depends only on Index.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
			List<IVElement> list = new List<IVElement>();
			switch (Index)
			{
				// This band is symmetric about x = 50, with ends at 33.3 and 66.7 and its middle
				// at 50.0. It lies between y 73.0 and 81.3, below the loops of Index 1 and 2.
				case 0:
					list.Add(new VMove(66.7, 75.0));
					list.Add(new VCurve(66.2, 76.3, -8.8, 17.1));
					list.Add(new VCurve(59.2, 80.2, -6.1, 15.3));
					list.Add(new VCurve(50.0, 81.3, -0.6, 6.2));
					list.Add(new VCurve(33.8, 76.3, 16.5, 20.6));
					list.Add(new VCurve(33.3, 75.0, 8.8, 17.1));
					list.Add(new VCurve(33.8, 73.6, -0.6, 20.1));
					list.Add(new VCurve(35.2, 73.0, 0.6, 21.3));
					list.Add(new VCurve(36.6, 73.5, -6.9, 17.2));
					list.Add(new VCurve(42.5, 76.6, 2.3, -11.5));
					list.Add(new VCurve(50.0, 77.4, -7.0, -6.1));
					list.Add(new VCurve(57.4, 76.6, 6.9, -6.0));
					list.Add(new VCurve(63.4, 73.5, -2.4, -11.4));
					list.Add(new VCurve(64.8, 73.0, 6.9, 17.2));
					list.Add(new VCurve(66.2, 73.6, -0.6, 21.3));
					list.Add(new VCurve(66.7, 75.0, 0.6, 20.1));
					list.Add(new VClose());
					break;
				// This loop is centred near (35.0, 56.6) with a half-width of 6.9 (41.9 - 35.0);
				// Index 2 repeats it 30.1 units to the right.
				case 1:
					list.Add(new VMove(41.9, 56.6));
					list.Add(new VCurve(39.8, 61.5, 0.1, 20.7));
					list.Add(new VCurve(35.0, 63.5, -0.1, 20.7));
					list.Add(new VCurve(30.1, 61.5, -1.1, 20.4));
					list.Add(new VCurve(28.0, 56.6, 1.1, 21.0));
					list.Add(new VCurve(30.1, 51.7, -0.6, 20.7));
					list.Add(new VCurve(35.0, 49.7, 0.6, 20.7));
					list.Add(new VCurve(39.8, 51.7, -0.3, 21.0));
					list.Add(new VCurve(41.9, 56.6, 0.2, 20.4));
					list.Add(new VClose());
					break;
				// This is the same shape as Index 1 shifted by +30.1 in x, so 41.9 becomes 72.0
				// and 28.0 becomes 58.1.
				case 2:
					list.Add(new VMove(72.0, 56.6));
					list.Add(new VCurve(70.0, 61.5, 0.1, 20.7));
					list.Add(new VCurve(65.1, 63.5, -0.1, 20.7));
					list.Add(new VCurve(60.2, 61.5, -1.1, 20.4));
					list.Add(new VCurve(58.1, 56.6, 1.1, 21.0));
					list.Add(new VCurve(60.2, 51.7, -0.6, 20.7));
					list.Add(new VCurve(65.1, 49.7, 0.6, 20.7));
					list.Add(new VCurve(70.0, 51.7, -0.3, 21.0));
					list.Add(new VCurve(72.0, 56.6, 0.2, 20.4));
					list.Add(new VClose());
					break;
				// This small left-side shape is bounded by x 3.9..15.5 and y 41.6..54.7. Index 5
				// is its counterpart on the right, reaching x 96.1 (100 - 3.9).
				case 3:
					list.Add(new VMove(15.5, 42.8));
					list.Add(new VCurve(11.4, 41.6, -0.9, -15.6));
					list.Add(new VCurve(6.1, 43.8, -0.2, -20.7));
					list.Add(new VCurve(3.9, 49.1, 0.2, -20.7));
					list.Add(new VCurve(6.4, 54.7, -0.4, -22.1));
					list.Add(new VCurve(15.5, 42.8, -4.9, 13.6));
					list.Add(new VClose());
					break;
				// This wide rounded body runs from x 8.9 to 90.6 and y 36.1 to 88.1. Its start and
				// its left turning point both sit at y 62.1, the vertical middle: (36.1 + 88.1) /
				// 2 = 62.1.
				case 4:
					list.Add(new VMove(90.6, 62.1));
					list.Add(new VCurve(79.0, 44.0, -9.4, -26.1));
					list.Add(new VCurve(65.3, 38.0, -2.4, -8.5));
					list.Add(new VCurve(49.8, 36.1, 0.1, -6.2));
					list.Add(new VCurve(34.3, 38.0, -0.1, -6.2));
					list.Add(new VCurve(20.6, 44.0, 2.3, -8.4));
					list.Add(new VCurve(8.9, 62.1, 9.4, -26.1));
					list.Add(new VCurve(20.6, 80.2, -9.4, -26.1));
					list.Add(new VCurve(34.3, 86.1, -2.3, -8.4));
					list.Add(new VCurve(49.8, 88.1, 0.1, -6.2));
					list.Add(new VCurve(65.3, 86.1, -0.1, -6.2));
					list.Add(new VCurve(79.0, 80.2, 2.4, -8.5));
					list.Add(new VCurve(90.6, 62.1, 9.4, -26.1));
					list.Add(new VClose());
					break;
				// This right-hand counterpart of Index 3 spans x 84.3..96.1 and y 41.6..55.0.
				case 5:
					list.Add(new VMove(96.1, 49.1));
					list.Add(new VCurve(93.9, 43.8, -0.2, -20.7));
					list.Add(new VCurve(88.6, 41.6, 0.2, -20.7));
					list.Add(new VCurve(84.3, 43.0, -1.3, -15.7));
					list.Add(new VCurve(93.3, 55.0, 4.8, 13.6));
					list.Add(new VCurve(96.1, 49.1, -0.2, -24.3));
					list.Add(new VClose());
					break;
				// This loop is centred near (83.9, 17.5) with a half-width of 5.5 (89.4 - 83.9).
				case 6:
					list.Add(new VMove(89.4, 17.5));
					list.Add(new VCurve(87.8, 13.6, 0.1, -20.7));
					list.Add(new VCurve(83.9, 11.9, 0.5, -20.7));
					list.Add(new VCurve(80.0, 13.6, 0.1, -20.7));
					list.Add(new VCurve(78.4, 17.5, -0.1, -20.7));
					list.Add(new VCurve(80.0, 21.3, -0.5, -20.7));
					list.Add(new VCurve(83.9, 22.9, -0.1, -20.7));
					list.Add(new VCurve(87.8, 21.3, -0.5, -20.7));
					list.Add(new VCurve(89.4, 17.5, 0.5, -20.7));
					list.Add(new VClose());
					break;
				// This outer silhouette runs from (100, 49.1) round the bottom to (0, 49.1) and up
				// over the left side. It then follows VLine segments to (55.4, 10.9) and loops
				// round (83.9, 17.5) at about 9.4 units (93.3 - 83.9), which is where Index 6
				// lies.
				case 7:
					list.Add(new VMove(100.0, 49.1));
					list.Add(new VCurve(98.5, 54.8, -0.4, 13.4));
					list.Add(new VCurve(94.3, 59.0, 0.4, 13.1));
					list.Add(new VCurve(94.5, 62.1, 3.3, 3.5));
					list.Add(new VCurve(90.8, 74.0, -0.3, 15.4));
					list.Add(new VCurve(81.1, 83.5, -2.4, 9.9));
					list.Add(new VCurve(66.4, 89.9, -1.7, 8.3));
					list.Add(new VCurve(49.8, 91.9, -0.3, 6.3));
					list.Add(new VCurve(33.2, 89.9, 0.2, 6.3));
					list.Add(new VCurve(18.5, 83.5, 1.8, 8.3));
					list.Add(new VCurve(8.8, 74.0, 2.4, 9.9));
					list.Add(new VCurve(5.1, 62.1, 0.3, 15.4));
					list.Add(new VCurve(5.3, 58.8, 0.3, 4.3));
					list.Add(new VCurve(1.4, 54.6, -0.4, 13.1));
					list.Add(new VCurve(0, 49.1, 0.1, 12.8));
					list.Add(new VCurve(3.3, 41.0, -0.2, 20.6));
					list.Add(new VCurve(11.4, 37.7, -0.1, 20.8));
					list.Add(new VCurve(18.8, 40.5, 0.1, 18.9));
					list.Add(new VCurve(48.7, 32.2, -4.6, 14.0));
					list.Add(new VLine(55.4, 10.9));
					list.Add(new VCurve(57.3, 9.5, 0.8, 35.6));
					list.Add(new VCurve(75.3, 13.7, -44.1, 1.4));
					list.Add(new VCurve(78.7, 9.6, 0.0, 14.8));
					list.Add(new VCurve(83.9, 8.1, 0.0, 15.0));
					list.Add(new VCurve(90.5, 10.8, -0.5, 20.7));
					list.Add(new VCurve(93.3, 17.5, 0.2, 20.7));
					list.Add(new VCurve(90.5, 24.1, 0.0, 20.8));
					list.Add(new VCurve(83.9, 26.8, 0.4, 20.6));
					list.Add(new VCurve(77.3, 24.1, 0.1, 20.7));
					list.Add(new VCurve(74.5, 17.5, 0.3, 20.4));
					list.Add(new VLine(58.6, 13.8));
					list.Add(new VLine(52.8, 32.3));
					list.Add(new VCurve(81.0, 40.6, 3.9, 13.5));
					list.Add(new VCurve(88.6, 37.7, 0.9, 19.0));
					list.Add(new VCurve(96.7, 41.0, 0.1, 20.8));
					list.Add(new VCurve(100, 49.1, 0.2, 20.6));
					list.Add(new VClose());
					break;
			}
			// The list comes back empty for any Index outside 0..7.
			return list;
        }

        /// <summary>
        /// Must equal the number of cases in Vectors, because an Index without a case returns
        /// nothing.
        /// </summary>
        public override int Count
        {
            get { return 8; }
        }
    }
}
