/*
 * Supplies the Xing brand glyph as two closed strokes. Vectors builds a new list for index 0 or 1,
 * and any other index returns an empty list. With no surrounding frame, the strokes use more of
 * the 0 to 100 range than in XingSquareSymbol. Part 1 spans y 0 to 100, where the square version
 * spans 8.3 to 91.7.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class XingSymbol : AVSymbol {
        public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }

        public override Symbols Name { get { return Symbols.Xing; } }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> Elements = new List<IVElement>();

            switch (Index) {
                // Part 0 is the smaller left stroke. It spans x 7.7 to 43.5 and y 19.7 to 70.1,
                // with its bend at (23, 39.7).
                case 0: {
                        Elements.Add(new VMove(43.5, 39.7));
                        Elements.Add(new VCurve(28, 67.3, -46.1, 0));
                        Elements.Add(new VCurve(24, 70.1, 11, 27.6));
                        Elements.Add(new VLine(9.6, 70.1));
                        Elements.Add(new VCurve(7.7, 69, 2.1, 28.6));
                        Elements.Add(new VCurve(7.7, 66.9, -2.8, 27.8));
                        Elements.Add(new VLine(23, 39.8));
                        Elements.Add(new VCurve(23, 39.7, -50, -100));
                        Elements.Add(new VLine(13.3, 22.9));
                        Elements.Add(new VCurve(13.2, 20.6, 10.3, 30.8));
                        Elements.Add(new VCurve(15.1, 19.7, -8.9, 27.6));
                        Elements.Add(new VLine(29.6, 19.7));
                        Elements.Add(new VCurve(33.6, 22.4, -8.6, 28.2));
                        Elements.Add(new VClose());
                        break;
                    }
                // Part 1 is the tall right stroke. It starts near its top right at (92.2, 0.9) and
                // turns at (60.3, 59.6) into a lower leg that reaches y 100.
                case 1: {
                        Elements.Add(new VMove(92.2, 0.9));
                        Elements.Add(new VCurve(92.2, 3.1, -6.8, 29.7));
                        Elements.Add(new VLine(60.3, 59.6));
                        Elements.Add(new VLine(60.3, 59.7));
                        Elements.Add(new VLine(80.6, 96.9));
                        Elements.Add(new VCurve(80.7, 99.1, 4.8, 28.2));
                        Elements.Add(new VCurve(78.7, 100, -6.4, 26.4));
                        Elements.Add(new VLine(64.3, 100));
                        Elements.Add(new VCurve(60.3, 97.3, -6.6, 29.6));
                        Elements.Add(new VLine(39.8, 59.7));
                        Elements.Add(new VCurve(71.9, 2.7, -46.6, 0));
                        Elements.Add(new VCurve(75.8, 0, 9.2, 28.7));
                        Elements.Add(new VLine(90.4, 0));
                        Elements.Add(new VCurve(92.2, 0.9, 7.5, 27.8));
                        Elements.Add(new VClose());
                        break;
                    }
            }

            return Elements;
        }

        /// <summary>
        /// Matches the two switch cases, 0 and 1.
        /// </summary>
        public override int Count { get { return 2; } }
    }
}
