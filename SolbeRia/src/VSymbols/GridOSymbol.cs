using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    ///     Represents a grid symbol shape.
    /// </summary>
    /// <remarks>
    ///     This symbol's shape is built by combining box shapes defined in this class.
    /// </remarks>
    public class GridOSymbol : AVSymbol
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
        /// Builds a closed 20 by 20 square whose corner is at (X, Y), traced clockwise in screen
        /// terms. A new list is created on every call, so a caller may change the result without
        /// touching other shapes.
        /// </summary>
        private List<IVElement> GetBox(int X, int Y)
        {
            // For GetBox(40, 70) the corners are (40,70), (60,70), (60,90) and (40,90), and VClose
            // joins the last point back to the first.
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
            // The ten squares form a checker pattern in five rows, with y of 70, 50, 30 and 10
            // from the first row up. Rows at 70 and 30 start at x 0, 40 and 80, and rows at 50 and
            // 10 start at x 20 and 60. Adjacent rows therefore touch only at corners.
            switch (Index)
            {
                case 0:
                    return GetBox(0, 70);
                case 1:
                    return GetBox(40, 70);
                case 2:
                    return GetBox(80, 70);
                case 3:
                    return GetBox(20, 50);
                case 4:
                    return GetBox(60, 50);
                case 5:
                    return GetBox(0, 30);
                case 6:
                    return GetBox(40, 30);
                case 7:
                    return GetBox(80, 30);
                case 8:
                    return GetBox(20, 10);
                case 9:
                    return GetBox(60, 10);
            }
            // Any Index outside 0 to 9 gives null, not an empty list, so callers must check before
            // drawing. Count must stay at the number of cases.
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
