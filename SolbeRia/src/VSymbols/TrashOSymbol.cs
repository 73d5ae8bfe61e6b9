/*
 * Produces six closed outlines for one symbol on a 0 to 100 grid, chosen by index. Index 5 is the
 * outermost shape: a top bar from x 4.2 to 95.8, a body from x 12.5 to 87.5 reaching y 100, and a
 * raised part that rises to y 0. Index 3 lies inside that body, inset by 8.3 on each side (x 20.8
 * to 79.2, y 25 to 91.7). Index 4 is a trapezoid that fits under the raised part. Indexes 0 to 2
 * are three equal slots inside index 3, all between y 37.5 and 79.2.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class TrashOSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.MiscIcons;
        public override Symbols Name => Symbols.TrashO;

        /// <summary>
        /// Builds a fresh list per call. An index outside 0 to 5 matches no case and returns an
        /// empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> output = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // Each slot is 8.3 wide, and the slots start at x 29.2, 45.8 and 62.5,
                    // stepping about 16.7. Keep the three cases in step if the width or height
                    // changes.
                    output.Add(new VMove(37.5, 39.6));
                    output.Add(new VLine(37.5, 77.1));
                    output.Add(new VCurve(36.9, 78.6, 2.8, 20.7));
                    output.Add(new VCurve(35.4, 79.2, -2.8, 20.7));
                    output.Add(new VLine(31.3, 79.2));
                    output.Add(new VCurve(29.8, 78.6, 2.8, 20.7));
                    output.Add(new VCurve(29.2, 77.1, -2.8, 20.7));
                    output.Add(new VLine(29.2, 39.6));
                    output.Add(new VCurve(29.8, 38.1, 2.8, 20.7));
                    output.Add(new VCurve(31.3, 37.5, -2.8, 20.7));
                    output.Add(new VLine(35.4, 37.5));
                    output.Add(new VCurve(36.9, 38.1, 2.8, 20.7));
                    output.Add(new VCurve(37.5, 39.6, -2.8, 20.7));
                    output.Add(new VClose());
                    break;
                case 1:
                    // The same shape as index 0, moved right by 16.7.
                    output.Add(new VMove(54.2, 39.6));
                    output.Add(new VLine(54.2, 77.1));
                    output.Add(new VCurve(53.6, 78.6, 2.8, 20.7));
                    output.Add(new VCurve(52.1, 79.2, -2.8, 20.7));
                    output.Add(new VLine(47.9, 79.2));
                    output.Add(new VCurve(46.4, 78.6, 2.8, 20.7));
                    output.Add(new VCurve(45.8, 77.1, -2.8, 20.7));
                    output.Add(new VLine(45.8, 39.6));
                    output.Add(new VCurve(46.4, 38.1, 2.8, 20.7));
                    output.Add(new VCurve(47.9, 37.5, -2.8, 20.7));
                    output.Add(new VLine(52.1, 37.5));
                    output.Add(new VCurve(53.6, 38.1, 2.8, 20.7));
                    output.Add(new VCurve(54.2, 39.6, -2.8, 20.7));
                    output.Add(new VClose());
                    break;
                case 2:
                    // The same shape again, moved right by 33.3 from index 0.
                    output.Add(new VMove(70.8, 39.6));
                    output.Add(new VLine(70.8, 77.1));
                    output.Add(new VCurve(70.2, 78.6, 2.8, 20.7));
                    output.Add(new VCurve(68.7, 79.2, -2.8, 20.7));
                    output.Add(new VLine(64.6, 79.2));
                    output.Add(new VCurve(63.1, 78.6, 2.8, 20.7));
                    output.Add(new VCurve(62.5, 77.1, -2.8, 20.7));
                    output.Add(new VLine(62.5, 39.6));
                    output.Add(new VCurve(63.1, 38.1, 2.8, 20.7));
                    output.Add(new VCurve(64.6, 37.5, -2.8, 20.7));
                    output.Add(new VLine(68.7, 37.5));
                    output.Add(new VCurve(70.2, 38.1, 2.8, 20.7));
                    output.Add(new VCurve(70.8, 39.6, -2.8, 20.7));
                    output.Add(new VClose());
                    break;
                case 3:
                    // The bottom corners use curves whose last two values are large and of
                    // opposite sign, such as 32.7 and -14. They differ from the 2.8, 20.7 pairs
                    // used elsewhere in this symbol.
                    output.Add(new VMove(79.2, 86.7));
                    output.Add(new VLine(79.2, 25));
                    output.Add(new VLine(20.8, 25));
                    output.Add(new VLine(20.8, 86.7));
                    output.Add(new VCurve(21.3, 89.4, 2.7, -9.1));
                    output.Add(new VCurve(22.2, 91.1, 14, -8.4));
                    output.Add(new VCurve(22.9, 91.7, 32.7, -14));
                    output.Add(new VLine(77.1, 91.7));
                    output.Add(new VCurve(77.8, 91.1, -32.7, -14));
                    output.Add(new VCurve(78.7, 89.4, -14, -8.4));
                    output.Add(new VCurve(79.2, 86.7, -2.7, -9.1));
                    output.Add(new VClose());
                    break;
                case 4:
                    // The trapezoid runs from a base at y 16.7 (x 35.4 to 64.6) to a top at y 8.3
                    // (x 39.7 to 60.4). It sits inside the opening that index 5 leaves between x
                    // 30.9 and 69.1.
                    output.Add(new VMove(35.4, 16.7));
                    output.Add(new VLine(64.6, 16.7));
                    output.Add(new VLine(61.5, 9));
                    output.Add(new VCurve(60.4, 8.3, 3.2, -18.5));
                    output.Add(new VLine(39.7, 8.3));
                    output.Add(new VCurve(38.6, 9, -3.2, -18.5));
                    output.Add(new VClose());
                    break;
                case 5:
                    // The path starts on the right end of the top bar, then drops to the body at x
                    // 87.5.
                    output.Add(new VMove(95.8, 18.7));
                    output.Add(new VLine(95.8, 22.9));
                    output.Add(new VCurve(95.2, 24.4, 2.8, 20.7));
                    output.Add(new VCurve(93.7, 25, -2.8, 20.7));
                    output.Add(new VLine(87.5, 25));
                    output.Add(new VLine(87.5, 86.7));
                    output.Add(new VCurve(84.4, 96.1, 2.2, 17.1));
                    output.Add(new VCurve(77.1, 100, 4.6, 24.3));
                    // The bottom edge at y 100 runs from x 77.1 to 22.9. The two corner curves
                    // beside it are not exact mirrors (96.1 against 96.2, and 86.7 against 87).
                    output.Add(new VLine(22.9, 100));
                    output.Add(new VCurve(15.6, 96.2, -3.9, 23.8));
                    output.Add(new VCurve(12.5, 87, -2.8, 17.5));
                    output.Add(new VLine(12.5, 25));
                    output.Add(new VLine(6.3, 25));
                    output.Add(new VCurve(4.8, 24.4, 2.8, 20.7));
                    output.Add(new VCurve(4.2, 22.9, -2.8, 20.7));
                    output.Add(new VLine(4.2, 18.7));
                    output.Add(new VCurve(4.8, 17.3, 2.8, 20.7));
                    output.Add(new VCurve(6.3, 16.7, -2.8, 20.7));
                    // The bar meets the raised part at x 26.4 and 73.6, which are symmetric about
                    // x = 50. The raised part narrows to x 39.6 to 60.4 at y 0.
                    output.Add(new VLine(26.4, 16.7));
                    output.Add(new VLine(30.9, 5.8));
                    output.Add(new VCurve(34.4, 1.7, -4.4, 15.3));
                    output.Add(new VCurve(39.6, 0, 4.3, 15));
                    output.Add(new VLine(60.4, 0));
                    output.Add(new VCurve(65.6, 1.7, -4.3, 15));
                    output.Add(new VCurve(69.1, 5.8, 4.4, 15.3));
                    output.Add(new VLine(73.6, 16.7));
                    output.Add(new VLine(93.7, 16.7));
                    output.Add(new VCurve(95.2, 17.3, 2.8, 20.7));
                    output.Add(new VCurve(95.8, 18.7, -2.8, 20.7));
                    output.Add(new VClose());
                    break;
            }

            return output;
        }

        /// <summary>
        /// Equals the six case labels in Vectors, so indexes 0 to 5 each return an outline.
        /// </summary>
        public override Int32 Count => 6;
    }
}
