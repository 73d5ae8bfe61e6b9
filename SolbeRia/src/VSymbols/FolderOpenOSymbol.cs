/*
 * Describes an outlined open-folder icon as three closed paths: a slanted front panel, the inner
 * edge of the folder back, and the outer outline around both. Count reports three, and Vectors
 * builds a new list for index 0, 1 or 2, returning it empty for any other index. The back's inner
 * and outer outlines keep a constant gap of 6.7 units, so moving one edge means moving its partner
 * in the other case.
 */
namespace SolbeRia.Art.VSymbols
{
    using System.Collections.Generic;

    public class FolderOpenOSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.FileTypeIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.FolderOpenO; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Result = new List<IVElement>();
            switch (Index)
            {
                // Slanted front panel. Its top edge runs at y 53.4 from x 33.5 to 90.5, and its
                // bottom runs at y 80.2 from x 11.7 to 68.7. The straight sides between them slope
                // down to the left.
                case 0:
                    Result.Add(new VMove(93.3, 55.2));
                    Result.Add(new VCurve(90.5, 53.4, -19.6, -46));
                    Result.Add(new VLine(33.5, 53.4));
                    Result.Add(new VCurve(29, 54.5, -6, -11.1));
                    Result.Add(new VCurve(25.3, 57.2, 5.7, -10.8));
                    Result.Add(new VLine(9.9, 76.2));
                    Result.Add(new VCurve(9, 78.3, 16.7, -15));
                    Result.Add(new VCurve(11.7, 80.2, -19.6, -46));
                    Result.Add(new VLine(68.7, 80.2));
                    Result.Add(new VCurve(73.2, 79, -6.3, -11.2));
                    Result.Add(new VCurve(77, 76.2, 6.5, -11.2));
                    Result.Add(new VLine(92.4, 57.2));
                    Result.Add(new VCurve(93.3, 55.2, 14.1, -16.6));
                    Result.Add(new VClose());
                    break;
                // Inner edge of the back. It spans x 6.7 to 73.8 with its top at y 19.8, each 6.7
                // in from the outer path of index 2 (x 0 to 80.5, top y 13.1). Its lower edge lies
                // at y 46.6 from x 33.5 to 73.8, and the left side ends at (6.7, 69.5) before a
                // diagonal climbs back toward the start.
                case 1:
                    Result.Add(new VMove(33.5, 46.6));
                    Result.Add(new VLine(73.8, 46.6));
                    Result.Add(new VLine(73.8, 38.3));
                    Result.Add(new VCurve(72.3, 34.7, 0.3, -20.7));
                    Result.Add(new VCurve(68.7, 33.2, -0.3, -20.7));
                    // The tab step: 38.6 and 33.2 here against 40.2 and 26.5 in the outer path
                    // keep the 6.7 gap through the corner.
                    Result.Add(new VLine(38.6, 33.2));
                    Result.Add(new VCurve(35, 31.8, 0.3, 20.7));
                    Result.Add(new VCurve(33.5, 28.2, -0.3, 20.7));
                    Result.Add(new VLine(33.5, 24.9));
                    Result.Add(new VCurve(32.1, 21.3, 0.3, -20.7));
                    Result.Add(new VCurve(28.5, 19.8, -0.3, -20.7));
                    Result.Add(new VLine(11.7, 19.8));
                    Result.Add(new VCurve(8.2, 21.3, 0.3, -20.7));
                    Result.Add(new VCurve(6.7, 24.9, -0.3, -20.7));
                    Result.Add(new VLine(6.7, 69.5));
                    Result.Add(new VLine(20.1, 53));
                    Result.Add(new VCurve(26.2, 48.5, -3.9, 10.9));
                    Result.Add(new VCurve(33.5, 46.6, 4.2, 11.3));
                    Result.Add(new VClose());
                    break;
                // Outer outline. It starts at the front panel's right tip (100, 55.2), runs its
                // lower edge at y 86.9, climbs the left side at x 0 to the tab top at y 13.1, and
                // returns down the back's right side at x 80.5. A short ledge at y 46.6 then leads
                // out to x 90.5 and back to the start.
                case 2:
                    Result.Add(new VMove(100, 55.2));
                    Result.Add(new VCurve(97.6, 61.5, -5, 17.3));
                    Result.Add(new VLine(82.1, 80.5));
                    Result.Add(new VCurve(76.1, 85.1, -4.4, 11.3));
                    Result.Add(new VCurve(68.7, 86.9, 4.9, 11.1));
                    Result.Add(new VLine(11.7, 86.9));
                    Result.Add(new VCurve(3.5, 83.4, -0.4, 20.7));
                    Result.Add(new VCurve(0, 75.1, 0.4, 20.7));
                    Result.Add(new VLine(0, 24.9));
                    Result.Add(new VCurve(3.5, 16.6, -0.4, 20.7));
                    Result.Add(new VCurve(11.7, 13.1, 0.4, 20.7));
                    Result.Add(new VLine(28.5, 13.1));
                    Result.Add(new VCurve(36.8, 16.6, -0.4, 20.7));
                    Result.Add(new VCurve(40.2, 24.9, 0.4, 20.7));
                    Result.Add(new VLine(40.2, 26.5));
                    Result.Add(new VLine(68.7, 26.5));
                    Result.Add(new VCurve(77, 30, -0.4, 20.7));
                    Result.Add(new VCurve(80.5, 38.3, 0.4, 20.7));
                    Result.Add(new VLine(80.5, 46.6));
                    Result.Add(new VLine(90.5, 46.6));
                    Result.Add(new VCurve(95.7, 47.9, 1.4, 12.7));
                    Result.Add(new VCurve(99.2, 51.6, 0.1, 16.2));
                    Result.Add(new VCurve(100, 55.2, -0.5, 11.1));
                    Result.Add(new VClose());
                    break;
            }
            return Result;
        }

        public override int Count
        {
            get { return 3; }
        }

    }
}
