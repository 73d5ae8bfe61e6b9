/*
 * Produces two closed outlines for one symbol on a 0 to 100 grid, chosen by index. Index 0 is the
 * outer body and index 1 is a round loop of radius 25 centred at (43.1, 46.4). The right-hand
 * corner shape and the stem follow the same pattern as the alternate version, shifted left by
 * about 6.9 (75 becomes 68.1). The left side is one continuous run of curves with no corner
 * shapes. The stem centre, (39.6 + 46.7) / 2 = 43.15, lines up with the loop centre, so the stem
 * hangs below the loop.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class TransgenderSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.GenderIcons;
        public override Symbols Name => Symbols.Transgender;

        /// <summary>
        /// A new list is built on every call. Any index other than 0 or 1 returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> output = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // The path begins at the top-right corner shape, which spans x 68.1 to 89.6
                    // and y 0 to 21.4, then runs clockwise.
                    output.Add(new VMove(68.1, 1.8));
                    output.Add(new VCurve(68.6, 0.5, 2.8, 20.7));
                    output.Add(new VCurve(69.9, 0, -2.8, 20.7));
                    output.Add(new VLine(86, 0));
                    output.Add(new VCurve(88.5, 1.1, -1, 20.7));
                    output.Add(new VCurve(89.6, 3.6, 1, 20.7));
                    output.Add(new VLine(89.6, 19.6));
                    output.Add(new VCurve(89.1, 20.9, 2.8, 20.7));
                    output.Add(new VCurve(87.8, 21.4, -2.8, 20.7));
                    output.Add(new VLine(84.2, 21.4));
                    output.Add(new VCurve(82.9, 20.9, 2.8, 20.7));
                    output.Add(new VCurve(82.4, 19.6, -2.8, 20.7));
                    output.Add(new VLine(82.4, 12.2));
                    output.Add(new VLine(68.2, 26.4));
                    // At y 46.4 the body's right edge is x 75.3, which is 32.2 from the loop
                    // centre. That distance sets the thickness of the ring around the loop.
                    output.Add(new VCurve(75.3, 46.4, 0.2, 17.5));
                    output.Add(new VCurve(67, 67.9, 0.1, 19.2));
                    output.Add(new VCurve(46.7, 78.3, 0.2, 19));
                    // The crossbar spans x 32.4 to 53.9. It is 10.7 to each side of the loop
                    // centre and stem axis at x 43.15.
                    output.Add(new VLine(46.7, 85.7));
                    output.Add(new VLine(52.1, 85.7));
                    output.Add(new VCurve(53.3, 86.2, 2.8, 20.7));
                    output.Add(new VCurve(53.9, 87.5, -2.8, 20.7));
                    output.Add(new VLine(53.9, 91.1));
                    output.Add(new VCurve(53.3, 92.4, 2.8, 20.7));
                    output.Add(new VCurve(52.1, 92.9, -2.8, 20.7));
                    output.Add(new VLine(46.7, 92.9));
                    output.Add(new VLine(46.7, 98.2));
                    output.Add(new VCurve(46.2, 99.5, 2.8, 20.7));
                    output.Add(new VCurve(44.9, 100, -2.8, 20.7));
                    output.Add(new VLine(41.4, 100));
                    output.Add(new VCurve(40.1, 99.5, 2.8, 20.7));
                    output.Add(new VCurve(39.6, 98.2, -2.8, 20.7));
                    output.Add(new VLine(39.6, 92.9));
                    output.Add(new VLine(34.2, 92.9));
                    output.Add(new VCurve(32.9, 92.4, 2.8, 20.7));
                    output.Add(new VCurve(32.4, 91.1, -2.8, 20.7));
                    output.Add(new VLine(32.4, 87.5));
                    output.Add(new VCurve(32.9, 86.2, 2.8, 20.7));
                    output.Add(new VCurve(34.2, 85.7, -2.8, 20.7));
                    output.Add(new VLine(39.6, 85.7));
                    output.Add(new VLine(39.6, 78.3));
                    // Seven curves replace the mirrored corner shape on the left. They run from
                    // the stem base, up around the ring, to (63.2, 21.3), where the right corner
                    // shape begins.
                    output.Add(new VCurve(24.5, 72.6, 0.1, 13.2));
                    output.Add(new VCurve(14.1, 60.1, -0.3, 12.9));
                    output.Add(new VCurve(11.1, 43.9, -0.7, 13.3));
                    output.Add(new VCurve(20, 24.1, -0.4, 17.9));
                    output.Add(new VCurve(39.4, 14.5, 0.4, 18));
                    output.Add(new VCurve(52.1, 15.6, 0.9, 10.4));
                    output.Add(new VCurve(63.2, 21.3, 0.5, 9.6));
                    // Reaches the right corner again, so the outline closes at (68.1, 1.8).
                    output.Add(new VLine(77.4, 7.1));
                    output.Add(new VLine(69.9, 7.1));
                    output.Add(new VCurve(68.6, 6.6, 2.8, 20.7));
                    output.Add(new VCurve(68.1, 5.4, -2.8, 20.7));
                    output.Add(new VLine(68.1, 1.8));
                    output.Add(new VClose());
                    break;
                case 1:
                    // Point values here are the alternate version's loop moved left by 6.9, for
                    // example 50 - 6.9 = 43.1.
                    output.Add(new VMove(43.1, 71.4));
                    output.Add(new VCurve(60.8, 64.1, -0.2, -20.7));
                    output.Add(new VCurve(68.1, 46.4, 0.2, -20.7));
                    output.Add(new VCurve(60.8, 28.8, -0.2, -20.7));
                    output.Add(new VCurve(43.1, 21.4, 0.2, -20.7));
                    output.Add(new VCurve(25.5, 28.8, -0.2, -20.7));
                    output.Add(new VCurve(18.1, 46.4, 0.2, -20.7));
                    output.Add(new VCurve(25.5, 64.1, -0.2, -20.7));
                    output.Add(new VCurve(43.1, 71.4, 0.2, -20.7));
                    output.Add(new VClose());
                    break;
            }

            return output;
        }

        /// <summary>
        /// Matches the two case labels handled by Vectors.
        /// </summary>
        public override Int32 Count => 2;
    }
}
