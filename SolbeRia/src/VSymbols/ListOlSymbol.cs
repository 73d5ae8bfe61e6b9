/*
 * Supplies the vector outline of the ListOl symbol as six closed shapes, one per index from 0 to
 * Count - 1. Vectors returns each one as a new list of path elements, with coordinates from 0 to
 * 100. Indices 0, 1 and 3 are irregular outlines kept to x below 21, each in its own y band.
 * Indices 2, 4 and 5 are rounded bars from x 28 to 99.8. Index order does not follow position, so
 * outlines and bars alternate.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class ListOlSymbol : AVSymbol
    {
        /// <summary>
        /// The same grouping constant as the sibling list symbols.
        /// </summary>
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TextEditorIcons; }
        }

        /// <summary>
        /// Fixed value tying this class to Symbols.ListOl.
        /// </summary>
        public override Symbols Name
        {
            get { return Symbols.ListOl; }
        }

        /// <summary>
        /// Returns a new list on each call. An Index outside 0 to 5, including a negative one,
        /// matches no case and gives an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var elms = new List<IVElement>();
            switch (Index)
            {
                // Outline in the band y 71.3 to 100, x about 0.4 to 20.7, that starts and ends at
                // (20.7, 90.4). Its curves carry varied parameters rather than the bars' repeated
                // ±1 and 20.7, and a run of straight lines passes through (1.1, 71.3) and (19.8,
                // 71.3).
                case 0:
                    elms.Add(new VMove(20.7, 90.4));
                    elms.Add(new VCurve(17.6, 97.4, 3.5, 23.1));
                    elms.Add(new VCurve(10, 100, -3.6, 18.2));
                    elms.Add(new VCurve(0.4, 96.3, 3.7, 20.6));
                    elms.Add(new VLine(3.6, 91.4));
                    elms.Add(new VCurve(9.5, 93.9, 4.4, -19.3));
                    elms.Add(new VCurve(12.4, 93.1, 3.1, -15.2));
                    elms.Add(new VCurve(13.6, 90.7, -2.5, -26.5));
                    elms.Add(new VCurve(7.7, 87.5, -24.7, -47.5));
                    elms.Add(new VLine(6.2, 84.4));
                    elms.Add(new VCurve(8, 82, -26.4, -0.8));
                    elms.Add(new VCurve(10.4, 78.9, 10.4, 2.1));
                    elms.Add(new VCurve(12.5, 76.8, 1, 2.3));
                    elms.Add(new VLine(12.5, 76.7));
                    elms.Add(new VCurve(9.8, 76.8, -17, -0.7));
                    elms.Add(new VCurve(7.1, 76.8, 17, 0.7));
                    elms.Add(new VLine(7.1, 79.8));
                    elms.Add(new VLine(1.1, 79.8));
                    elms.Add(new VLine(1.1, 71.3));
                    elms.Add(new VLine(19.8, 71.3));
                    elms.Add(new VLine(19.8, 76.2));
                    elms.Add(new VLine(14.5, 82.7));
                    elms.Add(new VCurve(19, 85.4, 2.7, 17));
                    elms.Add(new VCurve(20.7, 90.4, -1.9, 17.7));
                    elms.Add(new VClose());
                    break;

                // Outline in y 35.4 to 64.1, between the bands of cases 0 and 3. It has one flat
                // edge along y 64.1 from x 0.5 to 20.8 and is otherwise almost entirely curves,
                // each with its own parameters.
                case 1:
                    elms.Add(new VMove(20.8, 55.2));
                    elms.Add(new VLine(20.8, 64.1));
                    elms.Add(new VLine(0.5, 64.1));
                    elms.Add(new VCurve(0.2, 61.1, 17.1, 3.7));
                    elms.Add(new VCurve(1.5, 55.9, 1.5, 13));
                    elms.Add(new VCurve(4.7, 52, 3.5, 9.9));
                    elms.Add(new VCurve(8.4, 49.4, 1.6, 2.2));
                    elms.Add(new VCurve(11.5, 46.9, 5.1, -4.3));
                    elms.Add(new VCurve(12.8, 44.4, 9.8, -21));
                    elms.Add(new VCurve(12, 42.3, 6.9, -21.4));
                    elms.Add(new VCurve(9.8, 41.5, -6.7, -19.4));
                    elms.Add(new VCurve(5.3, 44.8, -12.5, -26.9));
                    elms.Add(new VLine(0.5, 41.4));
                    elms.Add(new VCurve(4.5, 37, 0.5, 15.2));
                    elms.Add(new VCurve(10.4, 35.4, -1.2, 13.8));
                    elms.Add(new VCurve(17.3, 37.7, 3.3, 18));
                    elms.Add(new VCurve(20.1, 44, -2.7, 23.4));
                    elms.Add(new VCurve(18.2, 49.2, -2, 17.8));
                    elms.Add(new VCurve(14, 52.8, 3.4, 9.4));
                    elms.Add(new VCurve(9.8, 55.6, 1.6, -4));
                    elms.Add(new VCurve(7.8, 58.6, 16.4, -20.8));
                    elms.Add(new VLine(14.9, 58.6));
                    elms.Add(new VLine(14.9, 55.2));
                    elms.Add(new VLine(20.8, 55.2));
                    elms.Add(new VClose());
                    break;

                // Bar from y 71.3 to 85.6 and x 28 to 99.8, level with case 0; it is 14.3 tall and
                // 71.8 long.
                case 2:
                    elms.Add(new VMove(99.8, 73.1));
                    elms.Add(new VLine(99.8, 83.8));
                    elms.Add(new VCurve(99.3, 85.1, -1, 20.7));
                    elms.Add(new VCurve(98, 85.6, 1, 20.7));
                    elms.Add(new VLine(29.8, 85.6));
                    elms.Add(new VCurve(28.6, 85.1, -1, 20.7));
                    elms.Add(new VCurve(28, 83.8, 1, 20.7));
                    elms.Add(new VLine(28, 73.1));
                    elms.Add(new VCurve(28.5, 71.8, 2.8, 20.7));
                    elms.Add(new VCurve(29.8, 71.3, -2.8, 20.7));
                    elms.Add(new VLine(98, 71.3));
                    elms.Add(new VCurve(99.3, 71.8, -1, 20.7));
                    elms.Add(new VCurve(99.8, 73.1, 1, 20.7));
                    elms.Add(new VClose());
                    break;

                // Outline in the lowest band, y 0 to 28.2, made mostly of straight lines. A strip
                // from y 22.7 to 28.2 spans x 2.1 to 20.9, and a narrower column between x 8.1 and
                // 14.8 reaches toward y 0.
                case 3:
                    elms.Add(new VMove(20.9, 22.7));
                    elms.Add(new VLine(20.9, 28.2));
                    elms.Add(new VLine(2.1, 28.2));
                    elms.Add(new VLine(2.1, 22.7));
                    elms.Add(new VLine(8.1, 22.7));
                    elms.Add(new VCurve(8.1, 15.8, -16.4, 0.1));
                    elms.Add(new VCurve(8.1, 9, 16.9, -0.1));
                    elms.Add(new VLine(8.1, 8.4));
                    elms.Add(new VLine(8, 8.4));
                    elms.Add(new VCurve(5.2, 11.4, -25.7, 7.7));
                    elms.Add(new VLine(1.2, 7.1));
                    elms.Add(new VLine(8.9, 0));
                    elms.Add(new VLine(14.8, 0));
                    elms.Add(new VLine(14.8, 22.7));
                    elms.Add(new VLine(20.9, 22.7));
                    elms.Add(new VClose());
                    break;

                // The same bar as case 2, 28.7 lower in y (71.3 - 42.6), and level with case 1.
                case 4:
                    elms.Add(new VMove(99.8, 44.4));
                    elms.Add(new VLine(99.8, 55.1));
                    elms.Add(new VCurve(99.3, 56.4, -1, 20.7));
                    elms.Add(new VCurve(98, 56.9, 1, 20.7));
                    elms.Add(new VLine(29.8, 56.9));
                    elms.Add(new VCurve(28.6, 56.4, -1, 20.7));
                    elms.Add(new VCurve(28, 55.1, 1, 20.7));
                    elms.Add(new VLine(28, 44.4));
                    elms.Add(new VCurve(28.5, 43.1, 2.8, 20.7));
                    elms.Add(new VCurve(29.8, 42.6, -2.8, 20.7));
                    elms.Add(new VLine(98, 42.6));
                    elms.Add(new VCurve(99.3, 43.1, -1, 20.7));
                    elms.Add(new VCurve(99.8, 44.4, 1, 20.7));
                    elms.Add(new VClose());
                    break;

                // The third bar, another 28.7 lower (42.6 - 13.9). Its band, y 13.9 to 28.2, ends
                // at the same y as case 3's outline.
                case 5:
                    elms.Add(new VMove(99.8, 15.6));
                    elms.Add(new VLine(99.8, 26.4));
                    elms.Add(new VCurve(99.3, 27.7, -1, 20.7));
                    elms.Add(new VCurve(98, 28.2, 1, 20.7));
                    elms.Add(new VLine(29.8, 28.2));
                    elms.Add(new VCurve(28.6, 27.7, -1, 20.7));
                    elms.Add(new VCurve(28, 26.4, 1, 20.7));
                    elms.Add(new VLine(28, 15.6));
                    elms.Add(new VCurve(28.6, 14.4, -1, 20.7));
                    elms.Add(new VCurve(29.8, 13.9, 1, 20.7));
                    elms.Add(new VLine(98, 13.9));
                    elms.Add(new VCurve(99.3, 14.4, -1, 20.7));
                    elms.Add(new VCurve(99.8, 15.6, 1, 20.7));
                    elms.Add(new VClose());
                    break;
            }
            // The list holds the elements in the order added: move first, close last for any valid
            // index.
            return elms;
        }

        /// <summary>
        /// Matches the six cases, 0 to 5; it has to change together with the switch.
        /// </summary>
        public override int Count
        {
            get { return 6; }
        }
    }
}
