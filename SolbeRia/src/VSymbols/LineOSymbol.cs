/*
 * Draws the LineO primitive as one closed parallelogram, a diagonal band from the corner near (0,
 * 100) to the corner near (100, 0).
 */
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    public class LineOSymbol : AVSymbol
    {
        
        public override Symbols Name { get { return  Symbols.LineO; } }
        /// <summary>
        /// Overrides Type to Custom, which the other symbols in this document do not do.
        /// </summary>
        public override VSymbolTypes Type { get { return VSymbolTypes.Custom; } }

        public override SymbolCategories Category
        {
            get
            { return  SymbolCategories.PrimitiveIcons; }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Vectors = new List<IVElement>();
            if (Index == 0)
            {
                // The band lies between the lines x + y = 92 and x + y = 108, so its width across
                // the band is 16/√2 ≈ 11.3 units. Only Index 0 produces elements.
                Vectors.Add(new VMove(0, 92));
                Vectors.Add(new VLine(92, 0));
                Vectors.Add(new VLine(100, 8));
                Vectors.Add(new VLine(8, 100));
                Vectors.Add(new VClose());
            
            }
            return Vectors;
            }

        public override int Count { get { return 1; } }
    }
}
