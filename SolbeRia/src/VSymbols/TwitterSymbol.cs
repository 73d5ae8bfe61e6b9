/*
 * Supplies a single closed curved glyph for the BrandIcons category. Vectors fills the list only
 * for Index 0, matching Count, and returns an empty list for any other index. The points span the
 * full x range 0 to 100 and y 9.4 to 90.6.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class TwitterSymbol : AVSymbol
    {
        #region Vectors

        public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }

        public override Symbols Name  { get { return Symbols.Twitter; } }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A fresh list is made on each call, so callers never share one instance.
            List<IVElement> Elements = new List<IVElement>();
            if (Index == 0)
            {
                // The path starts and ends at (100, 19); the last VCurve returns here before
                // VClose.
                Elements.Add(new VMove(100d, 19d));
                Elements.Add(new VCurve(89.7, 29.6, 0.3, 8.7));
                Elements.Add(new VCurve(89.8, 32.3, -16.6, 1.6));
                Elements.Add(new VCurve(87.4, 48.8, -1d, 7.2));
                Elements.Add(new VCurve(80d, 64.5, -1.3, 7.3));
                Elements.Add(new VCurve(68.3, 77.9, 0.2, 7.2));
                Elements.Add(new VCurve(52d, 87.2, -3.4, 9.1));
                Elements.Add(new VCurve(31.5, 90.6, -1.8, 8.7));
                Elements.Add(new VCurve(0d, 81.4, 0.3, 14.7));
                Elements.Add(new VCurve(4.9, 81.7, -5d, -2.8));
                Elements.Add(new VCurve(30.4, 72.9, 0.2, -17.3));
                Elements.Add(new VCurve(18.5, 68.8, 0.3, 16.2));
                Elements.Add(new VCurve(11.2, 58.7, 0.6, 15.9));
                Elements.Add(new VCurve(15.1, 59d, 4.4, -3.7));
                Elements.Add(new VCurve(20.5, 58.3, -0.2, -6.4));
                Elements.Add(new VCurve(8.7, 51.2, -0.2, 17.6));
                Elements.Add(new VCurve(4.1, 38.2, -0.5, 18.1));
                // A short straight step of 0.3 at x 4.1, from y 38.2 to y 37.9, sits between two
                // curves.
                Elements.Add(new VLine(4.1, 37.9));
                Elements.Add(new VCurve(13.3, 40.5, -0.1, -12d));
                Elements.Add(new VCurve(6.7, 33.2, -0.6, 12.2));
                Elements.Add(new VCurve(4.2, 23.5, -0.6, 12.8));
                Elements.Add(new VCurve(7d, 13.1, 0.3, 13.6));
                Elements.Add(new VCurve(25.7, 28.3, -0.4, -10.5));
                Elements.Add(new VCurve(49.2, 34.6, -0.4, -10.8));
                Elements.Add(new VCurve(48.7, 29.9, 1.9, 5.2));
                // These curves round the top through (54.7, 15.4) and (69.2, 9.4), the lowest y in
                // the path.
                Elements.Add(new VCurve(54.7, 15.4, 0.1, 20.7));
                Elements.Add(new VCurve(69.2, 9.4, -0.1, 20.7));
                Elements.Add(new VCurve(84.2, 15.9, 0d, 21.6));
                // Two tips near the upper right, at (97.2, 10.9) and the start point (100, 19),
                // are joined by a curve dipping in to (88.2, 22.2).
                Elements.Add(new VCurve(97.2, 10.9, -0.1, -8.7));
                Elements.Add(new VCurve(88.2, 22.2, -0.4, 18.8));
                Elements.Add(new VCurve(100d, 19d, -2d, -7.5));
                Elements.Add(new VClose());
            }
            return Elements;
        }

        /// <summary>
        /// A single path, so only Index 0 produces elements.
        /// </summary>
        public override int Count
        {
            get { return 1; }
        }
        #endregion Vectors
    }
}
