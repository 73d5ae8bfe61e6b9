/*
 * Supplies a downward-pointing hand icon as three closed paths in a 0 to 100 coordinate space.
 * Case 2 is the outer outline covering the full height, case 0 is a smaller outline lying inside
 * its bounds, and case 1 is a small round outline inside the band near y 0 to 23. Count returns 3,
 * so a caller walks Vectors from 0 to 2. Each call builds its list from literal points and returns
 * it, and any other index yields an empty list. HandOLeftSymbol uses largely the same points
 * turned a quarter turn.
 */
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    ///     Represents a hand pointing down symbol shape.
    /// </summary>
    public class HandODownSymbol : AVSymbol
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
        ///     Gets name of symbol. This is an enumerable value that maps to Symbols.HandODown for
        ///     this type of symbol.
        /// </summary>
        public override Symbols Name
        {
            get
            {
                return Symbols.HandODown;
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
            // A fresh list is built for every call. An Index other than 0, 1 or 2 leaves it empty,
            // and the empty list is returned.
            List<IVElement> _vectors = new List<IVElement>();
            switch (Index)
            {
                // Inner hand outline that starts and ends at (85.7, 53.6). It spans x 14.3 to 85.7
                // and y 21.4 to 92.9, which keeps it within case 2's bounds on every side.
                case 0:
                    _vectors.Add(new VMove(85.7, 53.6));
                    _vectors.Add(new VCurve(83.9, 43.4, -5.5, -7.8));
                    _vectors.Add(new VCurve(80.4, 32.5, 0.9, -0.3));
                    _vectors.Add(new VCurve(78.6, 23.2, 8.4, 8.0));
                    // These two VLine steps give a flat edge along y 21.4 that is 35.7 wide (78.6
                    // minus 42.9).
                    _vectors.Add(new VLine(78.6, 21.4));
                    _vectors.Add(new VLine(42.9, 21.4));
                    _vectors.Add(new VLine(42.9, 23.2));
                    _vectors.Add(new VCurve(42.2, 27.0, 0.3, 8.9));
                    _vectors.Add(new VCurve(40.1, 30.5, -3.1, 8.6));
                    _vectors.Add(new VCurve(37.6, 33.3, 7.4, 2.8));
                    _vectors.Add(new VCurve(34.5, 36.0, -10.2, 1.0));
                    _vectors.Add(new VCurve(33.8, 36.7, 15.3, 1.2));
                    _vectors.Add(new VCurve(25.7, 42.9, 9.0, 4.1));
                    _vectors.Add(new VCurve(21.9, 45.0, -16.6, 1.9));
                    _vectors.Add(new VCurve(20.6, 45.6, -37.3, -1.5));
                    _vectors.Add(new VCurve(18.6, 46.7, 3.6, -1.1));
                    _vectors.Add(new VCurve(16.6, 47.8, -3.9, -0.6));
                    _vectors.Add(new VCurve(14.9, 49.0, 8.6, -5.2));
                    _vectors.Add(new VCurve(14.3, 50.0, 18.8, -19.4));
                    _vectors.Add(new VCurve(16.0, 56.4, 7.5, -15.2));
                    _vectors.Add(new VCurve(21.4, 58.9, -6.9, -26.0));
                    _vectors.Add(new VCurve(26.1, 58.1, -0.7, -8.8));
                    _vectors.Add(new VCurve(29.9, 56.2, 8.1, -6.1));
                    _vectors.Add(new VCurve(33.0, 54.4, -0.1, 2.8));
                    _vectors.Add(new VCurve(35.7, 53.6, 12.4, 11.6));
                    // Straight run along x 35.7 from y 53.6 to 85.7. Together with the run along x
                    // 50.0 after the tip, it bounds a strip 14.3 wide. The four curves between the
                    // two runs round its end through (42.9, 92.9), the midpoint of 35.7 and 50.0.
                    _vectors.Add(new VLine(35.7, 85.7));
                    _vectors.Add(new VCurve(37.9, 90.7, -2.7, -20.5));
                    _vectors.Add(new VCurve(42.9, 92.9, 2.1, -20.9));
                    _vectors.Add(new VCurve(47.9, 90.7, -1.0, -20.7));
                    _vectors.Add(new VCurve(50.0, 85.7, 1.0, -20.7));
                    _vectors.Add(new VLine(50.0, 67.2));
                    _vectors.Add(new VCurve(55.7, 69.2, 0.4, -16.9));
                    _vectors.Add(new VCurve(62.4, 66.2, -1.6, -21.5));
                    _vectors.Add(new VCurve(66.2, 67.2, -0.2, -13.1));
                    _vectors.Add(new VCurve(70.3, 66.3, -2.4, -11.3));
                    _vectors.Add(new VCurve(73.3, 63.6, 4.8, -16.3));
                    _vectors.Add(new VCurve(76.4, 63.8, -6.9, -4.1));
                    _vectors.Add(new VCurve(83.4, 61.1, 8.8, -22.6));
                    _vectors.Add(new VCurve(85.7, 53.6, -8.8, -17.8));
                    _vectors.Add(new VClose());
                    break;
                // Small round outline of eight points around (75.0, 10.7), each 3.6 away, for
                // example (78.6, 10.7) and (75.0, 7.1). It lies wholly inside case 2's band
                // between x 35.7 and 85.7 and y 0 to 23.2.
                case 1:
                    _vectors.Add(new VMove(78.6, 10.7));
                    _vectors.Add(new VCurve(77.5, 8.2, -1.0, -20.7));
                    _vectors.Add(new VCurve(75.0, 7.1, 1.0, -20.7));
                    _vectors.Add(new VCurve(72.5, 8.2, -1.0, -20.7));
                    _vectors.Add(new VCurve(71.4, 10.7, 1.0, -20.7));
                    _vectors.Add(new VCurve(72.5, 13.2, -1.0, -20.7));
                    _vectors.Add(new VCurve(75.0, 14.3, 1.0, -20.7));
                    _vectors.Add(new VCurve(77.5, 13.2, -1.0, -20.7));
                    _vectors.Add(new VCurve(78.6, 10.7, 1.0, -20.7));
                    _vectors.Add(new VClose());
                    break;
                // Outer outline, x 7.1 to 92.9 and y 0.0 to 100.0. Its strip follows case 0's but
                // is about 7.1 wider on each side, with edges at x 28.6 and 57.1 against 35.7 and
                // 50.0 (35.7 minus 7.1 and 50.0 plus 7.1). Its tip reaches y 100.0 where case 0's
                // reaches 92.9.
                case 2:
                    _vectors.Add(new VMove(92.9, 53.3));
                    _vectors.Add(new VCurve(88.5, 66.2, 5.4, 18.7));
                    _vectors.Add(new VCurve(76.4, 71.0, -5.3, 22.6));
                    _vectors.Add(new VLine(76.1, 71.0));
                    _vectors.Add(new VCurve(66.2, 74.4, -1.3, 17.6));
                    _vectors.Add(new VCurve(63.8, 74.2, 0.9, 3.6));
                    _vectors.Add(new VCurve(57.1, 76.3, -1.5, 10.1));
                    _vectors.Add(new VLine(57.1, 85.7));
                    _vectors.Add(new VCurve(52.9, 95.8, -0.6, 20.8));
                    _vectors.Add(new VCurve(42.8, 100.0, 0.6, 20.6));
                    _vectors.Add(new VCurve(32.8, 95.8, -1.2, 20.7));
                    _vectors.Add(new VCurve(28.6, 85.7, 1.0, 20.7));
                    _vectors.Add(new VLine(28.6, 64.8));
                    _vectors.Add(new VCurve(21.4, 66.1, -6.2, 9.7));
                    _vectors.Add(new VCurve(10.9, 61.5, 4.1, 23.4));
                    _vectors.Add(new VCurve(7.1, 50.0, -4.7, 17.9));
                    _vectors.Add(new VCurve(8.1, 46.1, 1.4, 12.9));
                    _vectors.Add(new VCurve(10.9, 43.1, -2.5, 10.9));
                    _vectors.Add(new VCurve(14.4, 40.8, 2.9, 3.3));
                    _vectors.Add(new VCurve(18.4, 38.7, -6.3, 1.2));
                    _vectors.Add(new VCurve(21.9, 36.9, 14.9, -2.3));
                    _vectors.Add(new VCurve(29.1, 31.3, -10.2, -3.7));
                    _vectors.Add(new VCurve(30.0, 30.5, -33.7, -1.6));
                    _vectors.Add(new VCurve(31.2, 29.5, 14.3, -1.0));
                    _vectors.Add(new VCurve(32.4, 28.3, -15.5, -0.4));
                    _vectors.Add(new VCurve(33.7, 27.0, 9.0, -3.0));
                    _vectors.Add(new VCurve(34.7, 25.7, -3.1, -0.3));
                    _vectors.Add(new VCurve(35.5, 24.4, 5.5, -7.4));
                    _vectors.Add(new VCurve(35.7, 23.2, 5.4, -9.3));
                    // From here the path runs round a band between x 35.7 and 85.7. Its corners
                    // are rounded with a radius of about 7.1, so the flat edge along y 0.0 runs
                    // only from x 42.9 to 78.6.
                    _vectors.Add(new VLine(35.7, 7.1));
                    _vectors.Add(new VCurve(37.8, 2.1, 0.0, 20.7));
                    _vectors.Add(new VCurve(42.9, 0.0, 0.0, 20.7));
                    _vectors.Add(new VLine(78.6, 0.0));
                    _vectors.Add(new VCurve(83.6, 2.1, 0.0, 20.7));
                    _vectors.Add(new VCurve(85.7, 7.1, 0.0, 20.7));
                    _vectors.Add(new VLine(85.7, 23.2));
                    _vectors.Add(new VCurve(89.0, 35.7, -25.3, -6.5));
                    _vectors.Add(new VCurve(92.9, 53.3, 11.7, 8.3));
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
                // This value must equal the number of cases in Vectors (0, 1 and 2), since callers
                // use it as their loop bound.
                return 3;
            }
        }
    }
}
