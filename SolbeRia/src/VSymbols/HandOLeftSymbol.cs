/*
 * Supplies a left-pointing hand icon as three closed paths in a 0 to 100 coordinate space, laid
 * out like HandODownSymbol. Case 2 is the outer outline, case 0 is a smaller outline inside its
 * bounds, and case 1 is a small round outline. Most anchor points are HandODownSymbol's turned a
 * quarter turn by mapping (x, y) to (100 − y, x), so (42.9, 21.4) there becomes (78.6, 42.9) here.
 * Keeping the two icons alike therefore needs the mapped edit in one whenever the other changes.
 * Count returns 3, and Vectors builds a fresh list per call and returns it empty for other
 * indices.
 */
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    ///     Represents a hand pointing left symbol shape.
    /// </summary>
    public class HandOLeftSymbol : AVSymbol
    {
        /// <summary>
        ///     Specifies the category of a symbol
        /// </summary>
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.DirectionalIcons;
            }
        }

        /// <summary>
        ///     Gets name of symbol. This is an enumerable value that maps to Symbols.HandOLeft for
        ///     this type of symbol.
        /// </summary>
        public override Symbols Name
        {
            get
            {
                return Symbols.HandOLeft;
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
            // A new list is created on each call, and it is returned empty when Index matches none
            // of the three cases.
            List<IVElement> _vectors = new List<IVElement>();
            switch (Index)
            {
                // Inner outline, x 7.1 to 78.6 and y 14.3 to 85.7, starting and ending at (76.8,
                // 78.6). Its points mostly follow HandODownSymbol's case 0 under the quarter-turn
                // mapping; for example, (85.7, 53.6) there becomes (46.4, 85.7) here.
                case 0:
                    _vectors.Add(new VMove(76.8, 78.6));
                    // Flat edge along x 78.6 from y 78.6 down to 42.9. This is the mapped form of
                    // the edge along y 21.4 in the downward hand.
                    _vectors.Add(new VLine(78.6, 78.6));
                    _vectors.Add(new VLine(78.6, 42.9));
                    _vectors.Add(new VLine(76.8, 42.9));
                    _vectors.Add(new VCurve(73.0, 42.2, 0.3, 8.9));
                    _vectors.Add(new VCurve(69.5, 40.1, -3.1, 8.6));
                    _vectors.Add(new VCurve(66.7, 37.6, 7.4, 2.8));
                    _vectors.Add(new VCurve(64.0, 34.5, -10.2, 1.0));
                    // Here three short curves pass through (63.8, 34.3), (63.6, 34.0) and (63.3,
                    // 33.8). The downward hand has a single curve at this spot, to (33.8, 36.7),
                    // which maps to the last of these three points.
                    _vectors.Add(new VCurve(63.8, 34.3, 13.1, -4.6));
                    _vectors.Add(new VCurve(63.6, 34.0, -14.8, 2.1));
                    _vectors.Add(new VCurve(63.3, 33.8, 8.0, -2.2));
                    _vectors.Add(new VCurve(57.1, 25.7, 9.0, 4.1));
                    _vectors.Add(new VCurve(55.0, 21.9, -16.6, 1.9));
                    _vectors.Add(new VCurve(54.4, 20.6, -37.3, -1.5));
                    _vectors.Add(new VCurve(53.3, 18.6, 3.6, -1.1));
                    _vectors.Add(new VCurve(52.2, 16.6, -3.9, -0.6));
                    _vectors.Add(new VCurve(51.0, 14.9, 8.6, -5.2));
                    _vectors.Add(new VCurve(50.0, 14.3, 18.8, -19.4));
                    _vectors.Add(new VCurve(43.6, 16.0, 7.5, -15.2));
                    _vectors.Add(new VCurve(41.1, 21.4, -6.9, -26.0));
                    _vectors.Add(new VCurve(41.9, 26.1, -0.7, -8.8));
                    _vectors.Add(new VCurve(43.8, 29.9, 8.1, -6.1));
                    _vectors.Add(new VCurve(45.6, 33.0, -0.1, 2.8));
                    _vectors.Add(new VCurve(46.4, 35.7, 12.4, 11.6));
                    // Straight run along y 35.7 to x 14.3. With the run along y 50.0, it bounds a
                    // strip 14.3 tall whose rounded end passes through (7.1, 42.9), the mapped
                    // form of the downward hand's strip between x 35.7 and 50.0.
                    _vectors.Add(new VLine(14.3, 35.7));
                    _vectors.Add(new VCurve(9.3, 37.9, -2.7, -20.5));
                    _vectors.Add(new VCurve(7.1, 42.9, 2.1, -20.9));
                    _vectors.Add(new VCurve(9.3, 47.9, -1.0, -20.7));
                    _vectors.Add(new VCurve(14.3, 50.0, 1.0, -20.7));
                    _vectors.Add(new VLine(32.8, 50.0));
                    _vectors.Add(new VCurve(31.4, 52.7, -9.0, -10.0));
                    _vectors.Add(new VCurve(30.8, 55.7, 6.4, -7.9));
                    _vectors.Add(new VCurve(33.8, 62.4, -1.6, -21.5));
                    _vectors.Add(new VCurve(32.8, 66.2, -0.2, -13.1));
                    _vectors.Add(new VCurve(33.7, 70.3, -2.4, -11.3));
                    _vectors.Add(new VCurve(36.4, 73.3, 4.8, -16.3));
                    _vectors.Add(new VCurve(36.2, 76.4, -6.9, -4.1));
                    _vectors.Add(new VCurve(38.9, 83.4, 8.8, -22.6));
                    _vectors.Add(new VCurve(46.4, 85.7, -8.8, -17.8));
                    _vectors.Add(new VCurve(56.6, 83.9, -5.5, -7.8));
                    _vectors.Add(new VCurve(67.5, 80.4, 0.9, -0.3));
                    _vectors.Add(new VCurve(76.8, 78.6, 8.4, 8.0));
                    _vectors.Add(new VClose());
                    break;
                // Round outline around (89.3, 75.0) with radius 3.6. Its centre is the mapped
                // centre of the downward hand's (75.0, 10.7), since 100 minus 10.7 gives 89.3, and
                // it lies inside case 2's band.
                case 1:
                    _vectors.Add(new VMove(92.9, 75.0));
                    _vectors.Add(new VCurve(91.8, 72.5, -1.0, -20.7));
                    _vectors.Add(new VCurve(89.3, 71.4, 1.0, -20.7));
                    _vectors.Add(new VCurve(86.8, 72.5, -1.0, -20.7));
                    _vectors.Add(new VCurve(85.7, 75.0, 1.0, -20.7));
                    _vectors.Add(new VCurve(86.8, 77.5, -1.0, -20.7));
                    _vectors.Add(new VCurve(89.3, 78.6, 1.0, -20.7));
                    _vectors.Add(new VCurve(91.8, 77.5, -1.0, -20.7));
                    _vectors.Add(new VCurve(92.9, 75.0, 1.0, -20.7));
                    _vectors.Add(new VClose());
                    break;
                // Outer outline, x 0.0 to 100.0 and y 7.1 to 92.9. Its strip edges sit at y 28.6
                // and 57.1, 7.1 outside case 0's 35.7 and 50.0, and its tip reaches x 0.0 where
                // case 0's reaches 7.1.
                case 2:
                    // Starts on the straight edge along x 100.0, which is the far side of the band
                    // between y 35.7 and 85.7 that holds case 1.
                    _vectors.Add(new VMove(100.0, 42.9));
                    _vectors.Add(new VLine(100.0, 78.6));
                    _vectors.Add(new VCurve(97.9, 83.6, 0.0, 20.7));
                    _vectors.Add(new VCurve(92.9, 85.7, 0.0, 20.7));
                    _vectors.Add(new VLine(76.8, 85.7));
                    _vectors.Add(new VCurve(64.3, 89.0, -25.3, -6.5));
                    _vectors.Add(new VCurve(46.7, 92.9, 11.7, 8.3));
                    _vectors.Add(new VCurve(33.8, 88.5, 5.4, 18.7));
                    _vectors.Add(new VCurve(29.0, 76.4, -5.3, 22.6));
                    _vectors.Add(new VLine(29.0, 76.1));
                    _vectors.Add(new VCurve(25.6, 66.2, -1.3, 17.6));
                    _vectors.Add(new VCurve(25.8, 63.8, 0.9, 3.6));
                    _vectors.Add(new VCurve(23.7, 57.1, 1.5, 11.7));
                    _vectors.Add(new VLine(14.3, 57.1));
                    _vectors.Add(new VCurve(4.2, 52.9, -0.6, 20.8));
                    _vectors.Add(new VCurve(0.0, 42.8, 0.6, 20.6));
                    _vectors.Add(new VCurve(4.2, 32.8, -1.2, 20.7));
                    _vectors.Add(new VCurve(14.3, 28.6, 1.0, 20.7));
                    _vectors.Add(new VLine(35.2, 28.6));
                    _vectors.Add(new VCurve(33.9, 21.4, -1.6, 8.9));
                    _vectors.Add(new VCurve(38.5, 10.9, 4.4, 23.5));
                    _vectors.Add(new VCurve(50.0, 7.1, -4.8, 17.8));
                    _vectors.Add(new VCurve(53.9, 8.1, 1.4, 12.9));
                    _vectors.Add(new VCurve(56.9, 10.9, -2.5, 10.9));
                    _vectors.Add(new VCurve(59.2, 14.4, 2.9, 3.3));
                    _vectors.Add(new VCurve(61.3, 18.4, -6.3, 1.2));
                    _vectors.Add(new VCurve(63.1, 21.9, 14.9, -2.3));
                    _vectors.Add(new VCurve(68.7, 29.1, -10.2, -3.7));
                    _vectors.Add(new VCurve(69.5, 30.0, -33.7, -1.6));
                    _vectors.Add(new VCurve(70.5, 31.2, 14.3, -1.0));
                    _vectors.Add(new VCurve(71.7, 32.4, -15.5, -0.4));
                    _vectors.Add(new VCurve(73.0, 33.7, 9.0, -3.0));
                    _vectors.Add(new VCurve(74.3, 34.7, -3.1, -0.3));
                    _vectors.Add(new VCurve(75.6, 35.5, 5.5, -7.4));
                    _vectors.Add(new VCurve(76.8, 35.7, 5.4, -9.3));
                    // Edge of the band along y 35.7, ending at x 92.9. The two corner curves then
                    // carry it to (100.0, 42.9), a rounding of about 7.1.
                    _vectors.Add(new VLine(92.9, 35.7));
                    _vectors.Add(new VCurve(97.9, 37.8, 0.0, 20.7));
                    _vectors.Add(new VCurve(100.0, 42.9, 0.0, 20.7));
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
                // This value has to stay equal to the three cases handled in Vectors, because
                // callers request indices 0 up to Count minus 1.
                return 3;
            }
        }
    }
}
