/*
 * Builds the outline data for one symbol as two closed paths, chosen by index. Index 0 is a
 * T-shaped outline: a bar from x 0 to 43.4 between y 24 and 33.2, and a stem 10 units wide (x 16.7
 * to 26.7) reaching down to y 76. Index 1 spans x 47.2 to 99.9 over the same y range, 24 to 76,
 * with a V-shaped notch from its top dipping to y 67.2. The two outlines never overlap, so they
 * sit side by side with a 3.8-unit gap (43.4 to 47.2).
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class TrademarkSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.TextIcons;

        public override Symbols Name => Symbols.Trademark;

        /// <summary>
        /// Each call builds a new list for the requested index, starting with a VMove and ending
        /// with a VClose. Any index other than 0 or 1 falls through the switch and returns an empty
        /// list rather than throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> output = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    output.Add(new VMove(43.4, 25.7));
                    output.Add(new VLine(43.4, 31.6));
                    // Every rounded corner is a pair of VCurve calls whose last two arguments
                    // repeat with the sign of one flipped (here -0.2, 21.5 then 0.2, 19.9). Keep
                    // those pairs together when moving a corner.
                    output.Add(new VCurve(43, 32.7, -0.2, 21.5));
                    output.Add(new VCurve(41.8, 33.2, 0.2, 19.9));
                    output.Add(new VLine(26.7, 33.2));
                    output.Add(new VLine(26.7, 74.3));
                    output.Add(new VCurve(26.3, 75.5, -0.2, 19.9));
                    output.Add(new VCurve(25.1, 76, 0.2, 21.5));
                    output.Add(new VLine(18.3, 76));
                    output.Add(new VCurve(17.2, 75.5, -0.2, 19.9));
                    output.Add(new VCurve(16.7, 74.3, -2, 21.5));
                    output.Add(new VLine(16.7, 33.2));
                    output.Add(new VLine(1.6, 33.2));
                    output.Add(new VCurve(0.5, 32.7, -0.2, 19.9));
                    output.Add(new VCurve(0, 31.6, 0.2, 21.5));
                    output.Add(new VLine(0, 25.7));
                    output.Add(new VCurve(0.5, 24.5, 2.8, 20.7));
                    output.Add(new VCurve(1.6, 24, -2.8, 20.7));
                    output.Add(new VLine(41.8, 24));
                    output.Add(new VCurve(43, 24.5, -1, 20.7));
                    output.Add(new VCurve(43.4, 25.7, 1, 20.7));
                    // Closes the outline back to its starting point (43.4, 25.7), which the last
                    // curve already reached.
                    output.Add(new VClose());
                    break;
                case 1:
                    output.Add(new VMove(96, 25.5));
                    output.Add(new VLine(99.9, 74.2));
                    output.Add(new VCurve(99.5, 75.4, -2.5, 20));
                    output.Add(new VCurve(98.4, 76, 2.5, 20.7));
                    output.Add(new VLine(91.6, 76));
                    output.Add(new VCurve(90.5, 75.5, -0.9, 19.9));
                    output.Add(new VCurve(90, 74.5, 0.8, 19.1));
                    output.Add(new VLine(87.7, 44.7));
                    output.Add(new VLine(78.1, 66.2));
                    // The notch bottom runs flat from x 76.6 to 70.6 at y 67.2, which is roughly
                    // centred on the inner point (73.6, 54).
                    output.Add(new VCurve(76.6, 67.2, -0.7, 33.2));
                    output.Add(new VLine(70.6, 67.2));
                    output.Add(new VCurve(69.1, 66.2, -1.7, 31.6));
                    output.Add(new VLine(59.6, 44.6));
                    output.Add(new VLine(57.3, 74.5));
                    output.Add(new VCurve(56.8, 75.5, -0.8, 19.1));
                    output.Add(new VCurve(55.7, 76, 0.9, 19.9));
                    output.Add(new VLine(48.9, 76));
                    output.Add(new VCurve(47.7, 75.4, -2.5, 20.7));
                    output.Add(new VCurve(47.2, 74.2, -1.1, 19.2));
                    output.Add(new VLine(51.2, 25.5));
                    output.Add(new VCurve(51.7, 24.5, -0.8, 19.1));
                    output.Add(new VCurve(52.8, 24, 0.9, 19.9));
                    output.Add(new VLine(60, 24));
                    output.Add(new VCurve(61.4, 25, -1.7, 31.6));
                    output.Add(new VLine(72.6, 51.4));
                    output.Add(new VCurve(73.6, 54, -2.5, 1));
                    output.Add(new VCurve(74.1, 52.7, -21, -1));
                    output.Add(new VCurve(74.6, 51.4, 15.5, 1.4));
                    output.Add(new VLine(85.8, 25));
                    output.Add(new VCurve(87.3, 24, 1.7, 31.6));
                    output.Add(new VLine(94.4, 24));
                    output.Add(new VCurve(95.5, 24.5, 1.4, 19.9));
                    output.Add(new VCurve(96, 25.5, 0.8, 19.1));
                    output.Add(new VClose());
                    break;
            }

            return output;
        }

        /// <summary>
        /// Equals the number of case labels in Vectors, so indexes 0 through Count-1 each yield a
        /// non-empty outline. Add a case and raise this value together.
        /// </summary>
        public override Int32 Count => 2;
    }
}
