/*
 * Returns fixed geometry for a server icon as nine closed paths and does not read Options. Three
 * full-width bands (Indices 6, 7, 8) each hold a narrow rectangle on the left (Indices 0, 1, 3)
 * and an eight-curve round shape near x 89.3 on the right (Indices 2, 4, 5). Index order does not
 * follow band order, so a band's parts are matched by their y ranges, not by neighbouring indices.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class ServerSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TechIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Server; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var The = new List<IVElement>();

            // Indices outside 0 to 8 return an empty list.
            switch (Index)
            {
                case 0:
                    // Rectangle spanning x 7.1 to 64.3 and y 75.0 to 82.1, inside the band of
                    // Index 6 (y 67.9 to 89.3). The final VLine returns to the start, then VClose
                    // ends the path.
                    The.Add(new VMove(7.1, 82.1));
                    The.Add(new VLine(64.3, 82.1));
                    The.Add(new VLine(64.3, 75.0));
                    The.Add(new VLine(7.1, 75.0));
                    The.Add(new VLine(7.1, 82.1));
                    The.Add(new VClose());
                    break;


                case 1:
                    // Same rectangle shape at y 46.4 to 53.6, inside the band of Index 7.
                    The.Add(new VMove(7.1, 53.6));
                    The.Add(new VLine(64.3, 53.6));
                    The.Add(new VLine(64.3, 46.4));
                    The.Add(new VLine(7.1, 46.4));
                    The.Add(new VLine(7.1, 53.6));
                    The.Add(new VClose());
                    break;


                case 2:
                    // Round shape spanning x 83.9 to 94.6 around y 78.6, traced in eight curve
                    // steps back to (94.6, 78.6). It sits in the band of Index 6, beside the Index
                    // 0 rectangle.
                    The.Add(new VMove(94.6, 78.6));
                    The.Add(new VCurve(93.1, 74.8, 0.3, -20.7));
                    The.Add(new VCurve(89.3, 73.2, -0.3, -20.7));
                    The.Add(new VCurve(85.5, 74.8, 0.3, -20.7));
                    The.Add(new VCurve(83.9, 78.6, -0.3, -20.7));
                    The.Add(new VCurve(85.5, 82.4, 0.3, -20.7));
                    The.Add(new VCurve(89.3, 83.9, -0.3, -20.7));
                    The.Add(new VCurve(93.1, 82.4, 0.3, -20.7));
                    The.Add(new VCurve(94.6, 78.6, -0.3, -20.7));
                    The.Add(new VClose());
                    break;


                case 3:
                    // Rectangle at y 17.9 to 25.0, inside the band of Index 8.
                    The.Add(new VMove(7.1, 25.0));
                    The.Add(new VLine(64.3, 25.0));
                    The.Add(new VLine(64.3, 17.9));
                    The.Add(new VLine(7.1, 17.9));
                    The.Add(new VLine(7.1, 25.0));
                    The.Add(new VClose());
                    break;


                case 4:
                    // Same eight-step shape as Index 2, shifted to y 50.0 for the band of Index 7.
                    The.Add(new VMove(94.6, 50.0));
                    The.Add(new VCurve(93.1, 46.2, 0.3, -20.7));
                    The.Add(new VCurve(89.3, 44.6, -0.3, -20.7));
                    The.Add(new VCurve(85.5, 46.2, 0.3, -20.7));
                    The.Add(new VCurve(83.9, 50.0, -0.3, -20.7));
                    The.Add(new VCurve(85.5, 53.8, 0.3, -20.7));
                    The.Add(new VCurve(89.3, 55.4, -0.3, -20.7));
                    The.Add(new VCurve(93.1, 53.8, 0.3, -20.7));
                    The.Add(new VCurve(94.6, 50.0, -0.3, -20.7));
                    The.Add(new VClose());
                    break;


                case 5:
                    // Same shape again at y 21.4, for the band of Index 8.
                    The.Add(new VMove(94.6, 21.4));
                    The.Add(new VCurve(93.1, 17.6, 0.3, -20.7));
                    The.Add(new VCurve(89.3, 16.1, -0.3, -20.7));
                    The.Add(new VCurve(85.5, 17.6, 0.3, -20.7));
                    The.Add(new VCurve(83.9, 21.4, -0.3, -20.7));
                    The.Add(new VCurve(85.5, 25.2, 0.3, -20.7));
                    The.Add(new VCurve(89.3, 26.8, -0.3, -20.7));
                    The.Add(new VCurve(93.1, 25.2, 0.3, -20.7));
                    The.Add(new VCurve(94.6, 21.4, -0.3, -20.7));
                    The.Add(new VClose());
                    break;


                case 6:
                    // Band from x 0 to 100 and y 67.9 to 89.3. Indices 7 and 8 repeat it at y 39.3
                    // to 60.7 and 10.7 to 32.1, leaving gaps of 7.2 units between the bands.
                    The.Add(new VMove(100.0, 67.9));
                    The.Add(new VLine(100.0, 89.3));
                    The.Add(new VLine(0, 89.3));
                    The.Add(new VLine(0, 67.9));
                    The.Add(new VLine(100.0, 67.9));
                    The.Add(new VClose());
                    break;


                case 7:
                    The.Add(new VMove(100.0, 39.3));
                    The.Add(new VLine(100.0, 60.7));
                    The.Add(new VLine(0, 60.7));
                    The.Add(new VLine(0, 39.3));
                    The.Add(new VLine(100.0, 39.3));
                    The.Add(new VClose());
                    break;


                case 8:
                    The.Add(new VMove(100.0, 10.7));
                    The.Add(new VLine(100.0, 32.1));
                    The.Add(new VLine(0, 32.1));
                    The.Add(new VLine(0, 10.7));
                    The.Add(new VLine(100.0, 10.7));
                    The.Add(new VClose());
                    break;
            }

            return The;
        }

        /// <summary>
        /// Nine, matching cases 0 to 8 in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 9; }
        }
    }
}
