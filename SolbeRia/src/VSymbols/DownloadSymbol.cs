/*
 * Supplies the Download symbol in the TechIcons category as four closed paths selected by index.
 * Vectors builds a new list for the requested index with one VMove, a run of VLine and VCurve
 * steps and a closing VClose, and Count gives how many indices carry data. The first two numbers
 * of every element lie between 0 and 100.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class DownloadSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.TechIcons;

        public override Symbols Name => Symbols.Download;

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A new list is made on each call, so a caller that edits the returned list does not
            // change what later calls return.
            List<IVElement> tmp = new List<IVElement>();
            // There is no default branch: an index outside 0 to 3, including a negative one,
            // returns the empty list instead of throwing.
            switch (Index)
            {
                // Cases 0 and 1 are the same eight-curve loop shifted 15.4 apart on x. Case 0
                // spans x 69.2 to 76.9 around 73.1, and case 1 spans 84.6 to 92.3 around 88.5,
                // both centred on y 84.6. Moving one loop means editing all nine of its points.
                case 0:
                    tmp.Add(new VMove(76.9, 84.6));
                    tmp.Add(new VCurve(75.8, 81.9, -1, -20.7));
                    tmp.Add(new VCurve(73.1, 80.8, 1, -20.7));
                    tmp.Add(new VCurve(70.4, 81.9, -1, -20.7));
                    tmp.Add(new VCurve(69.2, 84.6, 1, -20.7));
                    tmp.Add(new VCurve(70.4, 87.3, -1, -20.7));
                    tmp.Add(new VCurve(73.1, 88.5, 1, -20.7));
                    tmp.Add(new VCurve(75.8, 87.3, -1, -20.7));
                    tmp.Add(new VCurve(76.9, 84.6, 1, -20.7));
                    tmp.Add(new VClose());
                    break;
                case 1:
                    tmp.Add(new VMove(92.3, 84.6));
                    tmp.Add(new VCurve(91.2, 81.9, -1, -20.7));
                    tmp.Add(new VCurve(88.5, 80.8, 1, -20.7));
                    tmp.Add(new VCurve(85.8, 81.9, -1, -20.7));
                    tmp.Add(new VCurve(84.6, 84.6, 1, -20.7));
                    tmp.Add(new VCurve(85.8, 87.3, -1, -20.7));
                    tmp.Add(new VCurve(88.5, 88.5, 1, -20.7));
                    tmp.Add(new VCurve(91.2, 87.3, -1, -20.7));
                    tmp.Add(new VCurve(92.3, 84.6, 1, -20.7));
                    tmp.Add(new VClose());
                    break;
                // This outline spans the full x range 0 to 100 and y 65.4 to 96.2. Between x 33.7
                // and 66.3 it has a notch whose two curves meet at (50, 76.9). The loops of cases
                // 0 and 1 (y 80.8 to 88.5) fall inside its y range.
                case 2:
                    tmp.Add(new VMove(100, 71.2));
                    tmp.Add(new VLine(100, 90.4));
                    tmp.Add(new VCurve(98.3, 94.5, .3, 20.7));
                    tmp.Add(new VCurve(94.2, 96.2, -.3, 20.7));
                    tmp.Add(new VLine(5.8, 96.2));
                    tmp.Add(new VCurve(1.7, 94.5, .3, 20.7));
                    tmp.Add(new VCurve(0, 90.4, -.3, 20.7));
                    tmp.Add(new VLine(0, 71.2));
                    tmp.Add(new VCurve(1.7, 67.1, .3, 20.7));
                    tmp.Add(new VCurve(5.8, 65.4, -.3, 20.7));
                    tmp.Add(new VLine(33.7, 65.4));
                    tmp.Add(new VLine(41.8, 73.6));
                    tmp.Add(new VCurve(50, 76.9, 1, -20.2));
                    tmp.Add(new VCurve(58.2, 73.6, -1, -20.2));
                    tmp.Add(new VLine(66.3, 65.4));
                    tmp.Add(new VLine(94.2, 65.4));
                    tmp.Add(new VCurve(98.3, 67.1, .3, 20.7));
                    tmp.Add(new VCurve(100, 71.2, -.3, 20.7));
                    tmp.Add(new VClose());
                    break;
                // A band from x 38.5 to 61.5 covers y 3.8 to 34.6, widens to x 19.5 to 80.5, then
                // narrows to a point at (50, 69.2). The shape mirrors about x = 50: 19.5 pairs
                // with 80.5, 20.4 with 79.6 and 23.1 with 76.9.
                case 3:
                    tmp.Add(new VMove(80.5, 37));
                    tmp.Add(new VCurve(79.6, 41.2, 1.6, 34.6));
                    tmp.Add(new VLine(52.7, 68.1));
                    tmp.Add(new VCurve(50, 69.2, -.9, 21.5));
                    tmp.Add(new VCurve(47.3, 68.1, .9, 21.5));
                    tmp.Add(new VLine(20.4, 41.2));
                    tmp.Add(new VCurve(19.5, 37, -1.6, 34.6));
                    tmp.Add(new VCurve(23.1, 34.6, .5, 32.7));
                    tmp.Add(new VLine(38.5, 34.6));
                    tmp.Add(new VLine(38.5, 7.7));
                    tmp.Add(new VCurve(39.6, 5, -1, 20.7));
                    tmp.Add(new VCurve(42.3, 3.8, 1, 20.7));
                    tmp.Add(new VLine(57.7, 3.8));
                    tmp.Add(new VCurve(60.4, 5, -1, 20.7));
                    tmp.Add(new VCurve(61.5, 7.7, 1, 20.7));
                    tmp.Add(new VLine(61.5, 34.6));
                    tmp.Add(new VLine(76.9, 34.6));
                    tmp.Add(new VCurve(80.5, 37, -.5, 32.7));
                    tmp.Add(new VClose());
                    break;
            }
            return tmp;
        }

        /// <summary>
        /// Four indices, 0 to 3, one per case label; adding a piece needs both a new case and a
        /// higher count.
        /// </summary>
        public override int Count => 4;
    }
}
