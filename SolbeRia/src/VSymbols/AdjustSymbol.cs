/*
 * Supplies the Adjust symbol as two closed parts that Vectors builds from fixed points. Index 0
 * gives a shape bounded by the line x = 50 and curves on its left, Index 1 gives a ring of twelve
 * curves around (50, 50), any other Index gives an empty list, and Count is 2 to match.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class AdjustSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.ArtIcons;

        public override Symbols Name => Symbols.Adjust;

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var L = new List<IVElement>();

            switch (Index)
            {
                // Case 0 goes straight from (50, 85.4) to (50, 14.6), then curves through points
                // 35.4 from (50, 50) at 30-degree steps. For example, the leftmost x is 50 − 35.4
                // = 14.6.
                case 0:
                    L.Add(new VMove(50.0, 85.4));
                    L.Add(new VLine(50.0, 14.6));
                    L.Add(new VCurve(32.2, 19.3, 0.6, -13.5));
                    L.Add(new VCurve(19.3, 32.2, 0.0, -13.1));
                    L.Add(new VCurve(14.6, 50.0, -0.6, -13.5));
                    L.Add(new VCurve(19.3, 67.8, 0.6, -13.5));
                    L.Add(new VCurve(32.2, 80.7, 0.0, -13.1));
                    L.Add(new VCurve(50.0, 85.4, -0.6, -13.5));
                    L.Add(new VClose());
                    break;
                // Case 1 uses the same 30-degree steps at radius 50, so for instance x = 50 +
                // 50·cos 30° ≈ 93.3, and it ends back at (100, 50). The trailing argument pairs
                // repeat in threes.
                case 1:
                    L.Add(new VMove(100.0, 50.0));
                    L.Add(new VCurve(93.3, 75.1, 0.6, 13.5));
                    L.Add(new VCurve(75.1, 93.3, 0.0, 13.1));
                    L.Add(new VCurve(50.0, 100.0, -0.6, 13.5));
                    L.Add(new VCurve(24.9, 93.3, 0.6, 13.5));
                    L.Add(new VCurve(6.7, 75.1, 0.0, 13.1));
                    L.Add(new VCurve(0.0, 50.0, -0.6, 13.5));
                    L.Add(new VCurve(6.7, 24.9, 0.6, 13.5));
                    L.Add(new VCurve(24.9, 6.7, 0.0, 13.1));
                    L.Add(new VCurve(50.0, 0.0, -0.6, 13.5));
                    L.Add(new VCurve(75.1, 6.7, 0.6, 13.5));
                    L.Add(new VCurve(93.3, 24.9, 0.0, 13.1));
                    L.Add(new VCurve(100.0, 50.0, -0.6, 13.5));
                    L.Add(new VClose());
                    break;
                default:
                    break;
            }

            return L;
        }

        public override int Count => 2;
    }
}
