/*
 * Supplies the vector paths for one icon as numbered closed outlines. Category and Name place the
 * symbol, Count says how many outlines exist, and Vectors builds the path for one index. Each call
 * to Vectors creates a fresh list, so a caller can change the result without affecting later
 * calls. Both paths use coordinates between 0 and 100, and the H lies inside the rounded square.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class HSquareSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.MedicalIcons; }
        }
        public override Symbols Name
        {
            get { return Symbols.HSquare; }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> V = new List<IVElement>();
            // Only indices 0 and 1 are handled. There is no default case, so any other Index,
            // including a negative one, falls through and returns an empty list rather than
            // throwing.
            switch (Index)
            {
                // Path 0 traces an H. Its two uprights are each 16.6 wide (16.7 to 33.3 and 66.7
                // to 83.3 on the first coordinate), joined by a crossbar from 41.7 to 58.3 on the
                // second coordinate. Each outer corner is rounded by a pair of VCurve steps.
                case 0:
                    {
                        V.Add(new VMove(83.3, 79.2));
                        V.Add(new VLine(83.3, 20.8));
                        V.Add(new VCurve(82.1, 17.9, -1, -20.7));
                        V.Add(new VCurve(79.2, 16.7, 1, -20.7));
                        V.Add(new VLine(70.8, 16.7));
                        V.Add(new VCurve(67.9, 17.9, -1, -20.7));
                        V.Add(new VCurve(66.7, 20.8, 1, -20.7));
                        V.Add(new VLine(66.7, 41.7));
                        V.Add(new VLine(33.3, 41.7));
                        V.Add(new VLine(33.3, 20.8));
                        V.Add(new VCurve(32.1, 17.9, -1, -20.7));
                        V.Add(new VCurve(29.2, 16.7, 1, -20.7));
                        V.Add(new VLine(20.8, 16.7));
                        V.Add(new VCurve(17.9, 17.9, -1, -20.7));
                        V.Add(new VCurve(16.7, 20.8, 1, -20.7));
                        V.Add(new VLine(16.7, 79.2));
                        V.Add(new VCurve(17.9, 82.1, -1, -20.7));
                        V.Add(new VCurve(20.8, 83.3, 1, -20.7));
                        V.Add(new VLine(29.2, 83.3));
                        V.Add(new VCurve(32.1, 82.1, -1, -20.7));
                        V.Add(new VCurve(33.3, 79.2, 1, -20.7));
                        V.Add(new VLine(33.3, 58.3));
                        V.Add(new VLine(66.7, 58.3));
                        V.Add(new VLine(66.7, 79.2));
                        V.Add(new VCurve(67.9, 82.1, -1, -20.7));
                        V.Add(new VCurve(70.8, 83.3, 1, -20.7));
                        V.Add(new VLine(79.2, 83.3));
                        V.Add(new VCurve(82.1, 82.1, -1, -20.7));
                        V.Add(new VCurve(83.3, 79.2, 1, -20.7));
                        // The last curve ends back at the starting point (83.3, 79.2), so closing
                        // adds no extra segment.
                        V.Add(new VClose());
                        break;
                    }
                // Path 1 is a square filling the full 0 to 100 range. Its straight edges run from
                // 18.7 to 81.2, and the two curves at each corner cover the remaining span.
                case 1:
                    {
                        V.Add(new VMove(100, 18.7));
                        V.Add(new VLine(100, 81.2));
                        V.Add(new VCurve(94.5, 94.5, -0.1, 20.7));
                        V.Add(new VCurve(81.2, 100, 0.1, 20.7));
                        V.Add(new VLine(18.8, 100));
                        V.Add(new VCurve(5.5, 94.5, -0.1, 20.7));
                        V.Add(new VCurve(0, 81.2, 0.1, 20.7));
                        V.Add(new VLine(0, 18.7));
                        V.Add(new VCurve(5.5, 5.5, -0.1, 20.7));
                        V.Add(new VCurve(18.8, 0, 0.1, 20.7));
                        V.Add(new VLine(81.2, 0));
                        V.Add(new VCurve(94.5, 5.5, -0.1, 20.7));
                        V.Add(new VCurve(100, 18.7, 0.1, 20.7));
                        V.Add(new VClose());
                        break;
                    }
            }
            return V;
        }

        /// <summary>
        /// Must equal the number of cases handled in Vectors; raising it without adding a case
        /// makes the new index return an empty list.
        /// </summary>
        public override int Count
        {
            get { return 2; }
        }

    }
}
