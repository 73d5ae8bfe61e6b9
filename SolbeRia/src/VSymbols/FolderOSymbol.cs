/*
 * Describes an outlined folder icon as two closed paths: an inner folder shape and an outer one
 * drawn around it, both filed under file type icons. Count reports two, and Vectors returns a
 * fresh list with the path for index 0 or 1. Any other index gives an empty list. The inner path
 * is inset from the outer one by the same 7.7 units on every edge, so changing one outline means
 * shifting the other to keep that border even.
 */
namespace SolbeRia.Art.VSymbols
{
    using System.Collections.Generic;

    public class FolderOSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.FileTypeIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.FolderO; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Result = new List<IVElement>();
            switch (Index)
            {
                // Inner outline. The body spans x 7.7 to 92.3, the tab top sits at y 15.4 and the
                // bottom at y 84.6, each 7.7 units in from the outer path of index 1 (0, 100, 7.7
                // and 92.3).
                case 0:
                    Result.Add(new VMove(92.3, 78.8));
                    Result.Add(new VLine(92.3, 36.5));
                    Result.Add(new VCurve(90.6, 32.5, 0.3, -20.7));
                    Result.Add(new VCurve(86.5, 30.8, -0.3, -20.7));
                    Result.Add(new VLine(44.2, 30.8));
                    // These curves step the top edge from the body at y 30.8 up into the tab,
                    // whose right side is at x 38.5. That is again 7.7 left of the outer tab edge
                    // at 46.2.
                    Result.Add(new VCurve(40.1, 29.1, 0.3, 20.7));
                    Result.Add(new VCurve(38.5, 25, -0.3, 20.7));
                    Result.Add(new VLine(38.5, 21.2));
                    Result.Add(new VCurve(36.8, 17.1, 0.3, -20.7));
                    Result.Add(new VCurve(32.7, 15.4, -0.3, -20.7));
                    Result.Add(new VLine(13.5, 15.4));
                    Result.Add(new VCurve(9.4, 17.1, 0.3, -20.7));
                    Result.Add(new VCurve(7.7, 21.2, -0.3, -20.7));
                    Result.Add(new VLine(7.7, 78.8));
                    Result.Add(new VCurve(9.4, 82.9, 0.3, -20.7));
                    Result.Add(new VCurve(13.5, 84.6, -0.3, -20.7));
                    Result.Add(new VLine(86.5, 84.6));
                    Result.Add(new VCurve(90.6, 82.9, 0.3, -20.7));
                    Result.Add(new VCurve(92.3, 78.8, -0.3, -20.7));
                    Result.Add(new VClose());
                    break;
                // Outer outline spanning the full 0 to 100 width and y 7.7 to 92.3. Its elements
                // match the single path of FolderSymbol.
                case 1:
                    Result.Add(new VMove(100, 36.5));
                    Result.Add(new VLine(100, 78.8));
                    Result.Add(new VCurve(96, 88.3, -0.4, 20.7));
                    Result.Add(new VCurve(86.5, 92.3, 0.4, 20.7));
                    Result.Add(new VLine(13.5, 92.3));
                    Result.Add(new VCurve(4, 88.3, -0.4, 20.7));
                    Result.Add(new VCurve(0, 78.8, 0.4, 20.7));
                    Result.Add(new VLine(0, 21.2));
                    Result.Add(new VCurve(4, 11.7, -0.4, 20.7));
                    Result.Add(new VCurve(13.5, 7.7, 0.4, 20.7));
                    Result.Add(new VLine(32.7, 7.7));
                    Result.Add(new VCurve(42.2, 11.7, -0.4, 20.7));
                    Result.Add(new VCurve(46.2, 21.2, 0.4, 20.7));
                    Result.Add(new VLine(46.2, 23.1));
                    Result.Add(new VLine(86.5, 23.1));
                    Result.Add(new VCurve(96, 27, -0.4, 20.7));
                    Result.Add(new VCurve(100, 36.5, 0.4, 20.7));
                    Result.Add(new VClose());
                    break;
            }
            return Result;
        }

        public override int Count
        {
            get { return 2; }
        }

    }
}
