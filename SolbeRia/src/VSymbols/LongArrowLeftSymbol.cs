/*
 * Supplies one closed arrow outline whose tip lies at the low-x edge, near (0, 50.2). Vectors
 * answers only index 0 and Count reports 1. LongArrowRight uses the same layout with each x
 * replaced by 100 - x, e.g. 25.9 becomes 74.1.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
	public class LongArrowLeftSymbol : AVSymbol
	{
		public override SymbolCategories Category {
            get {
                return SymbolCategories.DirectionalIcons;
            }
        }
        public override Symbols Name {
            get {
                return Symbols.LongArrowLeft;
            }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> D = new List<IVElement>();
            switch (Index) {
                case 0:
                    // The shaft runs from y 42.6 to 57.4 (14.8 wide, centred on 50) and from x 100
                    // back to 25.9. At x 25.9 the head spreads to y 28 to 72 and then narrows to
                    // the tip at x 0. The rounded ends of the shaft at x 100 reuse the trailing
                    // pairs (2.8, 20.7) and (-2.8, 20.7).
                    D.Add(new VMove(100, 44.4));
                    D.Add(new VLine(100, 55.6));
                    D.Add(new VCurve(99.5, 56.9, 2.8, 20.7));
                    D.Add(new VCurve(98.1, 57.4, -2.8, 20.7));
                    D.Add(new VLine(25.9, 57.4));
                    D.Add(new VLine(25.9, 70.4));
                    D.Add(new VCurve(24.8, 72, 0.7, 33.2));
                    D.Add(new VCurve(22.8, 71.8, 0, 30));
                    D.Add(new VLine(0.6, 51.5));
                    D.Add(new VCurve(0, 50.2, 2.5, 20.7));
                    D.Add(new VCurve(0.6, 48.8, -0.3, 20.7));
                    D.Add(new VLine(22.8, 28.3));
                    D.Add(new VCurve(24.8, 28, 1.1, 31.2));
                    D.Add(new VCurve(25.9, 29.6, 1.7, 31.6));
                    D.Add(new VLine(25.9, 42.6));
                    D.Add(new VLine(98.1, 42.6));
                    D.Add(new VCurve(99.5, 43.1, 2.8, 20.7));
                    D.Add(new VCurve(100, 44.4, -2.8, 20.7));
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
