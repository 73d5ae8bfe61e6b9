/*
 * Supplies the Yahoo brand glyph as one closed outline. Count is 1 and only index 0 yields
 * elements. Any other index, negative or larger, returns an empty list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class YahooSymbol : AVSymbol {
        public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }

        public override Symbols Name { get { return Symbols.Yahoo; } }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> Elements = new List<IVElement>();

            switch (Index) {
                // The outline starts at the right edge of the stem (55.5, 57.5) and drops to the
                // stem's foot at y 100, which runs from x 43.6 to 56.2 (12.6 wide). It then rises
                // along the left arm to y 0 at x 10.4 and 23.6 and comes back to the joint near
                // (49.9, 44.1). Finally it goes out along the right arm to y 0 at x 76.3 and 89.6
                // and returns down to its start.
                case 0: {
                        Elements.Add(new VMove(55.5, 57.5));
                        Elements.Add(new VLine(56.2, 100));
                        Elements.Add(new VCurve(49.9, 99.3, 9.5, -4.2));
                        Elements.Add(new VCurve(43.6, 100, -11.4, -4));
                        Elements.Add(new VLine(44.4, 57.5));
                        Elements.Add(new VCurve(34.3, 39.8, -26.6, 0.2));
                        Elements.Add(new VCurve(21.3, 17.2, 10.2, -0.5));
                        Elements.Add(new VCurve(10.4, 0, 0.7, -1.3));
                        Elements.Add(new VCurve(16.9, 0.9, 4.6, -6.3));
                        Elements.Add(new VCurve(23.6, 0, -12, -5.1));
                        Elements.Add(new VCurve(31.6, 13.8, -1.9, -0.5));
                        Elements.Add(new VCurve(41.6, 30.4, -7.3, -0.3));
                        Elements.Add(new VCurve(49.9, 44.1, 19.6, 0));
                        Elements.Add(new VCurve(56.5, 33.4, -15.8, 0.3));
                        Elements.Add(new VCurve(63.6, 22, 11.4, -0.2));
                        Elements.Add(new VCurve(69.9, 11.4, -8, -0.5));
                        Elements.Add(new VCurve(76.3, 0, 4.6, -0.8));
                        Elements.Add(new VCurve(82.8, 0.8, 1.3, -6.4));
                        Elements.Add(new VCurve(89.6, 0, -1.6, -5.9));
                        Elements.Add(new VLine(89.6, 0));
                        Elements.Add(new VCurve(86, 5.3, -5.1, -1.2));
                        Elements.Add(new VCurve(83, 10, 13.5, -0.7));
                        Elements.Add(new VCurve(79.6, 15.8, -19.6, -0.3));
                        Elements.Add(new VCurve(76.7, 20.9, 29.7, 0.1));
                        Elements.Add(new VCurve(55.5, 57.5, -9.2, -0.3));
                        Elements.Add(new VClose());
                        break;
                    }
            }

            return Elements;
        }

        /// <summary>
        /// Matches the single switch case, 0.
        /// </summary>
        public override int Count { get { return 1; } }
    }
}
