using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    ///     Represents a guides symbol shape.
    /// </summary>
    public class GuidesSymbol : AVSymbol
    {
        /// <summary>
        ///     Gets name of symbol. This is an enumerable value that maps to Symbols.Guides for
        ///     this type of symbol.
        /// </summary>
        public override Symbols Name
        {
            get
            {
                return Symbols.Guides;
            }
        }

        /// <summary>
        ///     Defines type of symbol for this symbol provider
        /// </summary>
        public override VSymbolTypes Type
        {
            get
            {
                return VSymbolTypes.Custom;
            }
        }

        /// <summary>
        /// Specifies the category of a symbol
        /// </summary>
        public override SymbolCategories Category  {
            get  {
                return SymbolCategories.ArtIcons;
            }
        }

        /// <summary>
        ///     Creates and returns a collection of vector elements that define
        ///     the shape for a symbol from this symbol provider.
        /// </summary>
        /// <param name="Options">The drawing options fo this symbol's shape</param>
        /// <param name="Index">The index of the shape to get</param>
        /// <returns>returns a collection of vector elements that defines a symbols shape</returns>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Only index 0 draws anything. Every other Index gives an empty list, which agrees
            // with Count being 1.
            List<IVElement> _vectors = new List<IVElement>();
            if (Index == 0)
            {
                // One closed outline of two crossing bars. The horizontal bar spans x 0 to 100 at
                // y 30 to 40, and the vertical bar spans x 20 to 30 from y 10 to 90. The short
                // piece above y 30 is the end of the vertical bar sticking out past the horizontal
                // one.
                _vectors.Add(new VMove(0.0, 30.0));
                _vectors.Add(new VLine(20.0, 30.0));
                _vectors.Add(new VLine(20.0, 10.0));
                _vectors.Add(new VLine(30.0, 10.0));
                _vectors.Add(new VLine(30.0, 30.0));
                // Points must stay in this order around the outline. Swapping any two turns the
                // cross into a self-crossing shape.
                _vectors.Add(new VLine(100.0, 30.0));
                _vectors.Add(new VLine(100.0, 40.0));
                _vectors.Add(new VLine(30.0, 40.0));
                _vectors.Add(new VLine(30.0, 90.0));
                _vectors.Add(new VLine(20.0, 90.0));
                _vectors.Add(new VLine(20.0, 40.0));
                _vectors.Add(new VLine(0.0, 40.0));
                _vectors.Add(new VClose());
            }
            return _vectors;
        }

        /// <summary>
        ///     Defines total number of shapes in this symbol. Each shape is
        ///     drawn by calling Vectors(Index) where Index starts from 0 up to
        ///     TotalShapes -1.
        /// </summary>
        /// <value>Defines the number of shapes in the symbol</value>
        public override int Count
        {
            get
            {
                return 1;
            }
        }
    }
}
