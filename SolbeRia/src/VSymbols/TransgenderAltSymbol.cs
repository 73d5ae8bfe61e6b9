/*
 * Produces two closed outlines for one symbol on a 0 to 100 grid, chosen by index. Index 0 is the
 * outer body: a rounded ring with corner shapes at the top left and top right, and a stem below
 * with a crossbar. Index 1 is a round loop of radius 25 centred at (50, 46.4) that sits inside
 * that body. At y 46.4 the body reaches x 17.9 and 82.1, which is 32.1 from the centre, so the
 * band between the two outlines is 7.1 units wide. Most of the body mirrors about x = 50. The one
 * exception is an extra diagonal stroke near the top left, which has no counterpart on the right.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class TransgenderAltSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.GenderIcons;

        public override Symbols Name => Symbols.TransgenderAlt;

        /// <summary>
        /// Builds a fresh list for the requested index. Indexes other than 0 and 1 return it empty.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> output = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // The path starts at the top-right corner shape, which spans x 75 to 96.4 and
                    // y 0 to 21.4. It then runs clockwise down the right side of the body.
                    output.Add(new VMove(75, 1.8));
                    output.Add(new VCurve(75.5, 0.5, 2.8, 20.7));
                    output.Add(new VCurve(76.8, 0, -2.8, 20.7));
                    output.Add(new VLine(92.9, 0));
                    output.Add(new VCurve(95.4, 1.1, -1, 20.7));
                    output.Add(new VCurve(96.4, 3.6, 1, 20.7));
                    output.Add(new VLine(96.4, 19.6));
                    output.Add(new VCurve(95.9, 20.9, 2.8, 20.7));
                    output.Add(new VCurve(94.6, 21.4, -2.8, 20.7));
                    output.Add(new VLine(91.1, 21.4));
                    output.Add(new VCurve(89.8, 20.9, 2.8, 20.7));
                    output.Add(new VCurve(89.3, 19.6, -2.8, 20.7));
                    output.Add(new VLine(89.3, 12.2));
                    // The point (75.1, 26.4) is where the corner shape joins the body. The next
                    // three curves sweep from there down to the stem at (53.6, 78.3).
                    output.Add(new VLine(75.1, 26.4));
                    output.Add(new VCurve(82.1, 46.4, 0.2, 17.5));
                    output.Add(new VCurve(73.9, 67.9, 0.1, 19.2));
                    output.Add(new VCurve(53.6, 78.3, 0.2, 19));
                    // The stem is 7.2 wide (x 46.4 to 53.6), centred on x = 50. The crossbar
                    // extends it to x 39.3 to 60.7 between y 85.7 and 92.9.
                    output.Add(new VLine(53.6, 85.7));
                    output.Add(new VLine(58.9, 85.7));
                    output.Add(new VCurve(60.2, 86.2, 2.8, 20.7));
                    output.Add(new VCurve(60.7, 87.5, -2.8, 20.7));
                    output.Add(new VLine(60.7, 91.1));
                    output.Add(new VCurve(60.2, 92.4, 2.8, 20.7));
                    output.Add(new VCurve(58.9, 92.9, -2.8, 20.7));
                    output.Add(new VLine(53.6, 92.9));
                    output.Add(new VLine(53.6, 98.2));
                    output.Add(new VCurve(53.1, 99.5, 2.8, 20.7));
                    output.Add(new VCurve(51.8, 100, -2.8, 20.7));
                    output.Add(new VLine(48.2, 100));
                    output.Add(new VCurve(46.9, 99.5, 2.8, 20.7));
                    output.Add(new VCurve(46.4, 98.2, -2.8, 20.7));
                    output.Add(new VLine(46.4, 92.9));
                    output.Add(new VLine(41.1, 92.9));
                    output.Add(new VCurve(39.8, 92.4, 2.8, 20.7));
                    output.Add(new VCurve(39.3, 91.1, -2.8, 20.7));
                    output.Add(new VLine(39.3, 87.5));
                    output.Add(new VCurve(39.8, 86.2, 2.8, 20.7));
                    output.Add(new VCurve(41.1, 85.7, -2.8, 20.7));
                    output.Add(new VLine(46.4, 85.7));
                    output.Add(new VLine(46.4, 78.3));
                    // The mirror of the right side's curves: 26.1 pairs with 73.9, and 17.9 pairs
                    // with 82.1.
                    output.Add(new VCurve(26.1, 67.9, -0.2, 19));
                    output.Add(new VCurve(17.9, 46.4, -0.1, 19.2));
                    output.Add(new VCurve(24.9, 26.4, -0.2, 17.5));
                    // This detour out to (10.6, 26.1) and back forms the diagonal stroke. It
                    // exists only on the left, so changes here break the left-right symmetry.
                    output.Add(new VLine(22, 23.4));
                    output.Add(new VLine(16.4, 29.6));
                    output.Add(new VCurve(15.1, 30.2, 1, 21.1));
                    output.Add(new VCurve(13.8, 29.8, 0.4, 18.6));
                    output.Add(new VLine(11.2, 27.3));
                    output.Add(new VCurve(10.6, 26.1, -1.6, 22.9));
                    output.Add(new VCurve(11, 24.8, 0.1, 20.3));
                    output.Add(new VLine(16.9, 18.4));
                    // The top-left corner shape mirrors the top-right one: 10.7 pairs with 89.3,
                    // and 3.6 pairs with 96.4.
                    output.Add(new VLine(10.7, 12.2));
                    output.Add(new VLine(10.7, 19.6));
                    output.Add(new VCurve(10.2, 20.9, 2.8, 20.7));
                    output.Add(new VCurve(8.9, 21.4, -2.8, 20.7));
                    output.Add(new VLine(5.4, 21.4));
                    output.Add(new VCurve(4.1, 20.9, 2.8, 20.7));
                    output.Add(new VCurve(3.6, 19.6, -2.8, 20.7));
                    output.Add(new VLine(3.6, 3.6));
                    output.Add(new VCurve(4.6, 1.1, -1, 20.7));
                    output.Add(new VCurve(7.1, 0, 1, 20.7));
                    output.Add(new VLine(23.2, 0));
                    output.Add(new VCurve(24.5, 0.5, 2.8, 20.7));
                    output.Add(new VCurve(25, 1.8, -2.8, 20.7));
                    output.Add(new VLine(25, 5.4));
                    output.Add(new VCurve(24.5, 6.6, 2.8, 20.7));
                    output.Add(new VCurve(23.2, 7.1, -2.8, 20.7));
                    output.Add(new VLine(15.8, 7.1));
                    output.Add(new VLine(21.7, 13.1));
                    output.Add(new VLine(26.5, 7.9));
                    output.Add(new VCurve(27.7, 7.3, 1, 21.1));
                    output.Add(new VCurve(29, 7.7, 0.4, 18.6));
                    output.Add(new VLine(31.7, 10.2));
                    output.Add(new VCurve(32.3, 11.4, -1.6, 22.9));
                    output.Add(new VCurve(31.8, 12.7, 0.1, 20.3));
                    output.Add(new VLine(26.8, 18.2));
                    output.Add(new VLine(30, 21.3));
                    // Bridges the two corners along the top of the ring through (50, 14.3). Its
                    // inner edge sits 32.1 above the loop's centre height of 46.4, matching the
                    // band width on the sides.
                    output.Add(new VCurve(50, 14.3, 0.2, 17.5));
                    output.Add(new VCurve(70, 21.3, -0.2, 17.5));
                    output.Add(new VLine(84.3, 7.1));
                    output.Add(new VLine(76.8, 7.1));
                    output.Add(new VCurve(75.5, 6.6, 2.8, 20.7));
                    output.Add(new VCurve(75, 5.4, -2.8, 20.7));
                    // Ends at the starting point (75, 1.8), so VClose adds no visible segment.
                    output.Add(new VLine(75, 1.8));
                    output.Add(new VClose());
                    break;
                case 1:
                    // Eight curves run through points 25 units from (50, 46.4), alternating the
                    // sign of the third argument.
                    output.Add(new VMove(50, 71.4));
                    output.Add(new VCurve(67.7, 64.1, -0.2, -20.7));
                    output.Add(new VCurve(75, 46.4, 0.2, -20.7));
                    output.Add(new VCurve(67.7, 28.8, -0.2, -20.7));
                    output.Add(new VCurve(50, 21.4, 0.2, -20.7));
                    output.Add(new VCurve(32.3, 28.8, -0.2, -20.7));
                    output.Add(new VCurve(25, 46.4, 0.2, -20.7));
                    output.Add(new VCurve(32.3, 64.1, -0.2, -20.7));
                    output.Add(new VCurve(50, 71.4, 0.2, -20.7));
                    output.Add(new VClose());
                    break;
            }

            return output;
        }

        /// <summary>
        /// Kept equal to the two case labels in Vectors.
        /// </summary>
        public override Int32 Count => 2;
    }
}
