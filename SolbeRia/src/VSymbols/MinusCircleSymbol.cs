/*
 * Supplies a minus sign inside a circle as two closed paths in the form-control category, chosen
 * by index. Vectors returns a new list with a VMove, its steps and a VClose for case 0 or 1,
 * matching Count of 2.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class MinusCircleSymbol : AVSymbol
    {
        public override Symbols Name => Symbols.MinusCircle;
        public override SymbolCategories Category => SymbolCategories.FormControlIcons;
        public override int Count => 2;
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Elements = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // Minus bar from x 20.8 to 79.2, with straight edges at y 41.7 and 58.3 and
                    // each of its four corners rounded by a pair of curves.
                    Elements.Add(new VMove(79.2, 54.2)); Elements.Add(new VLine(79.2, 45.8)); Elements.Add(new VCurve(77.9, 42.9, -1.0, -20.7)); Elements.Add(new VCurve(75.0, 41.7, 1.0, -20.7)); Elements.Add(new VLine(25.0, 41.7)); Elements.Add(new VCurve(22.1, 42.9, -1.0, -20.7)); Elements.Add(new VCurve(20.8, 45.8, 1.0, -20.7)); Elements.Add(new VLine(20.8, 54.2)); Elements.Add(new VCurve(22.1, 57.1, -1.0, -20.7)); Elements.Add(new VCurve(25.0, 58.3, 1.0, -20.7)); Elements.Add(new VLine(75.0, 58.3)); Elements.Add(new VCurve(77.9, 57.1, -1.0, -20.7)); Elements.Add(new VCurve(79.2, 54.2, 1.0, -20.7)); Elements.Add(new VClose());
                    break;
                case 1:
                    // A full circle about 50, 50 filling the 0 to 100 box, the same twelve-curve
                    // outline as the outer circle in MehOSymbol.
                    Elements.Add(new VMove(100.0, 50.0)); Elements.Add(new VCurve(93.3, 75.1, 0.6, 13.5)); Elements.Add(new VCurve(75.1, 93.3, 0.0, 13.1)); Elements.Add(new VCurve(50.0, 100.0, -0.6, 13.5)); Elements.Add(new VCurve(24.9, 93.3, 0.6, 13.5)); Elements.Add(new VCurve(6.7, 75.1, 0.0, 13.1)); Elements.Add(new VCurve(0.0, 50.0, -0.6, 13.5)); Elements.Add(new VCurve(6.7, 24.9, 0.6, 13.5)); Elements.Add(new VCurve(24.9, 6.7, 0.0, 13.1)); Elements.Add(new VCurve(50.0, 0.0, -0.6, 13.5)); Elements.Add(new VCurve(75.1, 6.7, 0.6, 13.5)); Elements.Add(new VCurve(93.3, 24.9, 0.0, 13.1)); Elements.Add(new VCurve(100.0, 50.0, -0.6, 13.5)); Elements.Add(new VClose());
                    break;

            }


            // An Index other than 0 or 1 matches neither case, so the list is returned empty.
            return Elements;
        }
    }
}
