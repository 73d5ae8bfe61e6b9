/*
 * Supplies one closed arrow outline whose tip lies at the high-x edge, near (100, 49.8). Vectors
 * answers only index 0 and Count reports 1. The layout mirrors LongArrowLeft, with each x replaced
 * by 100 - x.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
	public class LongArrowRightSymbol : AVSymbol
	{
		public override SymbolCategories Category {
            get {
                return SymbolCategories.DirectionalIcons;
            }
        }
        public override Symbols Name {
            get {
                return Symbols.LongArrowRight;
            }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> D = new List<IVElement>();
            switch (Index) {
                case 0:
                    // The path starts at the tip and runs around the head to the shaft, whose
                    // sides lie at y 42.6 and 57.4 from x 0 to 74.1. The head is the widest part,
                    // spanning y 28 to 72. The shaft's rounded end at x 0 spans 0.5 to 1.9 units,
                    // and its trailing pairs are (2.8, 20.7) and (-2.8, 20.7), as in the other
                    // long arrows.
                    D.Add(new VMove(100, 49.8));
                    D.Add(new VCurve(99.4, 51.2, -0.3, 20.7));
                    D.Add(new VLine(77.2, 71.7));
                    D.Add(new VCurve(75.2, 72, 1.1, 31.2));
                    D.Add(new VCurve(74.1, 70.4, 1.7, 31.6));
                    D.Add(new VLine(74.1, 57.4));
                    D.Add(new VLine(1.9, 57.4));
                    D.Add(new VCurve(0.5, 56.9, 2.8, 20.7));
                    D.Add(new VCurve(0, 55.6, -2.8, 20.7));
                    D.Add(new VLine(0, 44.4));
                    D.Add(new VCurve(0.5, 43.1, 2.8, 20.7));
                    D.Add(new VCurve(1.9, 42.6, -2.8, 20.7));
                    D.Add(new VLine(74.1, 42.6));
                    D.Add(new VLine(74.1, 29.6));
                    D.Add(new VCurve(75.2, 28, 0.7, 33.2));
                    D.Add(new VCurve(77.2, 28.2, 0, 30));
                    D.Add(new VLine(99.4, 48.5));
                    D.Add(new VCurve(100, 49.8, 2.5, 20.7));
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
