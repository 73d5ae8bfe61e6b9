/*
 * Supplies the HddO outline, in the file type icon category, as five element lists chosen by
 * index, with Count giving how many. Together they form one picture: an outer outline covering the
 * full width, a four-sided shape between y 16.7 and 50, a rounded rectangle beside it between y
 * 58.3 and 83.3, and two small loops inside that rectangle. Each list opens with a VMove and ends
 * with a VClose, and all coordinates stay within 0 to 100.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace SolbeRia.Art.VSymbols {
    public class HddOSymbol : AVSymbol {
        #region Public Methods

        public override SymbolCategories Category {
            get {
                return SymbolCategories.FileTypeIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.HddO;
            }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> a = new List<IVElement>();

            switch(Index) {
            // Parts 0 and 1 are the same eight-curve loop of radius 5.2, centred on (62.5, 70.8)
            // and (79.2, 70.8); each x in part 1 is part 0's x plus 16.7, so the loops stay alike
            // only if edits shift all nine pairs of both.
            case 0:
                a.Add(new VMove(67.7, 70.8));
                a.Add(new VCurve(66.2, 74.5, -0.2, 20.7));
                a.Add(new VCurve(62.5, 76.0, 0.2, 20.7));
                a.Add(new VCurve(58.8, 74.5, -0.2, 20.7));
                a.Add(new VCurve(57.3, 70.8, 0.2, 20.7));
                a.Add(new VCurve(58.8, 67.2, -0.2, 20.7));
                a.Add(new VCurve(62.5, 65.6, 0.2, 20.7));
                a.Add(new VCurve(66.2, 67.2, -0.2, 20.7));
                a.Add(new VCurve(67.7, 70.8, 0.2, 20.7));
                a.Add(default(VClose));
                break;
            case 1:
                a.Add(new VMove(84.4, 70.8));
                a.Add(new VCurve(82.8, 74.5, -0.2, 20.7));
                a.Add(new VCurve(79.2, 76.0, 0.2, 20.7));
                a.Add(new VCurve(75.5, 74.5, -0.2, 20.7));
                a.Add(new VCurve(74.0, 70.8, 0.2, 20.7));
                a.Add(new VCurve(75.5, 67.2, -0.2, 20.7));
                a.Add(new VCurve(79.2, 65.6, 0.2, 20.7));
                a.Add(new VCurve(82.8, 67.2, -0.2, 20.7));
                a.Add(new VCurve(84.4, 70.8, 0.2, 20.7));
                a.Add(default(VClose));
                break;
            // Part 2 is a rectangle with rounded corners, x 8.3 to 91.7 and y 58.3 to 83.3, which
            // contains the loops of parts 0 and 1 (y 65.6 to 76.0).
            case 2:
                a.Add(new VMove(91.7, 81.2));
                a.Add(new VLine(91.7, 60.4));
                a.Add(new VCurve(91.0, 59.0, -1.0, -20.7));
                a.Add(new VCurve(89.6, 58.3, 1.0, -20.7));
                a.Add(new VLine(10.4, 58.3));
                a.Add(new VCurve(9.0, 59.0, -1.0, -20.7));
                a.Add(new VCurve(8.3, 60.4, 1.0, -20.7));
                a.Add(new VLine(8.3, 81.2));
                a.Add(new VCurve(9.0, 82.7, -1.0, -20.7));
                a.Add(new VCurve(10.4, 83.3, 1.0, -20.7));
                a.Add(new VLine(89.6, 83.3));
                a.Add(new VCurve(91.0, 82.7, -1.0, -20.7));
                a.Add(new VCurve(91.7, 81.2, 1.0, -20.7));
                a.Add(default(VClose));
                break;
            // Part 3 has a straight edge along y 50 from x 11.6 to 88.4 and slanted edges toward a
            // side at y 16.7, mirrored about x 50 (24.5 + 75.5 = 100); unlike the other parts, its
            // last curve ends at (21.8, 18.6), not at its start.
            case 3:
                a.Add(new VMove(11.6, 50.0));
                a.Add(new VLine(88.4, 50.0));
                a.Add(new VLine(78.2, 18.6));
                a.Add(new VCurve(77.1, 17.2, -2.2, -17.0));
                a.Add(new VCurve(75.5, 16.7, 1.4, -15.9));
                a.Add(new VLine(24.5, 16.7));
                a.Add(new VCurve(22.9, 17.2, -1.4, -15.9));
                a.Add(new VCurve(21.8, 18.6, 2.2, -17.0));
                a.Add(default(VClose));
                break;
            // Part 4 is the outer outline, x 0 to 100 and y 8.3 to 91.7, also mirrored about x 50
            // (13.9 and 86.1, 1.0 and 99.0); its extent contains all the other parts.
            case 4:
                a.Add(new VMove(100.0, 60.4));
                a.Add(new VLine(100.0, 81.2));
                a.Add(new VCurve(96.9, 88.6, -0.2, 20.7));
                a.Add(new VCurve(89.6, 91.7, 0.2, 20.7));
                a.Add(new VLine(10.4, 91.7));
                a.Add(new VCurve(3.1, 88.6, -0.2, 20.7));
                a.Add(new VCurve(0.0, 81.2, 0.2, 20.7));
                a.Add(new VLine(0.0, 60.4));
                a.Add(new VCurve(1.0, 55.5, -18.1, 6.8));
                a.Add(new VLine(13.9, 16.1));
                a.Add(new VCurve(18.0, 10.5, -0.5, 16.5));
                a.Add(new VCurve(24.5, 8.3, 0.8, 16.1));
                a.Add(new VLine(75.5, 8.3));
                a.Add(new VCurve(82.0, 10.5, -0.8, 16.1));
                a.Add(new VCurve(86.1, 16.1, 0.5, 16.5));
                a.Add(new VLine(99.0, 55.5));
                a.Add(new VCurve(100.0, 60.4, 18.1, 6.8));
                a.Add(default(VClose));
                break;
            }

            // Any Index outside 0 to 4 arrives here with an empty list.
            return a;
        }

        /// <summary>
        /// Must equal the five case labels in Vectors; indices 5 and above return an empty list.
        /// </summary>
        public override int Count {
            get {
                return 5;
            }
        }

		#endregion
	}
}
