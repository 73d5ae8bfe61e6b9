/*
 * Supplies one closed vector outline for a glyph in the BrandIcons category, built as a fresh list
 * of move, line and curve elements on each call. Vectors yields that outline only for Index 0, and
 * Count reports that single index.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class TumblrSymbol : AVSymbol
    {
        #region Vectors

        /// <summary>
        /// Fixed values: every instance reports the same category and name.
        /// </summary>
        public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }

        public override Symbols Name  { get { return Symbols.Tumblr; } }

        /// <summary>
        /// A new list is built per call, so changing a returned list does not affect later calls;
        /// any Index other than 0 gets an empty list rather than an error.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Elements = new List<IVElement>();
            if (Index == 0)
            {
                // The outline starts and ends at (73.9, 79.8): the last VCurve returns to this
                // point before VClose.
                Elements.Add(new VMove(73.9, 79.8));
                Elements.Add(new VLine(78.7, 94d));
                Elements.Add(new VCurve(72d, 98d, -20.8, 14.2));
                Elements.Add(new VCurve(61.4, 99.9, 1.2, 8.3));
                Elements.Add(new VCurve(50d, 98.3, 3.5, 8.3));
                Elements.Add(new VCurve(41.4, 93.9, 5.8, 9.4));
                Elements.Add(new VCurve(35.7, 87.5, 0.3, 7.7));
                Elements.Add(new VCurve(32.4, 80.3, 3.6, 7.7));
                Elements.Add(new VCurve(31.4, 73.2, 1.8, 6.7));
                // The left stem runs up at x 31.4 to y 40.6, then the crossbar steps out to x 21.3
                // and climbs to y 27.7 before the curved top edge begins.
                Elements.Add(new VLine(31.4, 40.6));
                Elements.Add(new VLine(21.3, 40.6));
                Elements.Add(new VLine(21.3, 27.7));
                Elements.Add(new VCurve(29.1, 23.5, 1.7, -7.7));
                Elements.Add(new VCurve(34.5, 18.1, 5.6, -7.2));
                Elements.Add(new VCurve(38d, 12d, -1.2, -5.6));
                Elements.Add(new VCurve(40d, 6d, 7.6, -4.5));
                Elements.Add(new VCurve(40.9, 0.7, -0.4, -2.9));
                Elements.Add(new VCurve(41.2, 0.2, 0.8, 15.1));
                Elements.Add(new VCurve(41.7, 0d, 6.2, 20.4));
                // The top edge is a straight run from x 41.7 to 56.3 at y 0; from there the right
                // side drops to y 25.5 and steps out to the crossbar's right end at x 76.3.
                Elements.Add(new VLine(56.3, 0d));
                Elements.Add(new VLine(56.3, 25.5));
                Elements.Add(new VLine(76.3, 25.5));
                Elements.Add(new VLine(76.3, 40.6));
                // The stem comes back in at x 56.2, 0.1 left of the 56.3 used above, and runs down
                // to y 71.7 before the curves lead back to the start point.
                Elements.Add(new VLine(56.2, 40.6));
                Elements.Add(new VLine(56.2, 71.7));
                Elements.Add(new VCurve(56.6, 75d, 2.9, -6.1));
                Elements.Add(new VCurve(58d, 78.2, -3.7, -7.5));
                Elements.Add(new VCurve(61d, 80.7, -4.7, -15.5));
                Elements.Add(new VCurve(65.8, 81.5, -7d, -11d));
                Elements.Add(new VCurve(73.9, 79.8, 5.9, -10.6));
                Elements.Add(new VClose());
            }
            return Elements;
        }

        /// <summary>
        /// Matches the single Index value that Vectors fills.
        /// </summary>
        public override int Count
        {
            get { return 1; }
        }
        #endregion Vectors
    }
}
