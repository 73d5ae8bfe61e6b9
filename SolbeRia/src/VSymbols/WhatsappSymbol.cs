/*
 * Supplies the outline data for a brand symbol made of three separate figures, each built on
 * demand by Vectors from hard-coded points. Count reports how many indices Vectors answers. Every
 * call creates a new list and new elements, so no state is shared between calls or instances. Each
 * figure starts with a VMove and ends with a VClose, and every point's first two coordinates lie
 * between 0 and 100. An Index outside 0–2 matches no case and yields an empty list rather than an
 * exception.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class WhatsappSymbol : AVSymbol
    {
        /// <summary>
        /// Category and Name are constant expressions and the class holds no fields, so every
        /// instance reports the same grouping and identity.
        /// </summary>
        public override SymbolCategories Category => SymbolCategories.BrandIcons;
        public override Symbols Name => Symbols.Whatsapp;
        /// <summary>
        /// Picks one hard-coded figure by Index. The result depends only on Index, because nothing
        /// else is read.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Elements are added in path order, so reordering any Add changes the outline that is
            // traced.
            List<IVElement> vectorList = new List<IVElement>();

            switch (Index)
            {
                // Figure 0 is a closed path that starts and ends at (64.0, 55.0). It spans x
                // 26.6–76.2 and y 24.9–73.1, inside the area that figures 1 and 2 cover.
                case 0:
                    vectorList.Add(new VMove(64.0, 55.0));
                    vectorList.Add(new VCurve(70.3, 57.9, -38.9, 5.0));
                    vectorList.Add(new VCurve(76.1, 61.3, 41.5, 5.0));
                    vectorList.Add(new VCurve(76.2, 62.3, -15.5, 8.7));
                    vectorList.Add(new VCurve(75.1, 67.2, -8.6, 9.2));
                    vectorList.Add(new VCurve(70.5, 71.4, -10.5, 18.4));
                    vectorList.Add(new VCurve(64.0, 73.1, 6.8, 11.2));
                    vectorList.Add(new VCurve(51.7, 69.1, -22.9, 8.8));
                    vectorList.Add(new VCurve(40.7, 61.5, 1.3, 9.1));
                    vectorList.Add(new VCurve(31.1, 49.5, -7.0, 4.5));
                    vectorList.Add(new VCurve(26.6, 37.0, 10.6, 14.9));
                    // This is the only straight segment in figure 0: a short step at x 26.6 from y
                    // 37.0 to 36.5, between two curves.
                    vectorList.Add(new VLine(26.6, 36.5));
                    vectorList.Add(new VCurve(31.3, 26.3, -2.0, 20.6));
                    vectorList.Add(new VCurve(34.7, 24.9, 4.3, 19.3));
                    vectorList.Add(new VCurve(35.9, 25.0, -16.9, 2.8));
                    vectorList.Add(new VCurve(37.1, 25.1, 13.4, -2.9));
                    vectorList.Add(new VCurve(38.8, 25.5, 17.6, 16.6));
                    vectorList.Add(new VCurve(39.8, 27.3, -20.4, 10.6));
                    vectorList.Add(new VCurve(41.9, 32.9, -27.1, 0.5));
                    vectorList.Add(new VCurve(43.5, 37.8, 41.6, 2.8));
                    vectorList.Add(new VCurve(41.3, 41.5, -23.1, 16.1));
                    vectorList.Add(new VCurve(39.1, 44.5, 36.1, -10.3));
                    vectorList.Add(new VCurve(39.4, 45.5, -8.0, -14.0));
                    vectorList.Add(new VCurve(46.0, 54.3, -3.8, -9.6));
                    vectorList.Add(new VCurve(55.7, 60.9, -8.2, -7.1));
                    vectorList.Add(new VCurve(57.2, 61.3, 8.7, -13.1));
                    vectorList.Add(new VCurve(60.7, 58.2, -34.6, -13.8));
                    // The final curve lands exactly on the VMove point, so the outline ends where
                    // it began before VClose.
                    vectorList.Add(new VCurve(64.0, 55.0, 36.6, 12.5));
                    vectorList.Add(new VClose());
                    break;
                // Figure 1 spans x 10.3–91.5 and y 8.1–89.3, which fits inside figure 2's full
                // 0–100 extent.
                case 1:
                    vectorList.Add(new VMove(50.9, 89.3));
                    vectorList.Add(new VCurve(66.6, 86.0, 0.0, -10.3));
                    vectorList.Add(new VCurve(79.6, 77.4, 1.7, -9.6));
                    vectorList.Add(new VCurve(88.2, 64.4, -1.7, -9.6));
                    vectorList.Add(new VCurve(91.5, 48.7, 0.0, -10.3));
                    vectorList.Add(new VCurve(88.2, 33.0, 0.0, -10.3));
                    vectorList.Add(new VCurve(79.6, 20.0, 1.7, -9.6));
                    vectorList.Add(new VCurve(66.6, 11.4, -1.7, -9.6));
                    vectorList.Add(new VCurve(50.9, 8.1, 0.0, -10.3));
                    vectorList.Add(new VCurve(35.2, 11.4, 0.0, -10.3));
                    vectorList.Add(new VCurve(22.2, 20.0, 1.7, -9.6));
                    vectorList.Add(new VCurve(13.6, 33.0, -1.7, -9.6));
                    vectorList.Add(new VCurve(10.3, 48.7, 0.0, -10.3));
                    vectorList.Add(new VCurve(18.1, 72.5, -0.1, -16.3));
                    // These two straight lines form a pointed tail whose tip is (13.0, 87.5),
                    // before the last curve rejoins the start at (50.9, 89.3).
                    vectorList.Add(new VLine(13.0, 87.5));
                    vectorList.Add(new VLine(28.6, 82.6));
                    vectorList.Add(new VCurve(50.9, 89.3, 0.3, -15.0));
                    vectorList.Add(new VClose());
                    break;
                // Figure 2 is the largest outline, reaching both bounds: x 0.4 to 99.6 and y 0.0
                // to 100.0.
                case 2:
                    vectorList.Add(new VMove(50.9, 0.0));
                    vectorList.Add(new VCurve(69.8, 3.9, 0.2, 10.3));
                    vectorList.Add(new VCurve(85.3, 14.3, 1.6, 9.6));
                    vectorList.Add(new VCurve(95.7, 29.8, -1.6, 9.6));
                    vectorList.Add(new VCurve(99.6, 48.7, -0.2, 10.3));
                    vectorList.Add(new VCurve(95.7, 67.6, 0.2, 10.3));
                    vectorList.Add(new VCurve(85.3, 83.1, 1.6, 9.6));
                    vectorList.Add(new VCurve(69.8, 93.5, -1.6, 9.6));
                    vectorList.Add(new VCurve(50.9, 97.4, -0.2, 10.3));
                    vectorList.Add(new VCurve(27.3, 91.3, 0.1, 12.9));
                    // The tail tip (0.4, 100.0) is the extreme corner of the whole symbol. Moving
                    // it changes the symbol's overall extent.
                    vectorList.Add(new VLine(0.4, 100.0));
                    vectorList.Add(new VLine(9.2, 73.8));
                    vectorList.Add(new VCurve(2.2, 48.7, -0.4, 14.0));
                    vectorList.Add(new VCurve(6.1, 29.8, 0.2, 10.3));
                    vectorList.Add(new VCurve(16.5, 14.3, 1.6, 9.6));
                    vectorList.Add(new VCurve(32.0, 3.9, -1.6, 9.6));
                    vectorList.Add(new VCurve(50.9, 0.0, -0.2, 10.3));
                    vectorList.Add(new VClose());
                    break;
            }
            // Returned as built; for an Index with no case this is the empty list.
            return vectorList;
        }
        /// <summary>
        /// Must equal the number of case labels in Vectors (0, 1, 2). Raising it without adding a
        /// case makes the extra index return an empty list.
        /// </summary>
        public override int Count => 3;
    }
}
