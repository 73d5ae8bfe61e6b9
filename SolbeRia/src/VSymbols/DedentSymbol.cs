/*
 * Describes the Dedent symbol as five closed outlines: a small pointed shape on the left and four
 * horizontal bars. Vectors returns one outline per Index in a new list, and Count gives the number
 * of indices, 5. Each bar is 14.3 tall, with gaps of about 7.1 between bars. The top and bottom
 * bars span the full 0 to 100 width, while the middle two start at x 35.7, leaving room for case 0
 * beside them.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Holds no state, and all reported values are constants.
    /// </summary>
    public class DedentSymbol: AVSymbol
    {
        #region Properties

        public override SymbolCategories Category { get { return SymbolCategories.TextEditorIcons; } }
        public override Symbols Name { get { return Symbols.Dedent; } }

        #endregion

        #region Methods

        /// <summary>
        /// Each case traces one outline from a VMove to a VClose. Indices outside 0 to 4 give an
        /// empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Declare Elements
            List<IVElement> Elements = new List<IVElement>();

            // Handle Case
            switch (Index)
            {
                // Left shape with its point at (1.8, 50) and a flat right edge at x = 21.4. That
                // edge runs from y 32.1 to 67.9, which lines up with the combined span of the two
                // short bars.
                case 0:
                    Elements.Add(new VMove(21.4, 33.9));
                    Elements.Add(new VLine(21.4, 66.1));
                    Elements.Add(new VCurve(20.9, 67.3, -1, 20.7));
                    Elements.Add(new VCurve(19.6, 67.9, 1, 20.7));
                    Elements.Add(new VCurve(18.4, 67.4, 2.8, 20.7));
                    Elements.Add(new VLine(2.3, 51.3));
                    Elements.Add(new VCurve(1.8, 50, -2.8, 20.7));
                    Elements.Add(new VCurve(2.3, 48.7, 2.8, 20.7));
                    Elements.Add(new VLine(18.4, 32.6));
                    Elements.Add(new VCurve(19.6, 32.1, -2.8, 20.7));
                    Elements.Add(new VCurve(20.9, 32.7, -1, 20.7));
                    Elements.Add(new VCurve(21.4, 33.9, 1, 20.7));
                    Elements.Add(new VClose());
                    break;

                // Bottom full-width bar, spanning y 75 to 89.3. Each corner is a pair of short
                // curves covering 1.8 units along each edge, e.g. from (100, 87.5) to (98.2,
                // 89.3).
                case 1:
                    Elements.Add(new VMove(100, 76.8));
                    Elements.Add(new VLine(100, 87.5));
                    Elements.Add(new VCurve(99.5, 88.8, -1, 20.7));
                    Elements.Add(new VCurve(98.2, 89.3, 1, 20.7));
                    Elements.Add(new VLine(1.8, 89.3));
                    Elements.Add(new VCurve(0.5, 88.8, -1, 20.7));
                    Elements.Add(new VCurve(0, 87.5, 1, 20.7));
                    Elements.Add(new VLine(0, 76.8));
                    Elements.Add(new VCurve(0.5, 75.5, -1, 20.7));
                    Elements.Add(new VCurve(1.8, 75, 1, 20.7));
                    Elements.Add(new VLine(98.2, 75));
                    Elements.Add(new VCurve(99.5, 75.5, -1, 20.7));
                    Elements.Add(new VCurve(100, 76.8, 1, 20.7));
                    Elements.Add(new VClose());
                    break;

                // Short bar spanning x 35.7 to 100 and y 53.6 to 67.9.
                case 2:
                    Elements.Add(new VMove(100, 55.4));
                    Elements.Add(new VLine(100, 66.1));
                    Elements.Add(new VCurve(99.5, 67.3, -1, 20.7));
                    Elements.Add(new VCurve(98.2, 67.9, 1, 20.7));
                    Elements.Add(new VLine(37.5, 67.9));
                    Elements.Add(new VCurve(36.2, 67.3, -1, 20.7));
                    Elements.Add(new VCurve(35.7, 66.1, 1, 20.7));
                    Elements.Add(new VLine(35.7, 55.4));
                    Elements.Add(new VCurve(36.2, 54.1, -1, 20.7));
                    Elements.Add(new VCurve(37.5, 53.6, 1, 20.7));
                    Elements.Add(new VLine(98.2, 53.6));
                    Elements.Add(new VCurve(99.5, 54.1, -1, 20.7));
                    Elements.Add(new VCurve(100, 55.4, 1, 20.7));
                    Elements.Add(new VClose());
                    break;

                // Short bar spanning y 32.1 to 46.4, with the same x span as case 2.
                case 3:
                    Elements.Add(new VMove(100, 33.9));
                    Elements.Add(new VLine(100, 44.6));
                    Elements.Add(new VCurve(99.5, 45.9, -1, 20.7));
                    Elements.Add(new VCurve(98.2, 46.4, 1, 20.7));
                    Elements.Add(new VLine(37.5, 46.4));
                    Elements.Add(new VCurve(36.2, 45.9, -1, 20.7));
                    Elements.Add(new VCurve(35.7, 44.6, 1, 20.7));
                    Elements.Add(new VLine(35.7, 33.9));
                    Elements.Add(new VCurve(36.2, 32.7, -1, 20.7));
                    Elements.Add(new VCurve(37.5, 32.1, 1, 20.7));
                    Elements.Add(new VLine(98.2, 32.1));
                    Elements.Add(new VCurve(99.5, 32.7, -1, 20.7));
                    Elements.Add(new VCurve(100, 33.9, 1, 20.7));
                    Elements.Add(new VClose());
                    break;

                // Top full-width bar, spanning y 10.7 to 25.
                case 4:
                    Elements.Add(new VMove(100, 12.5));
                    Elements.Add(new VLine(100, 23.2));
                    Elements.Add(new VCurve(99.5, 24.5, -1, 20.7));
                    Elements.Add(new VCurve(98.2, 25, 1, 20.7));
                    Elements.Add(new VLine(1.8, 25));
                    Elements.Add(new VCurve(0.5, 24.5, -1, 20.7));
                    Elements.Add(new VCurve(0, 23.2, 1, 20.7));
                    Elements.Add(new VLine(0, 12.5));
                    Elements.Add(new VCurve(0.5, 11.2, -1, 20.7));
                    Elements.Add(new VCurve(1.8, 10.7, 1, 20.7));
                    Elements.Add(new VLine(98.2, 10.7));
                    Elements.Add(new VCurve(99.5, 11.2, -1, 20.7));
                    Elements.Add(new VCurve(100, 12.5, 1, 20.7));
                    Elements.Add(new VClose());
                    break;
            }

            // Return Elements
            return Elements;
        }

        /// <summary>
        /// Five cases, 0 through 4.
        /// </summary>
        public override int Count { get { return 5; } }

        #endregion
    }
}
