/*
 * Supplies the outline of a group icon as six closed paths in a 0 to 100 coordinate space, one
 * path for each Vectors index from 0 to 5. Count reports 6, which is the bound a caller uses when
 * it asks for each index in turn. Three paths are round outlines and three are wider body
 * outlines. Each round one shares its x range with one body: case 2 with case 0, case 3 with case
 * 1 and case 5 with case 4. Vectors works only from its Index and literal points, so the order of
 * calls does not matter.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    ///     Represents a group symbol shape.
    /// </summary>
    public class GroupSymbol : AVSymbol
    {
        /// <summary>
        ///     Specifies the category of a symbol
        /// </summary>
        public override SymbolCategories Category
        {
            get
            {
                // A constant, so every instance reports the art icon category.
                return SymbolCategories.ArtIcons;
            }
        }

        /// <summary>
        ///     Gets name of symbol. This is an enumerable value that maps to Symbols.Group for
        ///     this type of symbol.
        /// </summary>
        public override Symbols Name
        {
            get
            {
                return Symbols.Group;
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
            // A new list is built on each call, so a caller may change the returned list without
            // affecting later calls. An Index outside 0 to 5 matches no case, and the list comes
            // back empty rather than null.
            List<IVElement> _vectors = new List<IVElement>();
            switch (Index)
            {
                // Side outline spanning x 0 to 30.9 and y 30.0 to 56.7, starting and ending at
                // (30.9, 50.0). Case 4 visits the same points mirrored across x = 50, with each x
                // replaced by 100 minus x, such as 30.9 becoming 69.1 and 10.1 becoming 89.9, in
                // the opposite order. Editing one side without the other breaks the symmetry.
                case 0:
                    _vectors.Add(new VMove(30.9, 50.0));
                    _vectors.Add(new VCurve(17.1, 56.7, 0.3, -22.4));
                    // This is the only straight edge of the outline, running along y 56.7 from x
                    // 17.1 to 10.1. Case 4 has its mirror from 89.9 to 82.9.
                    _vectors.Add(new VLine(10.1, 56.7));
                    _vectors.Add(new VCurve(2.9, 54.6, 4.7, 16.1));
                    _vectors.Add(new VCurve(0.0, 48.4, -3.8, 25.4));
                    _vectors.Add(new VCurve(6.5, 30.0, 39.0, 31.3));
                    _vectors.Add(new VCurve(8.7, 31.1, -38.8, 5.4));
                    _vectors.Add(new VCurve(13.8, 33.3, -9.8, -4.0));
                    _vectors.Add(new VCurve(20.0, 34.4, 2.0, -8.7));
                    _vectors.Add(new VCurve(26.9, 33.2, -1.1, -8.5));
                    _vectors.Add(new VCurve(26.7, 36.7, 6.3, -3.3));
                    // The last curve ends back on the start point (30.9, 50.0) before VClose, as
                    // every path in this file does.
                    _vectors.Add(new VCurve(30.9, 50.0, -0.6, -15.6));
                    _vectors.Add(new VClose());
                    break;
                // Central body outline, x 13.3 to 86.7 and y 53.3 to 96.7, symmetric about x = 50.
                // Read from both ends, its point list pairs each x with 100 minus that x, for
                // example 27.2 on the straight edge against 72.8 just before it, and (50.0, 60.6)
                // is the single middle point. The VLine gives a straight edge along y 96.7.
                case 1:
                    _vectors.Add(new VMove(86.7, 83.2));
                    _vectors.Add(new VCurve(82.9, 93.0, 5.1, 21.2));
                    _vectors.Add(new VCurve(72.8, 96.7, -5.3, 19.8));
                    _vectors.Add(new VLine(27.2, 96.7));
                    _vectors.Add(new VCurve(17.1, 93.0, 5.3, 19.8));
                    _vectors.Add(new VCurve(13.3, 83.2, -5.1, 21.2));
                    _vectors.Add(new VCurve(13.5, 77.8, 1.1, 1.7));
                    _vectors.Add(new VCurve(14.2, 72.1, -4.0, 2.7));
                    _vectors.Add(new VCurve(15.6, 66.5, 3.1, 3.3));
                    _vectors.Add(new VCurve(17.9, 61.4, -1.0, 5.2));
                    _vectors.Add(new VCurve(21.1, 57.2, 3.1, 7.3));
                    _vectors.Add(new VCurve(25.5, 54.4, -3.0, 9.7));
                    _vectors.Add(new VCurve(31.4, 53.3, -3.0, 9.5));
                    _vectors.Add(new VCurve(33.6, 54.5, -31.4, 9.3));
                    _vectors.Add(new VCurve(37.4, 57.0, -4.9, 0.2));
                    _vectors.Add(new VCurve(43.0, 59.5, -9.6, -6.7));
                    _vectors.Add(new VCurve(50.0, 60.6, 0.9, -7.8));
                    _vectors.Add(new VCurve(57.0, 59.5, -0.9, -7.8));
                    _vectors.Add(new VCurve(62.6, 57.0, 9.6, -6.7));
                    _vectors.Add(new VCurve(66.4, 54.5, 4.9, 0.2));
                    _vectors.Add(new VCurve(68.6, 53.3, 31.4, 9.3));
                    _vectors.Add(new VCurve(74.5, 54.4, 3.0, 9.5));
                    _vectors.Add(new VCurve(78.9, 57.2, 3.0, 9.7));
                    _vectors.Add(new VCurve(82.1, 61.4, -3.1, 7.3));
                    _vectors.Add(new VCurve(84.4, 66.5, 1.0, 5.2));
                    _vectors.Add(new VCurve(85.8, 72.1, -3.1, 3.3));
                    _vectors.Add(new VCurve(86.5, 77.8, 4.0, 2.7));
                    _vectors.Add(new VCurve(86.7, 83.2, -1.1, 1.7));
                    _vectors.Add(new VClose());
                    break;
                // Round outline of eight points around (20.0, 16.7), each about 13.3 away, with
                // (33.3, 16.7), (20.0, 30.0), (6.7, 16.7) and (20.0, 3.3) as its four extremes.
                // Every curve here carries the same trailing pair, 0.0 and 20.7.
                case 2:
                    _vectors.Add(new VMove(33.3, 16.7));
                    _vectors.Add(new VCurve(29.4, 26.1, 0.0, 20.7));
                    _vectors.Add(new VCurve(20.0, 30.0, 0.0, 20.7));
                    _vectors.Add(new VCurve(10.6, 26.1, 0.0, 20.7));
                    _vectors.Add(new VCurve(6.7, 16.7, 0.0, 20.7));
                    _vectors.Add(new VCurve(10.6, 7.2, 0.0, 20.7));
                    _vectors.Add(new VCurve(20.0, 3.3, 0.0, 20.7));
                    _vectors.Add(new VCurve(29.4, 7.2, 0.0, 20.7));
                    _vectors.Add(new VCurve(33.3, 16.7, 0.0, 20.7));
                    _vectors.Add(new VClose());
                    break;
                // Same eight-point pattern as case 2, centred at (50.0, 36.7) with a larger radius
                // of 20.0, for example (70.0, 36.7) and (50.0, 16.7). Its centre lies on case 1's
                // axis of symmetry.
                case 3:
                    _vectors.Add(new VMove(70.0, 36.7));
                    _vectors.Add(new VCurve(64.1, 50.8, 0.0, 20.7));
                    _vectors.Add(new VCurve(50.0, 56.7, 0.0, 20.7));
                    _vectors.Add(new VCurve(35.9, 50.8, 0.0, 20.7));
                    _vectors.Add(new VCurve(30.0, 36.7, 0.0, 20.7));
                    _vectors.Add(new VCurve(35.9, 22.5, 0.0, 20.7));
                    _vectors.Add(new VCurve(50.0, 16.7, 0.0, 20.7));
                    _vectors.Add(new VCurve(64.1, 22.5, 0.0, 20.7));
                    _vectors.Add(new VCurve(70.0, 36.7, 0.0, 20.7));
                    _vectors.Add(new VClose());
                    break;
                // Mirror of case 0, covering x 69.1 to 100.0.
                case 4:
                    _vectors.Add(new VMove(100.0, 48.4));
                    _vectors.Add(new VCurve(97.1, 54.6, 3.8, 25.4));
                    _vectors.Add(new VCurve(89.9, 56.7, -4.7, 16.1));
                    _vectors.Add(new VLine(82.9, 56.7));
                    _vectors.Add(new VCurve(69.1, 50.0, -0.3, -22.4));
                    _vectors.Add(new VCurve(73.3, 36.7, 0.6, -15.6));
                    _vectors.Add(new VCurve(73.1, 33.2, -6.3, -3.3));
                    _vectors.Add(new VCurve(80.0, 34.4, 1.1, -8.5));
                    _vectors.Add(new VCurve(86.2, 33.3, -2.0, -8.7));
                    _vectors.Add(new VCurve(91.3, 31.1, 9.8, -4.0));
                    _vectors.Add(new VCurve(93.5, 30.0, 38.8, 5.4));
                    _vectors.Add(new VCurve(100.0, 48.4, -39.0, 31.3));
                    _vectors.Add(new VClose());
                    break;
                // This is case 2 moved 60 to the right, so 33.3 becomes 93.3 and the centre 20.0
                // becomes 80.0 while every y stays the same. It therefore sits over case 4 as case
                // 2 sits over case 0.
                case 5:
                    _vectors.Add(new VMove(93.3, 16.7));
                    _vectors.Add(new VCurve(89.4, 26.1, 0.0, 20.7));
                    _vectors.Add(new VCurve(80.0, 30.0, 0.0, 20.7));
                    _vectors.Add(new VCurve(70.6, 26.1, 0.0, 20.7));
                    _vectors.Add(new VCurve(66.7, 16.7, 0.0, 20.7));
                    _vectors.Add(new VCurve(70.6, 7.2, 0.0, 20.7));
                    _vectors.Add(new VCurve(80.0, 3.3, 0.0, 20.7));
                    _vectors.Add(new VCurve(89.4, 7.2, 0.0, 20.7));
                    _vectors.Add(new VCurve(93.3, 16.7, 0.0, 20.7));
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
                // This value has to match the cases in Vectors. A larger value would give callers
                // that loop up to Count an empty list for the extra index, and a smaller one would
                // leave case 5 undrawn.
                return 6;
            }
        }
    }
}
