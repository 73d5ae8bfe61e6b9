/*
 * Supplies a lock outline as two closed paths: a rectangular body topped by an arch (index 1) and
 * the smaller arch-shaped area under that arch (index 0). Count reports 2, matching the two cases
 * of Vectors. Any other index returns an empty list.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
	public class LockSymbol : AVSymbol
	{
		public override SymbolCategories Category {
            get {
                return SymbolCategories.SecurityIcons;
            }
        }
        public override Symbols Name {
            get {
                return Symbols.Lock;
            }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> D = new List<IVElement>();
            switch (Index) {
                // Inner area: a straight base along y 45.5 from x 31.8 to 68.2, then an arc of
                // radius 18.2 around (50, 31.8) that reaches y 13.6 at x 50. Its VCurve trailing
                // pairs are (0.0, -20.7), with the opposite sign to case 1's 20.7.
                case 0:
                    D.Add(new VMove(31.8, 45.5));
                    D.Add(new VLine(68.2, 45.5));
                    D.Add(new VLine(68.2, 31.8));
                    D.Add(new VCurve(62.9, 19.0, 0.0, -20.7));
                    D.Add(new VCurve(50, 13.6, 0.0, -20.7));
                    D.Add(new VCurve(37.1, 19.0, 0.0, -20.7));
                    D.Add(new VCurve(31.8, 31.8, 0.0, -20.7));
                    D.Add(new VLine(31.8, 45.5));
                    D.Add(new VClose());
                    break;
                // Outer outline: a body at x 9.1 to 90.9 and y 45.5 to 100 with corners rounded by
                // about 4.8. From x 18.2 and 81.8 an arc of radius 31.8 around (50, 31.8) rises to
                // y 0. Both arcs share that centre, so the band between them is 31.8 - 18.2 = 13.6
                // units wide all along.
                case 1:
                    D.Add(new VMove(90.9, 52.3));
                    D.Add(new VLine(90.9, 93.2));
                    D.Add(new VCurve(88.9, 98, 0.3, 20.7));
                    D.Add(new VCurve(84.1, 100, -0.3, 20.7));
                    D.Add(new VLine(15.9, 100));
                    D.Add(new VCurve(11.1, 98, 0.3, 20.7));
                    D.Add(new VCurve(9.1, 93.2, -0.3, 20.7));
                    D.Add(new VLine(9.1, 52.3));
                    D.Add(new VCurve(11.1, 47.4, 0.3, 20.7));
                    D.Add(new VCurve(15.9, 45.5, -0.3, 20.7));
                    D.Add(new VLine(18.2, 45.5));
                    D.Add(new VLine(18.2, 31.8));
                    D.Add(new VCurve(27.6, 9.4, -0.4, 20.7));
                    D.Add(new VCurve(50, 0, 0.4, 20.7));
                    D.Add(new VCurve(72.4, 9.4, -0.4, 20.7));
                    D.Add(new VCurve(81.8, 31.8, 0.4, 20.7));
                    D.Add(new VLine(81.8, 45.5));
                    D.Add(new VLine(84.1, 45.5));
                    D.Add(new VCurve(88.9, 47.4, 0.3, 20.7));
                    D.Add(new VCurve(90.9, 52.3, -0.3, 20.7));
                    D.Add(new VClose());
                    break;
                default: return D;
            }
            return D;
        }
        public override int Count {
            get {
                return 2;
            }
        }
	}
}
