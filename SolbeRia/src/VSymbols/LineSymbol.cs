/*
 * Draws the Line primitive as one closed rectangle spanning the full width of the 0–100 square.
 */
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    public class LineSymbol : AVSymbol
    {
        
        public override Symbols Name { get { return  Symbols.Line; } }
        /// <summary>
        /// Overrides Type to Custom, matching LineO.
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
                // The rectangle runs from y 45 to 55, so it is 10 units thick and centred on y =
                // 50. Only Index 0 produces elements; other indices return the empty list.
                Vectors.Add(new VMove(0, 45));
                Vectors.Add(new VLine(100, 45));
                Vectors.Add(new VLine(100, 55));
                Vectors.Add(new VLine(0, 55));
                Vectors.Add(new VClose());
            
            }
            return Vectors;
            }

        public override int Count { get { return 1; } }
    }
}
