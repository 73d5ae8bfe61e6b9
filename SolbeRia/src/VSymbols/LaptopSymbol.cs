/*
 * Defines the four closed paths of the symbol registered as Symbols.Laptop in TechIcons; Vectors
 * returns one path per index and Count reports four. Paths 0 and 1 are nested rounded rectangles,
 * path 2 is a bar along the bottom and path 3 is a small slot inside that bar. Each call builds a
 * fresh list, so nothing is shared between calls.
 */
using System;
using System.Collections.Generic;
using SolbeRia.Art.VSymbols;

namespace SolbeRia.Art.VSymbols
{
    public class LaptopSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.TechIcons; } }
        public override Symbols Name { get { return Symbols.Laptop; } }
        /// <summary>
        /// An Index outside 0 to 3 matches no case and returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var Element = new List<IVElement>();
            switch (Index)
            {
                // Outer rounded rectangle, x 13.3 to 86.7 and y 16.7 to 70, with two VCurve steps
                // per corner, traced from the bottom-left up the left side.
                case 0: //Path
                    Element.Add(new VMove(21.7, 70));
                    Element.Add(new VCurve(15.8, 67.6, -0.2, 20.7));
                    Element.Add(new VCurve(13.3, 61.7, 0.2, 20.7));
                    Element.Add(new VLine(13.3, 25.0));
                    Element.Add(new VCurve(15.8, 19.1, -0.2, 20.7));
                    Element.Add(new VCurve(21.7, 16.7, 0.2, 20.7));
                    Element.Add(new VLine(78.3, 16.7));
                    Element.Add(new VCurve(84.2, 19.1, -0.2, 20.7));
                    Element.Add(new VCurve(86.7, 25.0, 0.2, 20.7));
                    Element.Add(new VLine(86.7, 61.7));
                    Element.Add(new VCurve(84.2, 67.6, -0.2, 20.7));
                    Element.Add(new VCurve(78.3, 70, 0.2, 20.7));
                    Element.Add(new VLine(21.7, 70.0));
                    Element.Add(new VClose());
                    break;
                // Inner rounded rectangle, x 20 to 80 and y 23.3 to 63.3, traced down the left
                // side, the opposite direction to path 0. The gap between the two outlines is 6.7
                // units on each side: 13.3 to 20, 80 to 86.7, 16.7 to 23.3 and 63.3 to 70.
                case 1: //Path
                    Element.Add(new VMove(20, 25));
                    Element.Add(new VLine(20, 61.7));
                    Element.Add(new VCurve(20.5, 62.8, -1, -20.7));
                    Element.Add(new VCurve(21.7, 63.3, 1, -20.7));
                    Element.Add(new VLine(78.3, 63.3));
                    Element.Add(new VCurve(79.5, 62.8, -1, -20.7));
                    Element.Add(new VCurve(80, 61.7, 1, -20.7));
                    Element.Add(new VLine(80.0, 25.0));
                    Element.Add(new VCurve(79.5, 23.8, -1, -20.7));
                    Element.Add(new VCurve(78.3, 23.3, 1, -20.7));
                    Element.Add(new VLine(21.7, 23.3));
                    Element.Add(new VCurve(20.5, 23.8, -1, -20.7));
                    Element.Add(new VCurve(20, 25, 1, -20.7));
                    Element.Add(new VClose());
                    break;
                // Bar spanning x 0 to 100 and y 73.3 to 83.3. Only the bottom corners are curved;
                // the top edge runs through the collinear points (0, 73.3), (8.3, 73.3) and (91.7,
                // 73.3), so it stays a single straight line.
                case 2: //Path
                    Element.Add(new VMove(91.7, 73.3));
                    Element.Add(new VLine(100, 73.3));
                    Element.Add(new VLine(100, 78.3));
                    Element.Add(new VCurve(97.6, 81.9, -10.2, 27.5));
                    Element.Add(new VCurve(91.7, 83.3, -5, 13.6));
                    Element.Add(new VLine(8.3, 83.3));
                    Element.Add(new VCurve(2.4, 81.9, 5, 13.6));
                    Element.Add(new VCurve(0, 78.3, 10.2, 27.5));
                    Element.Add(new VLine(0, 73.3));
                    Element.Add(new VLine(8.3, 73.3));
                    Element.Add(new VLine(91.7, 73.3));
                    Element.Add(new VClose());
                    break;
                // Small rounded slot, x 45 to 55 and y 76.7 to 78.3, lying wholly inside the bar
                // of path 2.
                case 3: //Path
                    Element.Add(new VMove(54.2, 78.3));
                    Element.Add(new VCurve(55, 77.5, 0, -50.0));
                    Element.Add(new VCurve(54.2, 76.7, 0, -50.0));
                    Element.Add(new VLine(45.8, 76.7));
                    Element.Add(new VCurve(45, 77.5, 0, -50.0));
                    Element.Add(new VCurve(45.8, 78.3, 0, -50.0));
                    Element.Add(new VLine(54.2, 78.3));
                    Element.Add(new VClose());
                    break;
            }
            return Element;
        }
        /// <summary>
        /// Must equal the number of case labels in Vectors, 4 for indices 0 to 3.
        /// </summary>
        public override int Count { get { return 4; } }

    }
}
