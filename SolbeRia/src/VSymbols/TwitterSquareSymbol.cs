/*
 * Supplies a BrandIcons symbol as two closed paths: index 0 is a curved glyph and index 1 a
 * rounded square spanning 0 to 100 on both axes. The glyph's points stay within x 16.7 to 83.3 and
 * y 25 to 79.2, so it lies inside the square. Vectors builds a new list per call, Count reports
 * both indices, and any other index gives an empty list.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class TwitterSquareSymbol : AVSymbol
    {
        #region Vectors

        public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }

        public override Symbols Name  { get { return Symbols.TwitterSquare; } }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Elements = new List<IVElement>();
            // Index values other than 0 and 1 skip both cases and return the empty list.
            switch (Index)
            {
                case 0:
                    // The glyph path starts and ends at (83.3, 31.4); the final VCurve returns
                    // there before VClose.
                    Elements.Add(new VMove(83.3, 31.4));
                    Elements.Add(new VCurve(75.5, 33.6, -1.7, 7.1));
                    Elements.Add(new VCurve(81.5, 26d, -0.7, -19d));
                    Elements.Add(new VCurve(72.8, 29.3, 1.8, 8.6));
                    Elements.Add(new VCurve(62.8, 25d, -0.7, -21.9));
                    Elements.Add(new VCurve(53.2, 29d, 0d, -20.7));
                    Elements.Add(new VCurve(49.2, 38.7, 0d, -20.7));
                    Elements.Add(new VCurve(49.5, 41.8, 9.8, -6.2));
                    Elements.Add(new VCurve(33.7, 37.6, 0.4, 10.7));
                    Elements.Add(new VCurve(21.2, 27.5, 0.4, 10.5));
                    Elements.Add(new VCurve(19.3, 34.4, 0.8, -13.4));
                    Elements.Add(new VCurve(25.3, 45.8, 1.3, -26.7));
                    Elements.Add(new VCurve(18.8, 44.1, -5.7, 10.5));
                    // A straight step of only 0.1, from y 44.1 to y 44.2 at x 18.8, sits between
                    // two curves.
                    Elements.Add(new VLine(18.8, 44.2));
                    Elements.Add(new VCurve(22d, 52.9, -0.7, -18.5));
                    Elements.Add(new VCurve(30d, 57.6, 1d, -17.5));
                    Elements.Add(new VCurve(26.7, 58.1, 7.9, 6.6));
                    Elements.Add(new VCurve(24.2, 57.9, -17d, 3.4));
                    Elements.Add(new VCurve(29d, 64.6, -0.4, -15.3));
                    Elements.Add(new VCurve(36.9, 67.4, -0.2, -16.5));
                    Elements.Add(new VCurve(19.9, 73.2, 0.3, 17.1));
                    Elements.Add(new VCurve(16.7, 73d, 1.8, 3.1));
                    Elements.Add(new VCurve(37.6, 79.2, 0.2, -14.5));
                    Elements.Add(new VCurve(51.3, 76.9, 1.9, -8.8));
                    Elements.Add(new VCurve(62.2, 70.7, 3.3, -9d));
                    Elements.Add(new VCurve(70.1, 61.8, -0.2, -7.3));
                    Elements.Add(new VCurve(75d, 51.2, 1.3, -7.4));
                    Elements.Add(new VCurve(76.6, 40.2, 1.2, -7.1));
                    Elements.Add(new VCurve(76.5, 38.5, 16.6, -2.5));
                    Elements.Add(new VCurve(83.3, 31.4, 0.3, -9.4));
                    Elements.Add(new VClose());
                    break;
                case 1:
                    // Rounded square: the straight edges run between 18.7 or 18.8 and 81.2 on each
                    // axis. Each corner uses two VCurves through a point such as (94.5, 94.5),
                    // with trailing arguments (-0.1, 20.7) and then (0.1, 20.7).
                    Elements.Add(new VMove(100d, 18.7));
                    Elements.Add(new VLine(100d, 81.2));
                    // The x values mirror about 50 (18.8 with 81.2, 5.5 with 94.5), so a corner
                    // change needs its partner changed too.
                    Elements.Add(new VCurve(94.5, 94.5, -0.1, 20.7));
                    Elements.Add(new VCurve(81.2, 100d, 0.1, 20.7));
                    Elements.Add(new VLine(18.8, 100d));
                    Elements.Add(new VCurve(5.5, 94.5, -0.1, 20.7));
                    Elements.Add(new VCurve(0d, 81.2, 0.1, 20.7));
                    Elements.Add(new VLine(0d, 18.7));
                    Elements.Add(new VCurve(5.5, 5.5, -0.1, 20.7));
                    Elements.Add(new VCurve(18.8, 0d, 0.1, 20.7));
                    Elements.Add(new VLine(81.2, 0d));
                    Elements.Add(new VCurve(94.5, 5.5, -0.1, 20.7));
                    Elements.Add(new VCurve(100d, 18.7, 0.1, 20.7));
                    Elements.Add(new VClose());
                    break;
            }
            return Elements;
        }

        /// <summary>
        /// Equals the two case labels in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 2; }
        }
        #endregion Vectors
    }
}
