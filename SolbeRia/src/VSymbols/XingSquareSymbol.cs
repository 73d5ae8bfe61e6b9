/*
 * Supplies the square Xing brand glyph as three closed parts. Each Vectors call builds a new list,
 * and an index outside 0 to 2 gives an empty list. Part 2 is a rounded square covering the full
 * range from 0 to 100. Parts 0 and 1 are the two strokes drawn within it.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class XingSquareSymbol : AVSymbol {
        public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }

        public override Symbols Name { get { return Symbols.XingSquare; } }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> Elements = new List<IVElement>();

            switch (Index) {
                // Part 0 is the smaller left stroke. It spans x 14.8 to 44.6 and y 24.8 to 66.7,
                // with its bend at (27.5, 41.5).
                case 0: {
                        Elements.Add(new VMove(44.6, 41.5));
                        Elements.Add(new VCurve(36.4, 27, -49.7, -0.2));
                        Elements.Add(new VCurve(33, 24.8, 8.2, -27.3));
                        Elements.Add(new VLine(21, 24.8));
                        Elements.Add(new VCurve(19.3, 25.5, 8.7, -24.8));
                        Elements.Add(new VCurve(19.4, 27.4, -9.5, -25.5));
                        Elements.Add(new VLine(27.5, 41.5));
                        Elements.Add(new VLine(27.5, 41.5));
                        Elements.Add(new VLine(14.8, 64.1));
                        Elements.Add(new VCurve(14.8, 65.9, 0, -32.1));
                        Elements.Add(new VCurve(16.3, 66.7, -1.5, -27.9));
                        Elements.Add(new VLine(28.4, 66.7));
                        Elements.Add(new VCurve(31.6, 64.4, -9.2, -29.4));
                        Elements.Add(new VClose());
                        break;
                    }
                // Part 1 is the taller right stroke and runs from y 8.3 to 91.7. The matching
                // stroke in XingSymbol runs from 0 to 100, so this one keeps clear of part 2's top
                // and bottom edges.
                case 1: {
                        Elements.Add(new VMove(85.2, 9.1));
                        Elements.Add(new VCurve(83.7, 8.3, -6.7, -28.3));
                        Elements.Add(new VLine(71.5, 8.3));
                        Elements.Add(new VCurve(68.3, 10.6, -9.5, -29));
                        Elements.Add(new VLine(41.5, 58.1));
                        Elements.Add(new VCurve(58.6, 89.4, -49.6, 0));
                        Elements.Add(new VCurve(62, 91.7, 7.6, -28.5));
                        Elements.Add(new VLine(74, 91.7));
                        Elements.Add(new VCurve(75.6, 90.9, 8.5, -28.1));
                        Elements.Add(new VCurve(75.5, 89.1, -4.6, -30.2));
                        Elements.Add(new VLine(58.6, 58.1));
                        Elements.Add(new VLine(58.6, 58));
                        Elements.Add(new VLine(85.2, 10.9));
                        Elements.Add(new VCurve(85.2, 9.1, 7.1, -28.6));
                        Elements.Add(new VClose());
                        break;
                    }
                // Part 2 has straight sides that meet curved corners 18.7 to 18.8 in from each
                // edge. For example, the right side runs from y 18.7 to 81.2 before curving
                // through (94.5, 94.5) to (81.2, 100).
                case 2: {
                        Elements.Add(new VMove(100, 18.7));
                        Elements.Add(new VLine(100, 81.2));
                        Elements.Add(new VCurve(94.5, 94.5, -0.1, 20.7));
                        Elements.Add(new VCurve(81.2, 100, 0.1, 20.7));
                        Elements.Add(new VLine(18.8, 100));
                        Elements.Add(new VCurve(5.5, 94.5, -0.1, 20.7));
                        Elements.Add(new VCurve(0, 81.2, 0.1, 20.7));
                        Elements.Add(new VLine(0, 18.7));
                        Elements.Add(new VCurve(5.5, 5.5, -0.1, 20.7));
                        Elements.Add(new VCurve(18.8, 0, 0.1, 20.7));
                        Elements.Add(new VLine(81.2, 0));
                        Elements.Add(new VCurve(94.5, 5.5, -0.1, 20.7));
                        Elements.Add(new VCurve(100, 18.7, 0.1, 20.7));
                        Elements.Add(new VClose());
                        break;
                    }
            }

            return Elements;
        }

        /// <summary>
        /// Matches the three switch cases, 0 to 2.
        /// </summary>
        public override int Count { get { return 3; } }
    }
}
