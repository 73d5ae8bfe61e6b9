/*
 * Supplies a single closed outline filed under the map category, with a pointed corner near (99.3,
 * 6.8). Vectors answers only index 0, and Count reports 1 to match. Every other index yields an
 * empty list.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
	public class LocationArrowSymbol : AVSymbol
	{
		public override SymbolCategories Category {
            get {
                return SymbolCategories.MapIcons;
            }
        }
        public override Symbols Name {
            get {
                return Symbols.LocationArrow;
            }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> D = new List<IVElement>();
            switch (Index) {
                // From the start the path runs down to (54, 97.3) and rounds the corner near (50,
                // 99.8). It rises along x 45.5 to the inner corner (45.5, 54.5), crosses to x 4.7,
                // rounds the left corner near (0.4, 51.1), then runs through (93.2, 0.7) back to
                // the start. The VCurve trailing numbers differ at every corner here, instead of
                // repeating one pair.
                case 0:
                    D.Add(new VMove(99.3, 6.8));
                    D.Add(new VLine(54, 97.3));
                    D.Add(new VCurve(50, 99.8, -1, 31.3));
                    D.Add(new VCurve(48.9, 99.6, -17.2, 4.4));
                    D.Add(new VCurve(46.4, 98.1, 0.6, 18));
                    D.Add(new VCurve(45.5, 95.3, 0.1, 17));
                    D.Add(new VLine(45.5, 54.5));
                    D.Add(new VLine(4.7, 54.5));
                    D.Add(new VCurve(1.9, 53.6, -0.1, 17));
                    D.Add(new VCurve(0.4, 51.1, -0.6, 18));
                    D.Add(new VCurve(0.6, 48.1, 0.8, 16.7));
                    D.Add(new VCurve(2.7, 46, -0.5, 17.8));
                    D.Add(new VLine(93.2, 0.7));
                    D.Add(new VCurve(95.3, 0.2, -2.1, 12.6));
                    D.Add(new VCurve(98.4, 1.6, 0.9, 21.5));
                    D.Add(new VCurve(99.8, 4, -0.4, 16.9));
                    D.Add(new VCurve(99.3, 6.8, -0.9, 16.9));
                    D.Add(new VClose());
                    break;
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
