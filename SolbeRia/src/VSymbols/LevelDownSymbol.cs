/*
 * Builds the LevelDown directional icon as one closed contour. The contour has a bar along the y =
 * 0 edge, a shaft between x 49.8 and 68, and an arrowhead whose tip reaches y = 100 at (58.9,
 * 100).
 */
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    public class LevelDownSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.DirectionalIcons; } }
        public override Symbols Name { get { return Symbols.LevelDown; } }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Vectors = new List<IVElement>();
            // Only Index 0 produces elements; any other index returns the empty list, which
            // matches Count of 1.
            if (Index == 0)
            {
                Vectors.Add(new VMove(15.7, 0));
                Vectors.Add(new VLine(65.7, 0));
                Vectors.Add(new VCurve(67.3, 0.7, -1, 20.7));
                Vectors.Add(new VCurve(68, 2.3, -1.2, 20.7));
                Vectors.Add(new VLine(68, 63.6));
                Vectors.Add(new VLine(81.6, 63.6));
                Vectors.Add(new VCurve(85.7, 66.3, -1, 31.3));
                Vectors.Add(new VCurve(85.1, 71.2, -0.6, 32.5));
                Vectors.Add(new VLine(62.4, 98.4));

                // Arrow tip: these two curves pass through (58.9, 100) to join the head's slanted
                // edges ending at (62.4, 98.4) and (55.4, 98.4).
                Vectors.Add(new VCurve(58.9, 100, -2.7, 23.6));
                Vectors.Add(new VCurve(55.4, 98.4, 2.7, 23.6));
                Vectors.Add(new VLine(32.7, 71.2));
                Vectors.Add(new VCurve(32, 66.3, -1, 31.3));
                Vectors.Add(new VCurve(36.2, 63.6, 1, 31.3));
                Vectors.Add(new VLine(49.8, 63.6));
                Vectors.Add(new VLine(49.8, 18.2));
                Vectors.Add(new VLine(27.1, 18.2));
                Vectors.Add(new VCurve(25.3, 17.4, -3.1, 20.6));
                Vectors.Add(new VLine(13.9, 3.8));
                Vectors.Add(new VCurve(13.6, 1.3, -4.9, 32.9));
                // Ends back on the VMove point (15.7, 0), so the outline meets itself before
                // VClose.
                Vectors.Add(new VCurve(15.7, 0, 1.7, 31.6));
                Vectors.Add(new VClose());
            }
            return Vectors;
        }

        public override int Count { get { return 1; } }
    }
}
