/*
 * Supplies a single closed outline for a food icon. Vectors returns it for index 0 and an empty
 * list for any other index, and Count reports 1. The outline is symmetric about x 50, with
 * mirrored points summing to 100 in x, such as 67.9 and 32.1 or 58.7 and 41.3.
 */
using SolbeRia.Art.VSymbols;
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class SpoonSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.FoodIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.Spoon;
            }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Result = new List<IVElement>();
            switch (Index)
            {
                // From (67.9, 29.5) the path narrows to a neck 56.2 − 43.8 = 12.4 wide at y 50.6.
                // It then widens to 17.4 at y 96.4 and meets the y 100 edge between x 44.6 and
                // 55.4. From there it climbs the mirrored side and rounds over the wide end, which
                // touches (50, 0).
                case 0:
                    Result.Add(new VMove(67.9, 29.5));
                    Result.Add(new VCurve(64.7, 43.1, 6.5, 13.2));
                    Result.Add(new VCurve(56.2, 50.6, 3.1, 17.5));
                    Result.Add(new VLine(58.7, 96.4));
                    Result.Add(new VCurve(57.8, 98.9, -0.1, 22.2));
                    Result.Add(new VCurve(55.4, 100, 0.2, 21.5));
                    Result.Add(new VLine(44.6, 100));
                    Result.Add(new VCurve(42.2, 98.9, -0.2, 21.5));
                    Result.Add(new VCurve(41.3, 96.4, 0.1, 22.2));
                    Result.Add(new VLine(43.8, 50.6));
                    Result.Add(new VCurve(35.3, 43.1, -3.1, 17.5));
                    Result.Add(new VCurve(32.1, 29.5, -6.5, 13.2));
                    Result.Add(new VCurve(34.5, 15.5, -0.1, 8.5));
                    Result.Add(new VCurve(41.1, 4.4, 4.4, 10.7));
                    Result.Add(new VCurve(50, 0, 7.2, 21));
                    Result.Add(new VCurve(58.9, 4.4, -7.2, 21));
                    Result.Add(new VCurve(65.5, 15.5, -4.4, 10.7));
                    Result.Add(new VCurve(67.9, 29.5, 0.1, 8.5));
                    Result.Add(new VClose());
                    break;
            }
            return Result;
        }

        /// <summary>
        /// 1 matches the single case label in Vectors.
        /// </summary>
        public override int Count
        {
            get
            {
                return 1;
            }
        }
    }
}
