/*
 * Supplies a solid file icon as two vector pieces: a folded corner and the page body. Vectors
 * returns a new closed path for index 0 or 1, and Count reports the two.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class FileSymbol:AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.TextEditorIcons;} }
        public override Symbols Name { get { return Symbols.File;} }

        /// <summary>
        /// Any Index other than 0 or 1 gets an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
        var __ = new List<IVElement>();
        switch(Index)
            {
            // Folded corner from x 64.3 to 90.6 and y 2.2 to 28.6. It ends on the line y 28.6,
            // back at its start point.
            case 0:

                __.Add(new VMove(64.3, 28.6));
                __.Add(new VLine(64.3, 2.2));
                __.Add(new VCurve(66.3, 3.8, 6.9, 5.4));
                __.Add(new VLine(89.1, 26.6));
                __.Add(new VCurve(90.6, 28.6, -6.9, 5.4));
                __.Add(new VLine(64.3, 28.6));
                __.Add(new VClose());
                break;
            // Page body from x 7.1 to 92.9 and y 0 to 100. A notch stays open above y 35.7 to the
            // right of x 57.1. The corner piece starts at x 64.3, which leaves a 7.2-unit gap
            // between the two pieces.
            case  1:

                __.Add(new VMove(57.1, 30.4));
                __.Add(new VCurve(58.7, 34.2, 0.3, -20.7));
                __.Add(new VCurve(62.5, 35.7, -0.3, -20.7));
                __.Add(new VLine(92.9, 35.7));
                __.Add(new VLine(92.9, 94.6));
                __.Add(new VCurve(91.3, 98.4, 0.3, 20.7));
                __.Add(new VCurve(87.5, 100.0, -0.3, 20.7));
                __.Add(new VLine(12.5, 100.0));
                __.Add(new VCurve(8.7, 98.4, 0.3, 20.7));
                __.Add(new VCurve(7.1, 94.6, -0.3, 20.7));
                __.Add(new VLine(7.1, 5.4));
                __.Add(new VCurve(8.7, 1.6, 0.3, 20.7));
                __.Add(new VCurve(12.5, 0.0, -0.3, 20.7));
                __.Add(new VLine(57.1, 0.0));
                __.Add(new VLine(57.1, 30.4));
                __.Add(new VClose());
                break;
            }
        return __;
        }
        /// <summary>
        /// Matches the two cases in Vectors.
        /// </summary>
        public override int Count { get { return 2; } }
    }
}
