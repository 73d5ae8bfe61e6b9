/*
 * Supplies a brand symbol as three closed parts that Vectors rebuilds from fixed coordinates on
 * each call. Index 0 and Index 1 give two small shapes centred near y = 56.5 that mirror each
 * other across x ≈ 66.05. Index 2 gives one long outline spanning x = 0 to 100, and any other
 * Index returns an empty list. Count is 3 to match the cases.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class a500pxSymbol : AVSymbol
    {
        public override Symbols Name => Symbols.a500px;

        public override SymbolCategories Category => SymbolCategories.BrandIcons;

        /// <summary>
        /// Every call allocates a new list, so whatever a caller does with it never reaches later
        /// calls. Each non-empty result opens with a VMove and ends with a VClose.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var L = new List<IVElement>();

            switch (Index)
            {
                // Case 0 spans x 40.8 to 60.4 and y 48.6 to 64.4. Its first half runs at y below
                // 56.5, from the right tip near (60.3, 56.4) to the left end at (40.8, 56.5).
                case 0:
                    L.Add(new VMove(60.4, 56.5));
                    L.Add(new VLine(60.4, 56.5));
                    L.Add(new VLine(60.3, 56.4));
                    L.Add(new VCurve(58.8, 54.8, -4.1, -2.3));
                    L.Add(new VCurve(56.1, 52.3, -17.6, -1.4));
                    L.Add(new VCurve(52.1, 49.6, 0.7, -7));
                    L.Add(new VCurve(47.9, 48.6, 5.7, -11.1));
                    L.Add(new VCurve(44.3, 49.5, 4.2, -14));
                    L.Add(new VCurve(42.1, 51.8, 3.4, -14.4));
                    L.Add(new VCurve(41.1, 54.4, 7, -4.9));
                    L.Add(new VCurve(40.8, 56.5, 6.7, -6.4));
                    L.Add(new VLine(40.8, 56.5));
                    L.Add(new VLine(40.8, 56.5));
                    // The second half revisits the first half's x values in reverse with y
                    // mirrored about roughly 56.45, so (41.1, 54.4) pairs with (41.1, 58.6).
                    L.Add(new VCurve(41.1, 58.6, -7.2, -6.2));
                    L.Add(new VCurve(42.1, 61.1, -6.3, -5.2));
                    L.Add(new VCurve(44.3, 63.4, -3.7, -14.2));
                    L.Add(new VCurve(47.9, 64.4, -4.2, -14));
                    L.Add(new VCurve(52.1, 63.3, -5.7, -11.1));
                    L.Add(new VCurve(56.1, 60.6, -1, -7.1));
                    L.Add(new VCurve(58.8, 58.1, 19, -1.3));
                    L.Add(new VCurve(60.3, 56.5, 1.3, -2.1));
                    L.Add(new VClose());
                    break;
                // Case 1 is case 0 reflected across x ≈ 66.05, with each x mapping to about 132.1
                // − x: 40.8 becomes 91.3 and 47.9 becomes 84.2. Its curves reuse case 0's trailing
                // argument pairs, for example (-4.1, -2.3).
                case 1:
                    L.Add(new VMove(91.3, 56.5));
                    L.Add(new VCurve(91, 54.4, -6.7, -6.4));
                    L.Add(new VCurve(90, 51.8, -7, -4.9));
                    L.Add(new VCurve(87.8, 49.5, -3.4, -14.4));
                    L.Add(new VCurve(84.2, 48.6, -4.2, -14));
                    L.Add(new VCurve(80, 49.6, -5.7, -11.1));
                    L.Add(new VCurve(75.9, 52.3, -1, -7.1));
                    L.Add(new VCurve(73.2, 54.8, 19, -1.3));
                    L.Add(new VCurve(71.7, 56.4, 1.3, -2.1));
                    L.Add(new VLine(71.7, 56.5));
                    L.Add(new VLine(71.7, 56.5));
                    L.Add(new VLine(71.7, 56.5));
                    L.Add(new VLine(71.7, 56.5));
                    L.Add(new VCurve(73.2, 58.1, -4.1, -2.3));
                    L.Add(new VCurve(76, 60.6, -17.6, -1.4));
                    L.Add(new VCurve(80, 63.3, 0.7, -7));
                    L.Add(new VCurve(84.2, 64.4, 5.7, -11.1));
                    L.Add(new VCurve(87.8, 63.4, 4.2, -14));
                    L.Add(new VCurve(90, 61.1, 3.7, -14.2));
                    L.Add(new VCurve(91, 58.6, 6.3, -5.2));
                    L.Add(new VCurve(91.3, 56.5, 7.2, -6.2));
                    L.Add(new VClose());
                    break;
                // Case 2 starts at (100, 56.3) and runs leftward along its larger-y side to (0,
                // 59.1). That side reaches y = 73.4 at x = 84.1, 47.9 and 17.
                case 2:
                    L.Add(new VMove(100, 56.3));
                    L.Add(new VCurve(99, 62.3, -1.3, 8.5));
                    L.Add(new VCurve(96, 67.8, 0.1, 8));
                    L.Add(new VCurve(91, 71.8, -2.8, 11.5));
                    L.Add(new VCurve(84.1, 73.4, -2, 11.8));
                    L.Add(new VCurve(78.3, 72.4, -0.8, 8.8));
                    L.Add(new VCurve(73.3, 69.8, 4.6, 7));
                    L.Add(new VCurve(69.7, 66.8, 3.6, 3.2));
                    L.Add(new VCurve(67.1, 64.2, 10.8, 1.4));
                    // The outline pulls in to (66, 63.2) between the two right-hand arcs, near the
                    // x where cases 0 and 1 mirror each other, and it pulls in again at (33.1,
                    // 63.2) further left.
                    L.Add(new VCurve(66, 63.2, 43.8, -5.9));
                    L.Add(new VCurve(65, 64.2, -43.8, -6.7));
                    L.Add(new VCurve(62.6, 66.8, -11.4, 2.6));
                    L.Add(new VCurve(59.1, 69.8, -4.2, 3.3));
                    L.Add(new VCurve(54.1, 72.4, -5.6, 7.7));
                    L.Add(new VCurve(47.9, 73.4, -0.8, 8.5));
                    L.Add(new VCurve(42.5, 72.4, 0.9, 9.3));
                    L.Add(new VCurve(38.3, 70.1, 6.1, 8.1));
                    L.Add(new VCurve(35.4, 67.2, 2.3, 4.9));
                    L.Add(new VCurve(33.7, 64.6, 12.3, 5));
                    L.Add(new VCurve(33.1, 63.2, 28.6, 8.2));
                    L.Add(new VCurve(32.7, 64.3, -22.6, 8.8));
                    L.Add(new VCurve(31.7, 66.3, -10.9, 2.8));
                    L.Add(new VCurve(29.6, 68.7, -6.8, 6.9));
                    L.Add(new VCurve(26.6, 71, -2.4, 4.4));
                    L.Add(new VCurve(22.4, 72.7, -7, 7.6));
                    L.Add(new VCurve(17, 73.4, -2.8, 6.5));
                    L.Add(new VCurve(11.4, 72.7, 3.8, 6.4));
                    L.Add(new VCurve(7.1, 71, 7, 7.1));
                    L.Add(new VCurve(4, 68.6, 0.7, 6.6));
                    L.Add(new VCurve(2, 65.8, 6.1, 6.4));
                    L.Add(new VCurve(0.8, 63, 0.9, 4.7));
                    L.Add(new VCurve(0.2, 60.7, 11.1, 3.6));
                    L.Add(new VCurve(0, 59.1, 9.3, 3.9));
                    // From (0, 59.1) a short straight step to (9.4, 59.1) starts an inner curve
                    // through (17, 66.1), (25.3, 56.7) and (17, 48.4) that ends at (9.9, 51.9).
                    L.Add(new VLine(9.4, 59.1));
                    L.Add(new VCurve(11.5, 63.8, -7.6, -19.3));
                    L.Add(new VCurve(17, 66.1, -2.1, -21.7));
                    L.Add(new VCurve(22.9, 63.2, -2.9, -23.4));
                    L.Add(new VCurve(25.3, 56.7, 2, -18));
                    L.Add(new VCurve(23, 50.8, 1.2, -19.5));
                    L.Add(new VCurve(17, 48.4, -3.4, -21.9));
                    L.Add(new VCurve(16.4, 48.4, -11.6, -1.5));
                    L.Add(new VCurve(15.1, 48.6, -24.6, -2.5));
                    L.Add(new VCurve(13.2, 49.1, 2.3, -4.1));
                    L.Add(new VCurve(11.4, 50.2, -6.7, -7.4));
                    L.Add(new VCurve(9.9, 51.9, 1.8, -11));
                    // This straight run goes (9.9, 51.9) → (1.5, 51.9) → (5.9, 26.6) → (32, 26.6)
                    // → (32, 34.2) → (12.7, 34.2). Its y = 26.6 is the smallest y in the symbol.
                    L.Add(new VLine(1.5, 51.9));
                    L.Add(new VLine(5.9, 26.6));
                    L.Add(new VLine(32, 26.6));
                    L.Add(new VLine(32, 34.2));
                    L.Add(new VLine(12.7, 34.2));
                    // From (12.7, 34.2) the outline curves to (10.9, 44.9) and then across the
                    // smaller-y side. There its arcs reach y = 39.4 above x = 47.9 and 84.1, and
                    // they return to y = 50 at x = 33.1 and 66.
                    L.Add(new VCurve(10.9, 44.9, 14.2, -0.3));
                    L.Add(new VCurve(11.7, 44.4, -35, -11.8));
                    L.Add(new VCurve(13, 43.1, -7.6, 3));
                    L.Add(new VCurve(15.8, 41.9, -16.7, 9.3));
                    L.Add(new VCurve(20.5, 41.3, -6.6, 6.8));
                    L.Add(new VCurve(25.5, 42.2, 2.7, 9.5));
                    L.Add(new VCurve(29.1, 44.4, 7.3, 9.5));
                    L.Add(new VCurve(31.3, 46.9, 3.8, 4.8));
                    L.Add(new VCurve(32.6, 49.1, 11.4, 3.9));
                    L.Add(new VCurve(33.1, 50, 48, -3.8));
                    L.Add(new VCurve(33.7, 48.9, -48.4, -3.1));
                    L.Add(new VCurve(35.3, 46.2, -10.9, 3.7));
                    L.Add(new VCurve(37.9, 43.1, -4.2, 4.5));
                    L.Add(new VCurve(42.1, 40.5, -6.7, 9.9));
                    L.Add(new VCurve(47.9, 39.4, -2.3, 9.8));
                    L.Add(new VCurve(54, 40.5, -0.3, 8.8));
                    L.Add(new VCurve(59, 43.1, 5.4, 7.4));
                    L.Add(new VCurve(62.6, 46.2, 3.5, 3.3));
                    L.Add(new VCurve(65.1, 48.9, 11.6, 2.8));
                    L.Add(new VCurve(66, 50, 48, -2.3));
                    L.Add(new VCurve(66.9, 48.9, -46, -4.5));
                    L.Add(new VCurve(69.4, 46.2, -11.3, 2.8));
                    L.Add(new VCurve(73, 43.1, -4.1, 3.2));
                    L.Add(new VCurve(78, 40.5, -5, 7.4));
                    L.Add(new VCurve(84.1, 39.4, 0.2, 8.9));
                    L.Add(new VCurve(91.2, 40.9, 3.5, 11.4));
                    L.Add(new VCurve(96.2, 45, 2.9, 12.3));
                    L.Add(new VCurve(99, 50.4, 0.6, 8.1));
                    // The last curve ends on the VMove point (100, 56.3) before the VClose.
                    L.Add(new VCurve(100, 56.3, 0.2, 8));
                    L.Add(new VClose());
                    break;
                // An Index outside 0 to 2 returns the empty list.
                default:
                    break;
            }

            return L;
        }

        /// <summary>
        /// Matches the three cases above.
        /// </summary>
        public override int Count => 3;
    }
}
