using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    ///     Represents a Hacker News symbol shape.
    /// </summary>
    public class HackerNewsSymbol : AVSymbol
    {
        /// <summary>
        ///     Specifies the category of a symbol
        /// </summary>
        public override SymbolCategories Category
        {
            get
            {
                // Unlike the other symbols here, this one is filed under BrandIcons.
                return SymbolCategories.BrandIcons;
            }
        }

        /// <summary>
        ///     Gets name of symbol. This is an enumerable value that maps to Symbols.HackerNews for
        ///     this type of symbol.
        /// </summary>
        public override Symbols Name
        {
            get
            {
                return Symbols.HackerNews;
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
            // A fresh list on each call. An Index with no case gives an empty list.
            List<IVElement> _vectors = new List<IVElement>();
            switch (Index)
            {
                // The letter Y. Two arms run from y 17.8 down to a join near (49.8, 49.9), and a
                // stem 8.7 wide runs from x 45.0 to 53.7 down to y 84.4. VClose returns to (53.7,
                // 56.1), where the stem meets the right arm.
                case 0:
                    _vectors.Add(new VMove(53.7, 56.1));
                    _vectors.Add(new VLine(76.0, 17.8));
                    _vectors.Add(new VLine(66.3, 17.8));
                    _vectors.Add(new VCurve(62.1, 25.5, -17.1, -0.1));
                    _vectors.Add(new VCurve(57.7, 33.9, 12.0, -0.3));
                    _vectors.Add(new VCurve(53.8, 41.6, -8.3, -0.6));
                    _vectors.Add(new VCurve(49.9, 49.9, 4.5, -1.0));
                    // A 0.2 wide flat step at the meeting point of the arms keeps the two inner
                    // curves from touching in a single point.
                    _vectors.Add(new VLine(49.7, 49.9));
                    _vectors.Add(new VCurve(46.8, 43.6, -0.9, -0.9));
                    _vectors.Add(new VCurve(43.5, 36.8, -3.8, -0.5));
                    _vectors.Add(new VCurve(40.4, 30.8, 11.4, 0.0));
                    _vectors.Add(new VCurve(36.9, 24.0, -16.2, -0.3));
                    _vectors.Add(new VCurve(33.7, 17.8, 22.8, 0.3));
                    _vectors.Add(new VLine(24.0, 17.8));
                    _vectors.Add(new VLine(45.0, 56.1));
                    _vectors.Add(new VLine(45.0, 84.4));
                    _vectors.Add(new VLine(53.7, 84.4));
                    _vectors.Add(new VLine(53.7, 56.1));
                    _vectors.Add(new VClose());
                    break;
                // Rounded square filling the whole 100 by 100 canvas, with corners of radius about
                // 18.8. Drawn after the letter, it can cover it unless the renderer cuts or
                // reverses the fill.
                case 1:
                    _vectors.Add(new VMove(100.0, 18.7));
                    _vectors.Add(new VLine(100.0, 81.2));
                    // Each corner uses two curves through the 45 degree point, for example (94.5,
                    // 94.5) between (100, 81.2) and (81.2, 100).
                    _vectors.Add(new VCurve(94.5, 94.5, -0.1, 20.7));
                    _vectors.Add(new VCurve(81.2, 100.0, 0.1, 20.7));
                    _vectors.Add(new VLine(18.8, 100.0));
                    _vectors.Add(new VCurve(5.5, 94.5, -0.1, 20.7));
                    _vectors.Add(new VCurve(0.0, 81.2, 0.1, 20.7));
                    _vectors.Add(new VLine(0.0, 18.7));
                    _vectors.Add(new VCurve(5.5, 5.5, -0.1, 20.7));
                    _vectors.Add(new VCurve(18.8, 0.0, 0.1, 20.7));
                    _vectors.Add(new VLine(81.2, 0.0));
                    _vectors.Add(new VCurve(94.5, 5.5, -0.1, 20.7));
                    _vectors.Add(new VCurve(100.0, 18.7, 0.1, 20.7));
                    _vectors.Add(new VClose());
                    break;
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
                // Must match the cases 0 and 1 in Vectors.
                return 2;
            }
        }
    }
}
