/*
 * Describes a filled open-folder icon as two closed paths: a slanted front panel and the folder
 * back behind it. Count reports two, and Vectors returns a new list with the path for index 0 or
 * 1. Any other index gives an empty list.
 */
namespace SolbeRia.Art.VSymbols
{
    using System.Collections.Generic;

    public class FolderOpenSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.FileTypeIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.FolderOpen; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Result = new List<IVElement>();
            switch (Index)
            {
                // Front panel traced from its right tip at (100, 56.4). The bottom edge lies at y
                // 87.5 between x 8.5 and 66.4, and the top lies at y 53.4 between x 37.5 and 95.4.
                // The sides slope down to the left.
                case 0:
                    Result.Add(new VMove(100, 56.4));
                    Result.Add(new VCurve(98.4, 59.9, -11.5, 18.1));
                    Result.Add(new VLine(80.5, 81));
                    Result.Add(new VCurve(74.1, 85.6, -6.4, 11));
                    Result.Add(new VCurve(66.4, 87.5, 6.7, 10.7));
                    Result.Add(new VLine(8.5, 87.5));
                    Result.Add(new VCurve(5.3, 86.8, 3.7, 11.5));
                    Result.Add(new VCurve(3.9, 84.5, -0.6, 31.2));
                    Result.Add(new VCurve(5.5, 81, -11.5, 18.1));
                    Result.Add(new VLine(23.4, 59.9));
                    Result.Add(new VCurve(29.8, 55.3, -6.4, 11));
                    Result.Add(new VCurve(37.5, 53.4, 6.7, 10.7));
                    Result.Add(new VLine(95.4, 53.4));
                    Result.Add(new VCurve(98.6, 54.1, 3.7, 11.5));
                    Result.Add(new VCurve(100, 56.4, -0.6, 31.2));
                    Result.Add(new VClose());
                    break;
                // Folder back spanning x 0 to 81.7 and y 12.5 to about 76.9. Its lower edge at y
                // 46.6 sits 6.8 units above the front panel's top at y 53.4.
                case 1:
                    Result.Add(new VMove(81.7, 38.1));
                    Result.Add(new VLine(81.7, 46.6));
                    Result.Add(new VLine(37.5, 46.6));
                    Result.Add(new VCurve(27, 49.1, -4.9, -10.9));
                    // This diagonal, from (18.3, 55.5) to (0.3, 76.6), moves by -18 and 21.1. That
                    // keeps it parallel to the panel's left side, which moves by -17.9 and 21.1,
                    // so the gap between the shapes holds along the slope.
                    Result.Add(new VCurve(18.3, 55.5, 4.8, -11));
                    Result.Add(new VLine(0.3, 76.6));
                    Result.Add(new VLine(0.1, 76.9));
                    Result.Add(new VCurve(0, 76.2, -18.1, -1.3));
                    Result.Add(new VCurve(0, 75.5, 18.1, 1.3));
                    Result.Add(new VLine(0, 24.5));
                    Result.Add(new VCurve(3.5, 16, -0.4, 20.7));
                    Result.Add(new VCurve(11.9, 12.5, 0.4, 20.7));
                    Result.Add(new VLine(29, 12.5));
                    Result.Add(new VCurve(37.4, 16, -0.4, 20.7));
                    Result.Add(new VCurve(40.9, 24.5, 0.4, 20.7));
                    Result.Add(new VLine(40.9, 26.2));
                    Result.Add(new VLine(69.8, 26.2));
                    Result.Add(new VCurve(78.2, 29.7, -0.4, 20.7));
                    Result.Add(new VCurve(81.7, 38.1, 0.4, 20.7));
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
