/*
 * Describes a filled folder icon as a single closed path in the file type category. Count reports
 * one, and Vectors fills the list only when the index is 0; for any other value it returns the
 * list empty.
 */
namespace SolbeRia.Art.VSymbols
{
    using System.Collections.Generic;

    public class FolderSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.FileTypeIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Folder; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Result = new List<IVElement>();
            // The outline spans x 0 to 100 and y 7.7 to 92.3. The tab's top edge runs from x 13.5
            // to 32.7, and the body's top lies at y 23.1. The same elements form the outer path at
            // index 1 of FolderOSymbol, so an edit here leaves the two icons different unless it
            // is repeated there.
            if (Index == 0)
            {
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
            }
            return Result;
        }

        public override int Count
        {
            get { return 1; }
        }

    }
}
