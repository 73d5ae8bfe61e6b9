/*
 * Supplies a three-path symbol: a U-shaped body (index 0) and two rounded squares (indices 1 and
 * 2) at lower y, one over the end of each arm. Count reports 3, matching cases 0 to 2 of Vectors.
 * Each call returns a new list holding the path for one index, or an empty list for any other
 * index.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
	public class MagnetSymbol : AVSymbol
	{
		public override SymbolCategories Category {
            get {
                return SymbolCategories.MiscIcons;
            }
        }
        public override Symbols Name {
            get {
                return Symbols.Magnet;
            }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> D = new List<IVElement>();
            switch (Index) {
                case 0:
                    // U body: the arms lie at x 0 to 33.3 and 66.7 to 100 and start at y 41.7. The
                    // outer arc reaches (50, 100) and the inner arc reaches (50, 66.7), so the
                    // wall at x 50 is 33.3 thick. The halves mirror about x = 50: each x pairs
                    // with 100 - x (24.3 and 75.7), and mirrored VCurves keep the same trailing
                    // pair with the first value's sign flipped. An edit on one side therefore
                    // needs the matching edit on the other to stay symmetric.
                    D.Add(new VMove(100, 45.8));
                    D.Add(new VLine(100, 54.2));
                    D.Add(new VCurve(93.6, 77.7, 1.7, 14.1));
                    D.Add(new VCurve(75.7, 94.1, -1.2, 14.0));
                    D.Add(new VCurve(50, 100, -2.9, 12.1));
                    D.Add(new VCurve(24.3, 94.1, 2.9, 12.1));
                    D.Add(new VCurve(6.4, 77.7, 1.2, 14.0));
                    D.Add(new VCurve(0, 54.2, -1.7, 14.1));
                    D.Add(new VLine(0, 45.8));
                    D.Add(new VCurve(1.2, 42.9, -1, 20.7));
                    D.Add(new VCurve(4.2, 41.7, 1, 20.7));
                    D.Add(new VLine(29.2, 41.7));
                    D.Add(new VCurve(32.1, 42.9, -1, 20.7));
                    D.Add(new VCurve(33.3, 45.8, 1, 20.7));
                    D.Add(new VLine(33.3, 54.2));
                    // Inner arc, traced from the left arm at (33.3, 54.2) through (50, 66.7) to
                    // the right arm. Its trailing pairs have negative second values, whereas the
                    // outer arc's are positive (14.1, 14.0, 12.1).
                    D.Add(new VCurve(34.9, 60.0, 4.1, -14.1));
                    D.Add(new VCurve(38.3, 63.7, 6.0, -11.3));
                    D.Add(new VCurve(43.0, 65.7, -4.6, -7.6));
                    D.Add(new VCurve(47.1, 66.5, 14.9, -4.0));
                    D.Add(new VCurve(50, 66.7, 2.4, -2.2));
                    D.Add(new VCurve(52.9, 66.5, -2.4, -2.2));
                    D.Add(new VCurve(57.0, 65.7, -14.9, -4.0));
                    D.Add(new VCurve(61.7, 63.7, 4.6, -7.6));
                    D.Add(new VCurve(65.1, 60.0, -6.0, -11.3));
                    D.Add(new VCurve(66.7, 54.2, -4.1, -14.1));
                    D.Add(new VLine(66.7, 45.8));
                    D.Add(new VCurve(67.9, 42.9, -1, 20.7));
                    D.Add(new VCurve(70.8, 41.7, 1, 20.7));
                    D.Add(new VLine(95.8, 41.7));
                    D.Add(new VCurve(98.8, 42.9, -1, 20.7));
                    D.Add(new VCurve(100, 45.8, 1, 20.7));
                    D.Add(new VClose());
                    break;
                case 1:
                    // Left square: x 0 to 33.3 and y 0 to 33.3, with corners rounded over about
                    // 4.2 units. It ends 8.4 units short of the arm tops at y 41.7.
                    D.Add(new VMove(33.3, 4.2));
                    D.Add(new VLine(33.3, 29.2));
                    D.Add(new VCurve(32.1, 32.1, -1, 20.7));
                    D.Add(new VCurve(29.2, 33.3, 1, 20.7));
                    D.Add(new VLine(4.2, 33.3));
                    D.Add(new VCurve(1.2, 32.1, -1, 20.7));
                    D.Add(new VCurve(0, 29.2, 1, 20.7));
                    D.Add(new VLine(0, 4.2));
                    D.Add(new VCurve(1.2, 1.2, -1, 20.7));
                    D.Add(new VCurve(4.2, 0, 1, 20.7));
                    D.Add(new VLine(29.2, 0));
                    D.Add(new VCurve(32.1, 1.2, -1, 20.7));
                    D.Add(new VCurve(33.3, 4.2, 1, 20.7));
                    D.Add(new VClose());
                    break;
                case 2:
                    // The case 1 square moved by 66.7 in x, which lines it up with the right arm
                    // at x 66.7 to 100.
                    D.Add(new VMove(100, 4.2));
                    D.Add(new VLine(100, 29.2));
                    D.Add(new VCurve(98.8, 32.1, -1, 20.7));
                    D.Add(new VCurve(95.8, 33.3, 1, 20.7));
                    D.Add(new VLine(70.8, 33.3));
                    D.Add(new VCurve(67.9, 32.1, -1, 20.7));
                    D.Add(new VCurve(66.7, 29.2, 1, 20.7));
                    D.Add(new VLine(66.7, 4.2));
                    D.Add(new VCurve(67.9, 1.2, -1, 20.7));
                    D.Add(new VCurve(70.8, 0, 1, 20.7));
                    D.Add(new VLine(95.8, 0));
                    D.Add(new VCurve(98.8, 1.2, -1, 20.7));
                    D.Add(new VCurve(100, 4.2, 1, 20.7));
                    D.Add(new VClose());
                    break;
                // Indices other than 0 to 2 return the empty list, so Vectors never answers beyond
                // Count.
                default: return D;
            }
            return D;
        }
        public override int Count {
            get {
                return 3;
            }
        }
	}
}
