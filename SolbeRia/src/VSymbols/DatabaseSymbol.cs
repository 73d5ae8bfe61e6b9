/*
 * Describes the Database symbol as four closed outlines stacked vertically between x 7.1 and 92.9.
 * Vectors builds one piece per call into a new list. Case 3 is the top cap, from y 0 to 35.7, and
 * cases 0, 2 and 1 are identical bands lower down, so index order does not follow vertical order.
 * Category, Name and Count are constant overrides.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// No fields, so instances differ only by type.
    /// </summary>
    public class DatabaseSymbol: AVSymbol
    {
        #region Properties

        public override SymbolCategories Category { get { return SymbolCategories.TechIcons; } }
        public override Symbols Name { get { return Symbols.Database; } }

        #endregion

        #region Methods

        /// <summary>
        /// Any Index other than 0 to 3 leaves the list empty.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Declare Elements
            List<IVElement> Elements = new List<IVElement>();

            // Handle Case
            switch (Index)
            {
                // Band whose top edge dips from (7.1, 33.4) to (50, 42.9) and rises back to (92.9,
                // 33.4). Its sides are 9.5 tall, and its lower arc reaches y 57.1 at x 50.
                case 0:
                    Elements.Add(new VMove(50, 42.9));
                    Elements.Add(new VCurve(74.7, 40.5, 3, -5.1));
                    Elements.Add(new VCurve(92.9, 33.4, 9.5, -10));
                    Elements.Add(new VLine(92.9, 42.9));
                    Elements.Add(new VCurve(87.1, 50, -17.3, 26.3));
                    Elements.Add(new VCurve(71.5, 55.2, -10.6, 7.9));
                    Elements.Add(new VCurve(50, 57.1, -3.6, 4.8));
                    Elements.Add(new VCurve(28.5, 55.2, 3.6, 4.8));
                    Elements.Add(new VCurve(12.9, 50, 10.6, 7.9));
                    Elements.Add(new VCurve(7.1, 42.9, 17.3, 26.3));
                    Elements.Add(new VLine(7.1, 33.4));
                    Elements.Add(new VCurve(25.3, 40.5, -9.5, -10));
                    Elements.Add(new VCurve(50, 42.9, -3, -5.1));
                    Elements.Add(new VClose());
                    break;

                // The case 0 band moved down 42.8 units, so the start y is 42.9 + 42.8 = 85.7. Its
                // bottom reaches y 100, the lowest point of the symbol.
                case 1:
                    Elements.Add(new VMove(50, 85.7));
                    Elements.Add(new VCurve(74.7, 83.3, 3, -5.1));
                    Elements.Add(new VCurve(92.9, 76.2, 9.5, -10));
                    Elements.Add(new VLine(92.9, 85.7));
                    Elements.Add(new VCurve(87.1, 92.9, -17.3, 26.3));
                    Elements.Add(new VCurve(71.5, 98.1, -10.6, 7.9));
                    Elements.Add(new VCurve(50, 100, -3.6, 4.8));
                    Elements.Add(new VCurve(28.5, 98.1, 3.6, 4.8));
                    Elements.Add(new VCurve(12.9, 92.9, 10.6, 7.9));
                    Elements.Add(new VCurve(7.1, 85.7, 17.3, 26.3));
                    Elements.Add(new VLine(7.1, 76.2));
                    Elements.Add(new VCurve(25.3, 83.3, -9.5, -10));
                    Elements.Add(new VCurve(50, 85.7, -3, -5.1));
                    Elements.Add(new VClose());
                    break;

                // Middle band, moved down 21.4 from case 0 (42.9 + 21.4 = 64.3), so it sits
                // halfway between cases 0 and 1.
                case 2:
                    Elements.Add(new VMove(50, 64.3));
                    Elements.Add(new VCurve(74.7, 61.9, 3, -5.1));
                    Elements.Add(new VCurve(92.9, 54.8, 9.5, -10));
                    Elements.Add(new VLine(92.9, 64.3));
                    Elements.Add(new VCurve(87.1, 71.4, -17.3, 26.3));
                    Elements.Add(new VCurve(71.5, 76.6, -10.6, 7.9));
                    Elements.Add(new VCurve(50, 78.6, -3.6, 4.8));
                    Elements.Add(new VCurve(28.5, 76.6, 3.6, 4.8));
                    Elements.Add(new VCurve(12.9, 71.4, 10.6, 7.9));
                    Elements.Add(new VCurve(7.1, 64.3, 17.3, 26.3));
                    Elements.Add(new VLine(7.1, 54.8));
                    Elements.Add(new VCurve(25.3, 61.9, -9.5, -10));
                    Elements.Add(new VCurve(50, 64.3, -3, -5.1));
                    Elements.Add(new VClose());
                    break;

                // Top cap, a closed shape that runs from (50, 0) around the right side down to
                // (92.9, 21.4). It follows a lower arc through (50, 35.7) and goes up the left
                // side back to the start, so it has both a top arc and a bottom arc.
                case 3:
                    Elements.Add(new VMove(50, 0));
                    Elements.Add(new VCurve(71.5, 1.9, 3.6, 4.8));
                    Elements.Add(new VCurve(87.1, 7.1, 10.6, 7.9));
                    Elements.Add(new VCurve(92.9, 14.3, 17.3, 26.3));
                    Elements.Add(new VLine(92.9, 21.4));
                    Elements.Add(new VCurve(87.1, 28.6, -17.3, 26.3));
                    Elements.Add(new VCurve(71.5, 33.8, -10.6, 7.9));
                    Elements.Add(new VCurve(50, 35.7, -3.6, 4.8));
                    Elements.Add(new VCurve(28.5, 33.8, 3.6, 4.8));
                    Elements.Add(new VCurve(12.9, 28.6, 10.6, 7.9));
                    Elements.Add(new VCurve(7.1, 21.4, 17.3, 26.3));
                    Elements.Add(new VLine(7.1, 14.3));
                    Elements.Add(new VCurve(12.9, 7.1, -17.3, 26.3));
                    Elements.Add(new VCurve(28.5, 1.9, -10.6, 7.9));
                    Elements.Add(new VCurve(50, 0, -3.6, 4.8));
                    Elements.Add(new VClose());
                    break;
            }

            // Return Elements
            return Elements;
        }

        /// <summary>
        /// Four cases, indices 0 to 3.
        /// </summary>
        public override int Count { get { return 4; } }

        #endregion
    }
}
