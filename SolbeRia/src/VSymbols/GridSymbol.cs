using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    ///     Represents a grid symbol shape.
    /// </summary>
    /// <remarks>
    ///     This symbol's shape is built by combining box shapes defined in this class.
    /// </remarks>
    public class GridSymbol : AVSymbol
    {
        /// <summary>
        ///     Gets name of symbol. This is an enumerable value that maps to Symbols.Grid for
        ///     this type of symbol.
        /// </summary>
        public override Symbols Name
        {
            get
            {
                return Symbols.Grid;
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
        /// Builds a closed 20 by 20 square whose corner is at (X, Y). A new list is created on
        /// every call, so shapes never share element lists.
        /// </summary>
        private List<IVElement> GetBox(int X, int Y)
        {
            // For GetBox(20, 30) the corners are (20,30), (40,30), (40,50) and (20,50).
            List<IVElement> _vectors = new List<IVElement>() { new VMove(X, Y), new VLine(X + 20, Y), new VLine(X + 20, Y + 20), new VLine(X, Y + 20), new VClose()};
            return _vectors;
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
            // The same checker layout as GridOSymbol, but with rows listed from y 10 down to y 70,
            // so index 0 is the first square of the row at y 10. A renderer that numbers parts by
            // index sees them in this order.
            switch (Index)
            {
                case 0:
                    return GetBox(0, 10);
                case 1:
                    return GetBox(40, 10);
                case 2:
                    return GetBox(80, 10);
                case 3:
                    return GetBox(20, 30);
                case 4:
                    return GetBox(60, 30);
                case 5:
                    return GetBox(0, 50);
                case 6:
                    return GetBox(40, 50);
                case 7:
                    return GetBox(80, 50);
                case 8:
                    return GetBox(20, 70);
                case 9:
                    return GetBox(60, 70);
            }
            // Any Index outside 0 to 9 gives null, not an empty list, so callers must check before
            // drawing. Count must match the last case plus one.
            return null;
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
                return 10;
            }
        }
    }
}
