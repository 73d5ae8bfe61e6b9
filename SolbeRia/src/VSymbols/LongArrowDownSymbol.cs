/*
 * Supplies one closed arrow outline whose tip lies at the high-y edge, near (50.2, 100). Vectors
 * answers only index 0 and Count reports 1. LongArrowUp uses nearly the same points with each y
 * replaced by 100 - y.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
	public class LongArrowDownSymbol : AVSymbol
	{
		public override SymbolCategories Category {
            get {
                return SymbolCategories.DirectionalIcons;
            }
        }
        public override Symbols Name {
            get {
                return Symbols.LongArrowDown;
            }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> D = new List<IVElement>();
            switch (Index) {
                // The shaft runs from x 42.6 to 57.4 (14.8 wide, centred on 50) and from y 0 to
                // 74.1. At y 74.1 the head widens to x 28 to 72 and then narrows to the tip. Left
                // and right sides use nearly mirrored x values about 50, e.g. 28.2 and 71.8, or
                // 29.6 and 70.4.
                case 0:
                    D.Add(new VMove(72, 75.2));
                    D.Add(new VCurve(71.8, 77.2, 0, 30));
                    D.Add(new VLine(51.5, 99.4));
                    D.Add(new VCurve(50.2, 100, 2.5, 20.7));
                    D.Add(new VCurve(48.8, 99.4, -0.3, 20.7));
                    D.Add(new VLine(28.2, 77.2));
                    D.Add(new VCurve(28, 75.2, 0, 30));
                    D.Add(new VCurve(29.6, 74.1, 1.7, 31.6));
                    D.Add(new VLine(42.6, 74.1));
                    D.Add(new VLine(42.6, 1.9));
                    D.Add(new VCurve(43.1, 0.5, 2.8, 20.7));
                    D.Add(new VCurve(44.4, 0, -2.8, 20.7));
                    D.Add(new VLine(55.6, 0));
                    D.Add(new VCurve(56.9, 0.5, 2.8, 20.7));
                    D.Add(new VCurve(57.4, 1.9, -2.8, 20.7));
                    D.Add(new VLine(57.4, 74.1));
                    D.Add(new VLine(70.4, 74.1));
                    D.Add(new VCurve(72, 75.2, 0.7, 33.2));
                    D.Add(new VClose());
                    break;
                // Indices other than 0 return the empty list, keeping Vectors consistent with
                // Count.
                default: return D;
            }
            return D;
        }
        public override int Count {
            get {
                return 1;
            }
        }
	}
}
