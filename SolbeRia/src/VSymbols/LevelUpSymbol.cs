/*
 * Builds the LevelUp directional icon as one closed contour, roughly LevelDown flipped across y =
 * 50. Here the arrowhead tip sits at (58.8, 0) where LevelDown's is at (58.9, 100), and the bar
 * lies along y = 100 instead of y = 0.
 */
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    public class LevelUpSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.DirectionalIcons; } }
        public override Symbols Name { get { return Symbols.LevelUp; } }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Vectors = new List<IVElement>();
            // Only Index 0 produces elements; other indices return the empty list, in line with
            // Count of 1.
            if (Index == 0)
            {
                Vectors.Add(new VMove(85.7, 33.7));
                Vectors.Add(new VCurve(81.6, 36.3, 1, 31.3));
                Vectors.Add(new VLine(67.9, 36.3));
                Vectors.Add(new VLine(67.9, 97.7));
                Vectors.Add(new VCurve(67.3, 99.4, 2.8, 20.7));
                Vectors.Add(new VCurve(65.7, 100, -2.8, 20.7));
                Vectors.Add(new VLine(15.6, 100));
                Vectors.Add(new VCurve(13.6, 98.7, 2.3, 32.4));
                Vectors.Add(new VCurve(13.9, 96.2, 3.8, 29));
                Vectors.Add(new VLine(25.2, 82.6));
                Vectors.Add(new VCurve(27, 81.8, -3.6, 23.6));
                Vectors.Add(new VLine(49.8, 81.8));
                Vectors.Add(new VLine(49.8, 36.3));
                Vectors.Add(new VLine(36.1, 36.3));
                Vectors.Add(new VCurve(32, 33.7, -1, 31.3));
                Vectors.Add(new VCurve(32.6, 28.9, 0.2, 31.6));
                Vectors.Add(new VLine(55.4, 1.6));
                // Arrow tip: this curve reaches y = 0 at (58.8, 0), and the next joins the head's
                // other slanted edge at (62.3, 1.6).
                Vectors.Add(new VCurve(58.8, 0, -2.7, 23.6));
                Vectors.Add(new VCurve(62.3, 1.6, 2.7, 23.6));
                Vectors.Add(new VLine(85.1, 28.9));
                // Returns to the VMove point (85.7, 33.7) so the contour meets itself before
                // VClose.
                Vectors.Add(new VCurve(85.7, 33.7, 1.4, 32.9));
                Vectors.Add(new VClose());
            }
            return Vectors;
        }

        public override int Count { get { return 1; } }
    }
}
