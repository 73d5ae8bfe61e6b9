/*
 * Describes the Dashcube symbol as two closed outlines that Vectors returns by index, filling a
 * new list on each call. Category and Name are fixed overrides, and Count reports the two indices
 * that produce elements.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class DashcubeSymbol: AVSymbol
    {
        #region Properties

        public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }
        public override Symbols Name { get { return Symbols.Dashcube; } }

        #endregion

        #region Methods

        /// <summary>
        /// Index 0 or 1 selects a piece, and any other value returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Declare Elements
            List<IVElement> Elements = new List<IVElement>();

            // Handle Case
            switch (Index)
            {
                // Outer body that starts at (10.7, 37.9) and rises through (69.6, 20) to a corner
                // at (89.3, 0). It drops straight down to y 82, curves through the bottom corners
                // at y 100, and runs up the left side back to the start.
                case 0:
                    Elements.Add(new VMove(10.7, 37.9));
                    Elements.Add(new VCurve(15.8, 25.3, -0.3, 20.1));
                    Elements.Add(new VCurve(28.2, 20, 0.3, 21.3));
                    Elements.Add(new VLine(69.6, 20));
                    Elements.Add(new VLine(89.3, 0));
                    Elements.Add(new VLine(89.3, 82));
                    Elements.Add(new VCurve(84.2, 94.7, 0, 20.2));
                    Elements.Add(new VCurve(71.8, 100, 0.2, 21.3));
                    Elements.Add(new VLine(28.2, 100));
                    Elements.Add(new VCurve(15.8, 94.7, -0.2, 21.3));
                    Elements.Add(new VCurve(10.7, 82, 0, 20.2));
                    Elements.Add(new VLine(10.7, 37.9));
                    Elements.Add(new VClose());
                    break;

                // Inner piece that starts at (79.5, 80) and takes a diagonal to (69.6, 70). It
                // then follows a path with curved corners spanning x 30.4 to 69.6 and y 40 to 80,
                // closing along y = 80.
                case 1:
                    Elements.Add(new VMove(79.5, 80));
                    Elements.Add(new VLine(69.6, 70));
                    Elements.Add(new VLine(69.6, 46.3));
                    Elements.Add(new VCurve(67.9, 41.9, 0, -20.3));
                    Elements.Add(new VCurve(63.5, 40, 0, -21.2));
                    Elements.Add(new VLine(36.5, 40));
                    Elements.Add(new VCurve(32.1, 41.9, 0, -21.2));
                    Elements.Add(new VCurve(30.4, 46.3, 0, -20.3));
                    Elements.Add(new VLine(30.4, 73.7));
                    Elements.Add(new VCurve(32.2, 78.2, -0.4, -20.3));
                    Elements.Add(new VCurve(36.5, 80, 1.1, -21.1));
                    Elements.Add(new VLine(79.5, 80));
                    Elements.Add(new VClose());
                    break;
            }

            // Return Elements
            return Elements;
        }

        /// <summary>
        /// Equals the two cases in Vectors.
        /// </summary>
        public override int Count { get { return 2; } }

        #endregion
    }
}
