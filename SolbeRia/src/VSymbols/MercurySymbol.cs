/*
 * Supplies the Mercury symbol in the gender category as two closed paths, chosen by index. Vectors
 * returns a new list holding one VMove, its VLine and VCurve steps, and a VClose. Count of 2
 * covers cases 0 and 1.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class MercurySymbol : AVSymbol
    {
        public override Symbols Name => Symbols.Mercury;
        public override SymbolCategories Category => SymbolCategories.GenderIcons;
        public override int Count => 2;
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Elements = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // Outer outline made of three parts. A rounded body spans x 17.9 to 82.1.
                    // Below it sits a cross: a stem at x 46.4 to 53.6 runs down to y 100, and a
                    // crossbar spans x 39.3 to 60.7 between y 85.7 and 92.9. On top, two horns
                    // reach y 0 at x 24.8 to 28.6 and at x 71.8 to 75.2, and the edge dips to 50,
                    // 14.3 between them.
                    Elements.Add(new VMove(64.2, 17.6)); Elements.Add(new VCurve(77.2, 29.4, -0.4, 13.9)); Elements.Add(new VCurve(82.1, 46.4, -0.4, 14.6)); Elements.Add(new VCurve(73.9, 67.9, 0.1, 19.2)); Elements.Add(new VCurve(53.6, 78.3, 0.2, 19.0)); Elements.Add(new VLine(53.6, 85.7)); Elements.Add(new VLine(58.9, 85.7)); Elements.Add(new VCurve(60.2, 86.2, 2.8, 20.7)); Elements.Add(new VCurve(60.7, 87.5, -2.8, 20.7)); Elements.Add(new VLine(60.7, 91.1)); Elements.Add(new VCurve(60.2, 92.4, 2.8, 20.7)); Elements.Add(new VCurve(58.9, 92.9, -2.8, 20.7)); Elements.Add(new VLine(53.6, 92.9)); Elements.Add(new VLine(53.6, 98.2)); Elements.Add(new VCurve(53.1, 99.5, 2.8, 20.7)); Elements.Add(new VCurve(51.8, 100.0, -2.8, 20.7)); Elements.Add(new VLine(48.2, 100.0)); Elements.Add(new VCurve(46.9, 99.5, 2.8, 20.7)); Elements.Add(new VCurve(46.4, 98.2, -2.8, 20.7)); Elements.Add(new VLine(46.4, 92.9)); Elements.Add(new VLine(41.1, 92.9)); Elements.Add(new VCurve(39.8, 92.4, 2.8, 20.7)); Elements.Add(new VCurve(39.3, 91.1, -2.8, 20.7)); Elements.Add(new VLine(39.3, 87.5)); Elements.Add(new VCurve(39.8, 86.2, 2.8, 20.7)); Elements.Add(new VCurve(41.1, 85.7, -2.8, 20.7)); Elements.Add(new VLine(46.4, 85.7)); Elements.Add(new VLine(46.4, 78.3)); Elements.Add(new VCurve(26.1, 67.9, -0.2, 19.0)); Elements.Add(new VCurve(17.9, 46.4, -0.1, 19.2)); Elements.Add(new VCurve(22.8, 29.4, 0.4, 14.6)); Elements.Add(new VCurve(35.8, 17.6, 0.4, 13.9)); Elements.Add(new VCurve(23.1, 2.4, 0.5, 18.3)); Elements.Add(new VCurve(23.3, 0.8, 1.1, 26.4)); Elements.Add(new VCurve(24.8, 0.0, -0.9, 25.9)); Elements.Add(new VLine(28.6, 0.0)); Elements.Add(new VCurve(30.2, 1.1, -0.9, 33.8)); Elements.Add(new VCurve(38.1, 10.7, -0.3, -15.0)); Elements.Add(new VCurve(50.0, 14.3, -0.5, -15.3)); Elements.Add(new VCurve(61.9, 10.7, 0.5, -15.3)); Elements.Add(new VCurve(69.8, 1.1, 0.3, -15.0)); Elements.Add(new VCurve(71.8, 0.0, -10.7, 32.8)); Elements.Add(new VLine(75.2, 0.0)); Elements.Add(new VCurve(76.7, 0.8, 0.9, 25.9)); Elements.Add(new VCurve(76.9, 2.4, -1.1, 26.4)); Elements.Add(new VCurve(64.2, 17.6, -0.5, 18.3)); Elements.Add(new VClose());
                    break;
                case 1:
                    // A circle of radius 25 centred at 50, 46.4, spanning x 25 to 75 and y 21.4 to
                    // 71.4, which lies inside the body traced in case 0.
                    Elements.Add(new VMove(50.0, 71.4)); Elements.Add(new VCurve(67.7, 64.1, -0.2, -20.7)); Elements.Add(new VCurve(75.0, 46.4, 0.2, -20.7)); Elements.Add(new VCurve(67.7, 28.8, -0.2, -20.7)); Elements.Add(new VCurve(50.0, 21.4, 0.2, -20.7)); Elements.Add(new VCurve(32.3, 28.8, -0.2, -20.7)); Elements.Add(new VCurve(25.0, 46.4, 0.2, -20.7)); Elements.Add(new VCurve(32.3, 64.1, -0.2, -20.7)); Elements.Add(new VCurve(50.0, 71.4, 0.2, -20.7)); Elements.Add(new VClose());
                    break;
            }


            // Any Index other than 0 or 1 matches no case, so the list is returned empty.
            return Elements;
        }
    }
}
