/*
 * Describes a brand icon as four separate closed paths built almost entirely from curves, arranged
 * across the box from the upper left to the lower right. Count reports four, and Vectors returns a
 * new list for index 0 through 3. Any other index gives an empty list. The shapes are kept apart
 * only by their coordinates, so an edit to one piece can run it into its neighbour.
 */
namespace SolbeRia.Art.VSymbols
{
    using System.Collections.Generic;

    public class ForumbeeSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.BrandIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Forumbee; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Result = new List<IVElement>();
            switch (Index)
            {
                // Upper-left piece spanning x 0 to 60.8 and y 0.2 to 61.5. It begins and ends at
                // (60.8, 1.4).
                case 0:
                    Result.Add(new VMove(60.8, 1.4));
                    Result.Add(new VCurve(24.6, 25, 0, -10.8));
                    Result.Add(new VCurve(1.3, 61.5, -0.1, -10.7));
                    Result.Add(new VCurve(0, 50.1, 1.2, 5.5));
                    Result.Add(new VCurve(6.7, 25, 0.5, 13.5));
                    Result.Add(new VCurve(24.8, 6.9, 0.1, 13.2));
                    Result.Add(new VCurve(49.8, 0.2, -0.6, 13.5));
                    Result.Add(new VCurve(60.8, 1.4, -2.1, 5.4));
                    Result.Add(new VClose());
                    break;
                // Diagonal band from the upper right, around (78.3, 9.2) and (89, 19.3), to the
                // lower left near (19.3, 89.4) and (9.2, 78.8).
                case 1:
                    Result.Add(new VMove(78.3, 9.2));
                    Result.Add(new VCurve(89, 19.3, -0.3, 7.4));
                    Result.Add(new VCurve(45.1, 45.3, 0, -12.9));
                    Result.Add(new VCurve(19.3, 89.4, 0, -12.9));
                    Result.Add(new VCurve(9.2, 78.8, 1.9, 7.8));
                    Result.Add(new VCurve(34.9, 35.2, 0, 12.8));
                    Result.Add(new VCurve(78.3, 9.2, 0.1, 12.8));
                    Result.Add(new VClose());
                    break;
                // Second diagonal band, lower and to the right of index 1. It runs from near
                // (30.6, 96) and (43.2, 99.4) up to (95.6, 30.5) and (99.2, 43.2).
                case 2:
                    Result.Add(new VMove(30.6, 96));
                    Result.Add(new VCurve(55.3, 55.5, -0.1, 12));
                    Result.Add(new VCurve(95.6, 30.5, 0.1, 11.9));
                    Result.Add(new VCurve(99.2, 43.2, -0.9, 6.9));
                    Result.Add(new VCurve(65.6, 65.7, -0.1, -10.1));
                    Result.Add(new VCurve(43.2, 99.4, 0.1, -10.1));
                    Result.Add(new VCurve(30.6, 96, 1.3, 6.5));
                    Result.Add(new VClose());
                    break;
                // Lower-right corner piece spanning x 57.2 to 100 and y 57.2 to 99.8. It starts
                // and ends at (100, 99.8).
                case 3:
                    Result.Add(new VMove(100, 99.8));
                    Result.Add(new VCurve(76.1, 92.3, 1.8, 2.6));
                    Result.Add(new VCurve(57.2, 99.3, 0.4, 10.4));
                    Result.Add(new VCurve(75.1, 75.2, -0.2, 7.4));
                    Result.Add(new VCurve(99.1, 57.2, 0.2, 7.4));
                    Result.Add(new VCurve(92.5, 75.7, -0.2, 10.3));
                    Result.Add(new VCurve(100, 99.8, -1.9, 2.6));
                    Result.Add(new VClose());
                    break;
            }
            return Result;
        }

        public override int Count
        {
            get { return 4; }
        }

    }
}
