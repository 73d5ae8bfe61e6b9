/*
 * Supplies a two-figure medical symbol: Vectors returns a freshly built element list for index 0
 * or 1, and Count reports 2. Figure 0 is a C-shaped band made of an outer arc and an inner arc.
 * Figure 1 is a single closed outline with a rounded cap near the top and stepped horizontal
 * ledges. Both figures use absolute coordinates within 0–100. Any other index matches no case and
 * produces an empty list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class WheelchairSymbol: AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.MedicalIcons;
        public override Symbols Name => Symbols.Wheelchair;
        /// <summary>
        /// No state is read, so the result depends only on Index.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> vectorList = new List<IVElement>();

            switch( Index)
            {
                // Figure 0 traces an outer arc from (61.8, 65.6) round to (25.3, 36.5). It then
                // steps inward and follows a tighter inner arc back. At y 67.3 the outer arc sits
                // at x 3.7 and the inner at x 11.0, giving a band about 7.3 units thick.
                case 0:
                    vectorList.Add(new VMove(61.8, 65.6));
                    // This short line joins the inner arc's end to the outer arc and forms one end
                    // of the band.
                    vectorList.Add(new VLine(67.6, 77.2));
                    vectorList.Add(new VCurve(55.7, 93.7, 0.0, 16.2));
                    vectorList.Add(new VCurve(36.4, 100.0, 0.2, 16.3));
                    vectorList.Add(new VCurve(20.1, 95.6, 0.4, 13.5));
                    vectorList.Add(new VCurve(8.1, 83.7, 0.0, 13.1));
                    vectorList.Add(new VCurve(3.7, 67.3, -0.4, 13.5));
                    vectorList.Add(new VCurve(9.7, 48.5, -0.2, 15.8));
                    vectorList.Add(new VCurve(25.3, 36.5, 0.2, 15.7));
                    // This line to (26.2, 44.0) forms the band's other end, moving from the outer
                    // arc onto the inner one.
                    vectorList.Add(new VLine(26.2, 44.0));
                    vectorList.Add(new VCurve(15.1, 53.4, 0.0, -14.8));
                    vectorList.Add(new VCurve(11.0, 67.3, 0.1, -14.9));
                    vectorList.Add(new VCurve(18.5, 85.3, -0.2, -20.7));
                    vectorList.Add(new VCurve(36.4, 92.7, 0.2, -20.7));
                    vectorList.Add(new VCurve(49.7, 89.0, 0.3, -14.1));
                    vectorList.Add(new VCurve(59.0, 79.1, -0.1, -13.7));
                    vectorList.Add(new VCurve(61.8, 65.6, -0.3, -14.3));
                    vectorList.Add(new VClose());
                    break;
                // Figure 1 is one closed outline. It runs from (93.0, 71.3) along a diagonal to a
                // horizontal at y 56.4, then up to a rounded cap between y 0.0 and 18.1. It
                // returns through ledges at y 34.5, 41.8 and 49.1.
                case 1:
                    vectorList.Add(new VMove(93.0, 71.3));
                    vectorList.Add(new VLine(96.3, 77.8));
                    vectorList.Add(new VLine(81.7, 85.1));
                    vectorList.Add(new VCurve(80.1, 85.5, -2.1, 12.6));
                    vectorList.Add(new VCurve(76.8, 83.5, 1.0, 31.3));
                    vectorList.Add(new VLine(63.3, 56.4));
                    vectorList.Add(new VLine(36.4, 56.4));
                    vectorList.Add(new VCurve(34.0, 55.4, -0.9, 19.1));
                    vectorList.Add(new VCurve(32.8, 53.1, 0.7, 18.8));
                    // This line up to (27.4, 8.9) reaches the cap. The next seven curves go round
                    // it and end at (35.8, 18.1).
                    vectorList.Add(new VLine(27.4, 8.9));
                    vectorList.Add(new VCurve(27.7, 6.5, -13.3, 10.0));
                    vectorList.Add(new VCurve(30.9, 1.8, -0.2, 17.4));
                    vectorList.Add(new VCurve(36.4, 0.0, -0.4, 16.4));
                    vectorList.Add(new VCurve(42.9, 2.7, -0.2, 20.7));
                    vectorList.Add(new VCurve(45.5, 9.1, 0.2, 20.7));
                    vectorList.Add(new VCurve(42.6, 15.8, -0.9, 21.7));
                    vectorList.Add(new VCurve(35.8, 18.1, 1.2, 22.7));
                    // The notch between y 34.5 and 41.8 extends out to x 61.9. The two lines share
                    // that x value, which keeps the notch's outer edge vertical.
                    vectorList.Add(new VLine(37.9, 34.5));
                    vectorList.Add(new VLine(61.9, 34.5));
                    vectorList.Add(new VLine(61.9, 41.8));
                    vectorList.Add(new VLine(38.8, 41.8));
                    vectorList.Add(new VLine(39.7, 49.1));
                    vectorList.Add(new VLine(65.5, 49.1));
                    vectorList.Add(new VCurve(68.8, 51.1, 1.0, 31.3));
                    vectorList.Add(new VLine(81.7, 76.9));
                    vectorList.Add(new VClose());
                    break;
            }
            // Empty when Index is outside 0–1.
            return vectorList;
        }

        /// <summary>
        /// Kept in step with the two case labels in Vectors.
        /// </summary>
        public override int Count { get { return 2; } }
    }
}
