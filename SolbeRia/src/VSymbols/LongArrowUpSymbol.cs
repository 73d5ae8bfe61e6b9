/*
 * Supplies one closed arrow outline whose tip lies at the low-y edge, near (49.8, 0). Vectors
 * answers only index 0 and Count reports 1. The points match LongArrowDown's with each y replaced
 * by 100 - y, apart from small differences such as the tip x of 49.8 instead of 50.2.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
	public class LongArrowUpSymbol : AVSymbol
	{
		public override SymbolCategories Category {
            get {
                return SymbolCategories.DirectionalIcons;
            }
        }
        public override Symbols Name {
            get {
                return Symbols.LongArrowUp;
            }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> D = new List<IVElement>();
            switch (Index) {
                case 0:
                    // The head spans x 28 to 72 at about y 24.8 and narrows to the tip at y 0. The
                    // shaft runs from x 42.6 to 57.4 and from y 25.9 to 100, with its end rounded
                    // between y 98.1 and 100. The head's side edges use VLine and its corners use
                    // VCurve.
                    D.Add(new VMove(72, 24.8));
                    D.Add(new VCurve(70.4, 25.9, 1.7, 31.6));
                    D.Add(new VLine(57.4, 25.9));
                    D.Add(new VLine(57.4, 98.1));
                    D.Add(new VCurve(56.9, 99.5, 2.8, 20.7));
                    D.Add(new VCurve(55.6, 100, -2.8, 20.7));
                    D.Add(new VLine(44.4, 100));
                    D.Add(new VCurve(43.1, 99.5, 2.8, 20.7));
                    D.Add(new VCurve(42.6, 98.1, -2.8, 20.7));
                    D.Add(new VLine(42.6, 25.9));
                    D.Add(new VLine(29.6, 25.9));
                    D.Add(new VCurve(28, 24.8, 0.7, 33.2));
                    D.Add(new VCurve(28.2, 22.8, 0, 30));
                    D.Add(new VLine(48.5, 0.6));
                    D.Add(new VCurve(49.8, 0, 2.5, 20.7));
                    D.Add(new VCurve(51.2, 0.6, -0.3, 20.7));
                    D.Add(new VLine(71.8, 22.8));
                    D.Add(new VCurve(72, 24.8, 0, 30));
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
