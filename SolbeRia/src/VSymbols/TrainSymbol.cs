/*
 * Supplies three closed outlines for one symbol, all on a 0 to 100 grid, chosen by index. Index 0
 * is the outer shape and fills the full height, from y 0 to 100. Index 1 is a small loop and index
 * 2 a rectangle, and both lie inside the outer shape's x range of 7.1 to 92.9.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class TrainSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.TransportationIcons;
        public override Symbols Name => Symbols.Train;

        /// <summary>
        /// Returns a new list each time it is called. Any index outside 0 to 2 matches no case and
        /// yields an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> output = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // The outer shape is symmetric about x = 50: 67.9 pairs with 32.1, 92.9 with
                    // 7.1, and 80.7 with 19.3.
                    output.Add(new VMove(67.9, 0));
                    output.Add(new VCurve(85.5, 5.2, 3.8, 15.9));
                    output.Add(new VCurve(92.9, 17.9, 6.1, 25.5));
                    output.Add(new VLine(92.9, 67.9));
                    output.Add(new VCurve(85.9, 80.2, -5.6, 25.1));
                    output.Add(new VCurve(68.8, 85.7, -4, 15.5));
                    output.Add(new VLine(80.7, 96.9));
                    output.Add(new VCurve(81.1, 98.9, 0.7, 34.1));
                    output.Add(new VCurve(79.5, 100, -0.8, 33.8));
                    output.Add(new VLine(20.5, 100));
                    output.Add(new VCurve(18.9, 98.9, 0.8, 33.8));
                    output.Add(new VCurve(19.3, 96.9, -0.7, 34.1));
                    output.Add(new VLine(31.2, 85.7));
                    output.Add(new VCurve(14.1, 80.2, 4, 15.5));
                    output.Add(new VCurve(7.1, 67.9, 5.6, 25.1));
                    output.Add(new VLine(7.1, 17.9));
                    output.Add(new VCurve(14.5, 5.2, -6.1, 25.5));
                    output.Add(new VCurve(32.1, 0, -3.8, 15.9));
                    output.Add(new VLine(67.9, 0));
                    output.Add(new VClose());
                    break;

                case 1:
                    // The loop runs through eight points around the centre (50, 64.3), reaching
                    // 10.7 in each direction: 60.7 - 50 on the right and 75 - 64.3 at the bottom.
                    output.Add(new VMove(50, 75));
                    output.Add(new VCurve(57.6, 71.9, 0.3, -20.7));
                    output.Add(new VCurve(60.7, 64.3, -0.3, -20.7));
                    output.Add(new VCurve(57.6, 56.7, 0.3, -20.7));
                    output.Add(new VCurve(50, 53.6, -0.3, -20.7));
                    output.Add(new VCurve(42.4, 56.7, 0.3, -20.7));
                    output.Add(new VCurve(39.3, 64.3, -0.3, -20.7));
                    output.Add(new VCurve(42.4, 71.9, 0.3, -20.7));
                    output.Add(new VCurve(50, 75, -0.3, -20.7));
                    output.Add(new VClose());
                    break;

                case 2:
                    // A plain rectangle from (17.9, 14.3) to (82.1, 42.9), 64.2 wide and 28.6
                    // high, drawn without curves.
                    output.Add(new VMove(82.1, 42.9));
                    output.Add(new VLine(82.1, 14.3));
                    output.Add(new VLine(17.9, 14.3));
                    output.Add(new VLine(17.9, 42.9));
                    output.Add(new VLine(82.1, 42.9));
                    output.Add(new VClose());
                    break;
            }

            return output;
        }

        /// <summary>
        /// Must match the three case labels in Vectors.
        /// </summary>
        public override Int32 Count => 3;
    }
}
