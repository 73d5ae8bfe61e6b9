/*
 * Supplies a solid text-file icon as five vector pieces: a folded corner, the page body, and three
 * bars. Vectors builds one closed path per index in a new list, and Count gives how many indices
 * are valid. The bars have the same rectangles as in FileTextOSymbol but come in the opposite
 * index order, and the last argument of every bar curve has the opposite sign. No piece draws an
 * inner border.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class FileTextSymbol:AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.TextEditorIcons;} }
        public override Symbols Name { get { return Symbols.FileText;} }

        /// <summary>
        /// Index values outside 0 to 4 match no case and return an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
        var __ = new List<IVElement>();
        switch(Index)
            {
            // Folded corner with the same points as piece 0 of FileSymbol (x 64.3 to 90.6, y 2.2
            // to 28.6), but the path starts at (89.1, 26.6).
            case 0:

                __.Add(new VMove(89.1, 26.6));
                __.Add(new VCurve(90.6, 28.6, -6.9, 5.4));
                __.Add(new VLine(64.3, 28.6));
                __.Add(new VLine(64.3, 2.2));
                __.Add(new VCurve(66.3, 3.8, 6.9, 5.4));
                __.Add(new VClose());
                break;
            // Page body with the same outline as piece 1 of FileSymbol, traced from (62.5, 35.7).
            // It leaves the notch above y 35.7 right of x 57.1 open for the corner piece.
            case  1:

                __.Add(new VMove(62.5, 35.7));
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
                __.Add(new VCurve(58.7, 34.2, 0.3, -20.7));
                __.Add(new VCurve(62.5, 35.7, -0.3, -20.7));
                __.Add(new VClose());
                break;
            // Bar at y 71.4 to 78.6 and x 28.6 to 71.4, traced from its right edge at (71.4, 76.8)
            // with rounded corners.
            case  2:

                __.Add(new VMove(71.4, 76.8));
                __.Add(new VLine(71.4, 73.2));
                __.Add(new VCurve(70.9, 71.9, 2.8, -20.7));
                __.Add(new VCurve(69.6, 71.4, -2.8, -20.7));
                __.Add(new VLine(30.4, 71.4));
                __.Add(new VCurve(29.1, 71.9, 2.8, -20.7));
                __.Add(new VCurve(28.6, 73.2, -2.8, -20.7));
                __.Add(new VLine(28.6, 76.8));
                __.Add(new VCurve(29.1, 78.1, 2.8, -20.7));
                __.Add(new VCurve(30.4, 78.6, -2.8, -20.7));
                __.Add(new VLine(69.6, 78.6));
                __.Add(new VCurve(70.9, 78.1, 2.8, -20.7));
                __.Add(new VCurve(71.4, 76.8, -2.8, -20.7));
                __.Add(new VClose());
                break;
            // Bar at y 57.1 to 64.3, traced the same way as piece 2.
            case  3:

                __.Add(new VMove(71.4, 62.5));
                __.Add(new VLine(71.4, 58.9));
                __.Add(new VCurve(70.9, 57.6, 2.8, -20.7));
                __.Add(new VCurve(69.6, 57.1, -2.8, -20.7));
                __.Add(new VLine(30.4, 57.1));
                __.Add(new VCurve(29.1, 57.6, 2.8, -20.7));
                __.Add(new VCurve(28.6, 58.9, -2.8, -20.7));
                __.Add(new VLine(28.6, 62.5));
                __.Add(new VCurve(29.1, 63.8, 2.8, -20.7));
                __.Add(new VCurve(30.4, 64.3, -2.8, -20.7));
                __.Add(new VLine(69.6, 64.3));
                __.Add(new VCurve(70.9, 63.8, 2.8, -20.7));
                __.Add(new VCurve(71.4, 62.5, -2.8, -20.7));
                __.Add(new VClose());
                break;
            // Bar at y 42.9 to 50.0. This is piece 3 in FileTextOSymbol but piece 4 here.
            case  4:

                __.Add(new VMove(71.4, 48.2));
                __.Add(new VLine(71.4, 44.6));
                __.Add(new VCurve(70.9, 43.4, 2.8, -20.7));
                __.Add(new VCurve(69.6, 42.9, -2.8, -20.7));
                __.Add(new VLine(30.4, 42.9));
                __.Add(new VCurve(29.1, 43.4, 2.8, -20.7));
                __.Add(new VCurve(28.6, 44.6, -2.8, -20.7));
                __.Add(new VLine(28.6, 48.2));
                __.Add(new VCurve(29.1, 49.5, 2.8, -20.7));
                __.Add(new VCurve(30.4, 50.0, -2.8, -20.7));
                __.Add(new VLine(69.6, 50.0));
                __.Add(new VCurve(70.9, 49.5, 2.8, -20.7));
                __.Add(new VCurve(71.4, 48.2, -2.8, -20.7));
                __.Add(new VClose());
                break;
            }
        return __;
        }
        /// <summary>
        /// Matches the five cases 0 to 4 in Vectors.
        /// </summary>
        public override int Count { get { return 5; } }
    }
}
