/*
 * Outlines a brand icon as four stacked horizontal blocks on a 0 to 100 grid, all spanning x 9.7
 * to 90.3. Each index of Vectors returns one closed block. Options is never read, an Index outside
 * 0 to 3 yields an empty list, and Count reports the four blocks.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class StackExchangeSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.BrandIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.StackExchange; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> L = new List<IVElement>();
                                             
            switch (Index)
            {
                // Bottom block, y 64.9 to 82.5, with rounded lower corners. Its tail tip reaches
                // (56.9, 100) on the bottom edge.
                case 0:
                    L.Add(new VMove(90.3,64.9));
                    L.Add(new VLine(90.3,69.2));
                    L.Add(new VCurve(86.6,78.6, 0.8, 20.2));
                    L.Add(new VCurve(77.5,82.5, 0.6, 21.2));
                    // From here the outline runs straight down to the tail tip and back up before
                    // continuing left along y 82.5.
                    L.Add(new VLine(73.8,82.5));
                    L.Add(new VLine(56.9,100));
                    L.Add(new VLine(56.9,82.5));
                    L.Add(new VLine(22.5,82.5));
                    L.Add(new VCurve(13.4,78.6, -0.6, 21.2));
                    L.Add(new VCurve(9.7,69.2, -0.8, 20.2));
                    L.Add(new VLine(9.7,64.9));
                    L.Add(new VLine(90.3,64.9));
                    L.Add(new VClose());
                    break;

                // Two plain rectangles 16.6 high, at y 43.7 to 60.3 and y 22.3 to 38.9.
                // Neighbouring blocks are separated by gaps of about 4.6 to 4.8.
                case 1:
                    L.Add(new VMove(90.3,43.7));
                    L.Add(new VLine(90.3,60.3));
                    L.Add(new VLine(9.7,60.3));
                    L.Add(new VLine(9.7,43.7));
                    L.Add(new VLine(90.3,43.7));
                    L.Add(new VClose());
                    break;

                case 2:
                    L.Add(new VMove(90.3,22.3));
                    L.Add(new VLine(90.3,38.9));
                    L.Add(new VLine(9.7,38.9));
                    L.Add(new VLine(9.7,22.3));
                    L.Add(new VLine(90.3,22.3));
                    L.Add(new VClose());
                    break;

                // Top block, y 0 to 17.6, with rounded upper corners. Its straight top edge runs
                // from x 22.5 to 77.5.
                case 3:
                    L.Add(new VMove(90.3,13.2));
                    L.Add(new VLine(90.3,17.6));
                    L.Add(new VLine(9.7,17.6));
                    L.Add(new VLine(9.7,13.2));
                    L.Add(new VCurve(13.4,3.9, 0.4, 20.2));
                    L.Add(new VCurve(22.5,0, 0.6, 21.2));
                    L.Add(new VLine(77.5,0));
                    L.Add(new VCurve(86.6,3.9, -0.6, 21.2));
                    L.Add(new VCurve(90.3,13.2, -0.4, 20.2));
                    L.Add(new VClose());
                    break;
            }

            return L;
        }

        public override int Count
        {
            get { return 4; }
        }
    }
}
