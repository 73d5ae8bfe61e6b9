/*
 * Supplies the vector outline for Symbols.MP3 as four closed contours built from move, line, curve
 * and close elements. A caller reads Count and then asks Vectors for each index from 0 to Count -
 * 1. Each call builds a fresh list for one contour and keeps no state, so the calls can come in
 * any order. The first two numbers of every element lie between 0 and 100; this icon spans x 0 to
 * 100 and y 33.0 to 67.0.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class MP3Symbol: AVSymbol
    {
		#region Properties

		public override Symbols Name
		{
			get { return Symbols.MP3; }
		}

		/// <summary>
		/// This is the only symbol in this group that overrides Type, and it reports Custom.
		/// </summary>
		public override VSymbolTypes Type
		{
			get { return VSymbolTypes.Custom; }
		}

		public override SymbolCategories Category
		{
			get { return SymbolCategories.TextIcons; }
		}

		#region Abstarct methods implementation

		/// <summary>
		/// Index selects one case, which fills a new list that is then returned. An Index outside 0
		/// to 3, negative ones included, matches no case and yields the empty list rather than an
		/// exception. Every contour opens with a VMove and ends with a VClose, and its last point
		/// repeats the start; for example, case 0 starts and finishes at (34.2, 66.3).
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> list = new List<IVElement>();

            switch (Index) {
                // Contour 0 uses only straight segments: thirteen lines around a region 34.2 wide
                // and 32.6 tall (x 0 to 34.2, y 33.7 to 66.3). Its inner vertex sits at (17.1,
                // 50.1), exactly halfway across.
                case (0):
                    list.Add(new VMove(34.2, 66.3));
                    list.Add(new VLine(25.8, 66.3));
                    list.Add(new VLine(25.8, 44.5));
                    list.Add(new VLine(19.8, 58.6));
                    list.Add(new VLine(14.0, 58.6));
                    list.Add(new VLine(7.9, 44.5));
                    list.Add(new VLine(7.9, 66.3));
                    list.Add(new VLine(0.0, 66.3));
                    list.Add(new VLine(0.0, 33.7));
                    list.Add(new VLine(9.8, 33.7));
                    list.Add(new VLine(17.1, 50.1));
                    list.Add(new VLine(24.4, 33.7));
                    list.Add(new VLine(34.2, 33.7));
                    list.Add(new VLine(34.2, 66.3));
                    list.Add(new VClose());
                    break;
                // Contour 1 spans x 42.5 to 69.4 and y 33.7 to 66.3, with straight edges on the
                // left and curves on the right.
                case (1):
                    list.Add(new VMove(69.4, 44.0));
                    // In this icon, every curve that directly follows a move or a line carries
                    // -50.0, 0.0 as its last two arguments; later curves in the same run carry
                    // other values.
                    list.Add(new VCurve(68.7, 48.3, -50.0, 0.0));
                    list.Add(new VCurve(66.5, 51.8, -103.0, -11.2));
                    list.Add(new VCurve(62.1, 54.7, -87.7, -7.5));
                    list.Add(new VCurve(56.1, 55.7, -92.0, -9.6));
                    list.Add(new VLine(50.9, 55.7));
                    list.Add(new VLine(50.9, 66.3));
                    list.Add(new VLine(42.5, 66.3));
                    list.Add(new VLine(42.5, 33.7));
                    list.Add(new VLine(56.3, 33.7));
                    list.Add(new VCurve(61.6, 34.2, -50.0, 0.0));
                    list.Add(new VCurve(65.4, 35.8, -102.8, -7.8));
                    list.Add(new VCurve(68.4, 39.1, -92.5, -11.1));
                    list.Add(new VCurve(69.4, 44.0, -94.2, -11.7));
                    list.Add(new VClose());
                    break;
                // Contour 2 lies within contour 1 (x 50.9 to 60.7 against 42.5 to 69.4, and y 39.8
                // to 49.6 against 33.7 to 66.3) and shares its straight edge at x 50.9.
                case (2):
                    list.Add(new VMove(60.7, 44.2));
                    list.Add(new VCurve(60.0, 41.8, -50.0, 0.0));
                    list.Add(new VCurve(58.2, 40.4, -103.8, 13.3));
                    list.Add(new VCurve(55.7, 39.8, -89.9, 6.5));
                    list.Add(new VCurve(52.4, 39.8, -87.5, 0.6));
                    list.Add(new VLine(50.9, 39.8));
                    list.Add(new VLine(50.9, 49.6));
                    list.Add(new VLine(53.3, 49.6));
                    list.Add(new VCurve(56.8, 49.3, -50.0, 0.0));
                    list.Add(new VCurve(59.2, 48.2, -103.2, 12.7));
                    list.Add(new VCurve(60.4, 46.6, -108.4, 15.8));
                    list.Add(new VCurve(60.7, 44.2, -91.6, 8.2));
                    list.Add(new VClose());
                    break;
                // Contour 3 spans x 74.3 to 100.0 and y 33.0 to 67.0. Its straight pieces at x
                // 74.3, 81.9, 75.2 and 93.0 split the curves into runs, and each run starts again
                // with the -50.0, 0.0 curve.
                case (3):
                    list.Add(new VMove(97.7, 51.0));
                    list.Add(new VCurve(99.4, 53.2, -50.0, 0.0));
                    list.Add(new VCurve(100.0, 56.4, -89.9, -11.7));
                    list.Add(new VCurve(99.1, 60.7, -95.4, -9.7));
                    list.Add(new VCurve(96.3, 64.1, -98.3, -12.4));
                    list.Add(new VCurve(92.0, 66.3, -98.0, -9.3));
                    list.Add(new VCurve(85.9, 67.0, -92.3, -7.3));
                    list.Add(new VCurve(79.0, 66.4, -100.5, -4.6));
                    list.Add(new VCurve(74.3, 64.9, -110.4, -4.8));
                    list.Add(new VLine(74.3, 57.8));
                    list.Add(new VLine(75.1, 57.8));
                    list.Add(new VCurve(79.6, 59.7, -50.0, 0.0));
                    list.Add(new VCurve(84.4, 60.6, -105.7, 7.7));
                    list.Add(new VCurve(87.2, 60.4, -128.2, 5.6));
                    list.Add(new VCurve(89.7, 59.5, -104.7, 12.1));
                    list.Add(new VCurve(91.0, 58.1, -116.3, 13.2));
                    list.Add(new VCurve(91.5, 55.9, -86.9, 13.5));
                    list.Add(new VCurve(90.8, 53.7, -111.5, 18.4));
                    list.Add(new VCurve(89.1, 52.6, -97.0, 14.0));
                    list.Add(new VCurve(86.5, 52.2, -92.5, 6.6));
                    list.Add(new VCurve(83.7, 52.2, -103.9, -0.1));
                    list.Add(new VLine(81.9, 52.2));
                    list.Add(new VLine(81.9, 46.3));
                    list.Add(new VLine(83.7, 46.3));
                    list.Add(new VCurve(86.8, 46.2, -50.0, 0.0));
                    list.Add(new VCurve(89.0, 45.7, -107.0, 8.0));
                    list.Add(new VCurve(90.4, 44.6, -103.6, 13.3));
                    list.Add(new VCurve(90.9, 42.6, -86.9, 14.9));
                    list.Add(new VCurve(90.4, 41.0, -126.9, 24.6));
                    list.Add(new VCurve(89.2, 40.0, -97.6, 10.5));
                    list.Add(new VCurve(87.1, 39.5, -89.9, 7.0));
                    list.Add(new VCurve(85.1, 39.4, -108.4, 2.7));
                    list.Add(new VCurve(80.7, 40.1, -68.2, 2.9));
                    list.Add(new VCurve(76.0, 42.1, -99.1, 5.9));
                    list.Add(new VLine(75.2, 42.1));
                    list.Add(new VLine(75.2, 35.1));
                    list.Add(new VCurve(80.1, 33.7, -50.0, 0.0));
                    list.Add(new VCurve(86.4, 33.0, -99.9, -5.1));
                    list.Add(new VCurve(91.8, 33.6, -108.1, -5.9));
                    list.Add(new VCurve(95.6, 35.0, -107.9, -7.2));
                    list.Add(new VCurve(98.3, 37.6, -95.8, -11.0));
                    list.Add(new VCurve(99.1, 41.2, -95.9, -13.2));
                    list.Add(new VCurve(97.5, 46.0, -87.8, -13.1));
                    list.Add(new VCurve(93.0, 48.8, -99.1, -18.3));
                    list.Add(new VLine(93.0, 49.1));
                    list.Add(new VCurve(95.4, 49.7, -50.0, 0.0));
                    list.Add(new VCurve(97.7, 51.0, -99.6, -8.9));
                    list.Add(new VClose());
                    break;
            }

            return list;
        }

        /// <summary>
        /// This value must equal the number of cases in Vectors (0 to 3). If it is larger, callers
        /// get empty contours; if it is smaller, the last contours are never requested.
        /// </summary>
        public override int Count
        {
            get { return 4; }
        }

		#endregion

		#endregion
	}

}
