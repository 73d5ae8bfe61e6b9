/*
 * Builds a symbol registered as Symbols.KeyboardO in TechIcons from fifteen independent closed
 * paths, one for each index passed to Vectors. Indices 0 to 12 are small rounded rectangles plus
 * one L shape arranged in three rows, index 13 is a square-cornered rectangle surrounding them and
 * index 14 is a larger rounded rectangle around that. Vectors creates a new list on every call and
 * Count tells callers how many indices have data. Every point lies in a 0 to 100 square, and the
 * drawing itself occupies y 20 to 80.
 */
using System;
using System.Collections.Generic;
using SolbeRia.Art.VSymbols;

namespace SolbeRia.Art.VSymbols
{
    public class KeyboardOSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.TechIcons; } }
        public override Symbols Name { get { return Symbols.KeyboardO; } }
        /// <summary>
        /// An Index outside 0 to 14 matches no case and returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var Element = new List<IVElement>();
            switch (Index)
            {
                // Paths 0 to 12 follow one pattern: VMove onto the right edge, then straight edges
                // alternating with a VCurve at each corner, every corner using the same trailing
                // arguments 0 and 50.0, and the last curve returning to the start. Corners cut
                // about 0.8 units; path 0 spans x 13.3 to 20 and y 60 to 66.7, with its right edge
                // straight only from 60.8 to 65.8.
                case 0: //Path
                    Element.Add(new VMove(20, 60.8));
                    Element.Add(new VLine(20, 65.8));
                    Element.Add(new VCurve(19.2, 66.7, 0, 50.0));
                    Element.Add(new VLine(14.2, 66.7));
                    Element.Add(new VCurve(13.3, 65.8, 0, 50.0));
                    Element.Add(new VLine(13.3, 60.8));
                    Element.Add(new VCurve(14.2, 60.0, 0, 50.0));
                    Element.Add(new VLine(19.2, 60.0));
                    Element.Add(new VCurve(20, 60.8, 0, 50.0));
                    Element.Add(new VClose());
                    break;
                // Twice the usual width: x 13.3 to 26.7 on the middle row, y 46.7 to 53.3, where
                // other keys are 6.7 wide.
                case 1: //Path
                    Element.Add(new VMove(26.7, 47.5));
                    Element.Add(new VLine(26.7, 52.5));
                    Element.Add(new VCurve(25.8, 53.3, 0, 50.0));
                    Element.Add(new VLine(14.2, 53.3));
                    Element.Add(new VCurve(13.3, 52.5, 0, 50.0));
                    Element.Add(new VLine(13.3, 47.5));
                    Element.Add(new VCurve(14.2, 46.7, 0, 50.0));
                    Element.Add(new VLine(25.8, 46.7));
                    Element.Add(new VCurve(26.7, 47.5, 0, 50.0));
                    Element.Add(new VClose());
                    break;
                // Top row, y 33.3 to 40. Its keys start at x 13.3, 26.7, 40, 53.3, 66.7 and 80, a
                // step of about 13.3, so each 6.7-wide key is followed by a gap of the same size;
                // here x runs 13.3 to 20.
                case 2: //Path
                    Element.Add(new VMove(20, 34.2));
                    Element.Add(new VLine(20, 39.2));
                    Element.Add(new VCurve(19.2, 40.0, 0, 50.0));
                    Element.Add(new VLine(14.2, 40.0));
                    Element.Add(new VCurve(13.3, 39.2, 0, 50.0));
                    Element.Add(new VLine(13.3, 34.2));
                    Element.Add(new VCurve(14.2, 33.3, 0, 50.0));
                    Element.Add(new VLine(19.2, 33.3));
                    Element.Add(new VCurve(20, 34.2, 0, 50.0));
                    Element.Add(new VClose());
                    break;
                // Widest piece, x 26.7 to 73.3 on the bottom row, y 60 to 66.7, filling the space
                // between path 0 on the left and path 9 on the right.
                case 3: //Path
                    Element.Add(new VMove(73.3, 60.8));
                    Element.Add(new VLine(73.3, 65.8));
                    Element.Add(new VCurve(72.5, 66.7, 0, 50.0));
                    Element.Add(new VLine(27.5, 66.7));
                    Element.Add(new VCurve(26.7, 65.8, 0, 50.0));
                    Element.Add(new VLine(26.7, 60.8));
                    Element.Add(new VCurve(27.5, 60.0, 0, 50.0));
                    Element.Add(new VLine(72.5, 60));
                    Element.Add(new VCurve(73.3, 60.8, 0, 50.0));
                    Element.Add(new VClose());
                    break;
                // Middle-row keys start at x 33.3, 46.7 and 60, half a step (about 6.7) to the
                // right of the top row's 26.7, 40 and 53.3, so the two rows are staggered.
                case 4: //Path
                    Element.Add(new VMove(40, 47.5));
                    Element.Add(new VLine(40, 52.5));
                    Element.Add(new VCurve(39.2, 53.3, 0, 50.0));
                    Element.Add(new VLine(34.2, 53.3));
                    Element.Add(new VCurve(33.3, 52.5, 0, 50.0));
                    Element.Add(new VLine(33.3, 47.5));
                    Element.Add(new VCurve(34.2, 46.7, 0, 50.0));
                    Element.Add(new VLine(39.2, 46.7));
                    Element.Add(new VCurve(40, 47.5, 0, 50.0));
                    Element.Add(new VClose());
                    break;
                case 5: //Path
                    Element.Add(new VMove(33.3, 34.2));
                    Element.Add(new VLine(33.3, 39.2));
                    Element.Add(new VCurve(32.5, 40.0, 0, 50.0));
                    Element.Add(new VLine(27.5, 40.0));
                    Element.Add(new VCurve(26.7, 39.2, 0, 50.0));
                    Element.Add(new VLine(26.7, 34.2));
                    Element.Add(new VCurve(27.5, 33.3, 0, 50.0));
                    Element.Add(new VLine(32.5, 33.3));
                    Element.Add(new VCurve(33.3, 34.2, 0, 50.0));
                    Element.Add(new VClose());
                    break;
                case 6: //Path
                    Element.Add(new VMove(53.3, 47.5));
                    Element.Add(new VLine(53.3, 52.5));
                    Element.Add(new VCurve(52.5, 53.3, 0, 50.0));
                    Element.Add(new VLine(47.5, 53.3));
                    Element.Add(new VCurve(46.7, 52.5, 0, 50.0));
                    Element.Add(new VLine(46.7, 47.5));
                    Element.Add(new VCurve(47.5, 46.7, 0, 50.0));
                    Element.Add(new VLine(52.5, 46.7));
                    Element.Add(new VCurve(53.3, 47.5, 0, 50.0));
                    Element.Add(new VClose());
                    break;
                case 7: //Path
                    Element.Add(new VMove(46.7, 34.2));
                    Element.Add(new VLine(46.7, 39.2));
                    Element.Add(new VCurve(45.8, 40.0, 0, 50.0));
                    Element.Add(new VLine(40.8, 40.0));
                    Element.Add(new VCurve(40, 39.2, 0, 50.0));
                    Element.Add(new VLine(40, 34.2));
                    Element.Add(new VCurve(40.8, 33.3, 0, 50.0));
                    Element.Add(new VLine(45.8, 33.3));
                    Element.Add(new VCurve(46.7, 34.2, 0, 50.0));
                    Element.Add(new VClose());
                    break;
                case 8: //Path
                    Element.Add(new VMove(66.7, 47.5));
                    Element.Add(new VLine(66.7, 52.5));
                    Element.Add(new VCurve(65.8, 53.3, 0, 50.0));
                    Element.Add(new VLine(60.8, 53.3));
                    Element.Add(new VCurve(60, 52.5, 0, 50.0));
                    Element.Add(new VLine(60, 47.5));
                    Element.Add(new VCurve(60.8, 46.7, 0, 50.0));
                    Element.Add(new VLine(65.8, 46.7));
                    Element.Add(new VCurve(66.7, 47.5, 0, 50.0));
                    Element.Add(new VClose());
                    break;
                case 9: //Path
                    Element.Add(new VMove(86.7, 60.8));
                    Element.Add(new VLine(86.7, 65.8));
                    Element.Add(new VCurve(85.8, 66.7, 0, 50.0));
                    Element.Add(new VLine(80.8, 66.7));
                    Element.Add(new VCurve(80, 65.8, 0, 50.0));
                    Element.Add(new VLine(80, 60.8));
                    Element.Add(new VCurve(80.8, 60.0, 0, 50.0));
                    Element.Add(new VLine(85.8, 60));
                    Element.Add(new VCurve(86.7, 60.8, 0, 50.0));
                    Element.Add(new VClose());
                    break;
                case 10: //Path
                    Element.Add(new VMove(60, 34.2));
                    Element.Add(new VLine(60, 39.2));
                    Element.Add(new VCurve(59.2, 40.0, 0, 50.0));
                    Element.Add(new VLine(54.2, 40.0));
                    Element.Add(new VCurve(53.3, 39.2, 0, 50.0));
                    Element.Add(new VLine(53.3, 34.2));
                    Element.Add(new VCurve(54.2, 33.3, 0, 50.0));
                    Element.Add(new VLine(59.2, 33.3));
                    Element.Add(new VCurve(60, 34.2, 0, 50.0));
                    Element.Add(new VClose());
                    break;
                case 11: //Path
                    Element.Add(new VMove(73.3, 34.2));
                    Element.Add(new VLine(73.3, 39.2));
                    Element.Add(new VCurve(72.5, 40.0, 0, 50.0));
                    Element.Add(new VLine(67.5, 40.0));
                    Element.Add(new VCurve(66.7, 39.2, 0, 50.0));
                    Element.Add(new VLine(66.7, 34.2));
                    Element.Add(new VCurve(67.5, 33.3, 0, 50.0));
                    Element.Add(new VLine(72.5, 33.3));
                    Element.Add(new VCurve(73.3, 34.2, 0, 50.0));
                    Element.Add(new VClose());
                    break;
                // L shape: x 80 to 86.7 from y 33.3 to 53.3, plus a foot x 73.3 to 86.7 for y 46.7
                // to 53.3, so it takes the last slot of both the top and middle rows. Five corners
                // are rounded; the inner corner at (80, 46.7) is reached by two straight lines and
                // stays sharp.
                case 12: //Path
                    Element.Add(new VMove(86.7, 34.2));
                    Element.Add(new VLine(86.7, 52.5));
                    Element.Add(new VCurve(85.8, 53.3, 0, 50.0));
                    Element.Add(new VLine(74.2, 53.3));
                    Element.Add(new VCurve(73.3, 52.5, 0, 50.0));
                    Element.Add(new VLine(73.3, 47.5));
                    Element.Add(new VCurve(74.2, 46.7, 0, 50.0));
                    Element.Add(new VLine(80, 46.7));
                    Element.Add(new VLine(80, 34.2));
                    Element.Add(new VCurve(80.8, 33.3, 0, 50.0));
                    Element.Add(new VLine(85.8, 33.3));
                    Element.Add(new VCurve(86.7, 34.2, 0, 50.0));
                    Element.Add(new VClose());
                    break;
                // Rectangle with square corners, x 6.7 to 93.3 and y 26.7 to 73.3, traced up the
                // right side, across the top, down the left side and back along the bottom; every
                // key from paths 0 to 12 lies inside it.
                case 13: //Path
                    Element.Add(new VMove(93.3, 73.3));
                    Element.Add(new VLine(93.3, 26.7));
                    Element.Add(new VLine(6.7, 26.7));
                    Element.Add(new VLine(6.7, 73.3));
                    Element.Add(new VLine(93.3, 73.3));
                    Element.Add(new VClose());
                    break;
                // Outer rounded rectangle, x 0 to 100 and y 20 to 80, traced starting down the
                // right side, the opposite direction to path 13. The band between the two outlines
                // is 6.7 units wide on every side: 0 to 6.7 and 93.3 to 100 across, 20 to 26.7 and
                // 73.3 to 80 up and down. Each corner takes two VCurve steps, all with trailing
                // arguments 0 and 20.7.
                case 14: //Path
                    Element.Add(new VMove(100, 26.7));
                    Element.Add(new VLine(100, 73.3));
                    Element.Add(new VCurve(98, 78, 0, 20.7));
                    Element.Add(new VCurve(93.3, 80, 0, 20.7));
                    Element.Add(new VLine(6.7, 80.0));
                    Element.Add(new VCurve(2, 78, 0, 20.7));
                    Element.Add(new VCurve(0, 73.3, 0, 20.7));
                    Element.Add(new VLine(0, 26.7));
                    Element.Add(new VCurve(2, 22, 0, 20.7));
                    Element.Add(new VCurve(6.7, 20, 0, 20.7));
                    Element.Add(new VLine(93.3, 20.0));
                    Element.Add(new VCurve(98, 22, 0, 20.7));
                    Element.Add(new VCurve(100, 26.7, 0, 20.7));
                    Element.Add(new VClose());
                    break;
            }
            return Element;
        }
        /// <summary>
        /// Must equal the number of case labels in Vectors, 15 for indices 0 to 14.
        /// </summary>
        public override int Count { get { return 15; } }
    }
}
