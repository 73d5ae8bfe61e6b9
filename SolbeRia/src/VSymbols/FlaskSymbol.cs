/*
 * Supplies a flask icon as two closed vector paths, filed under the miscellaneous icon category.
 * Count reports two, and Vectors builds the path for one index into a new list on each call. A
 * caller that walks indexes 0 to Count - 1 gets the outer body first and then the inner shape; any
 * other index yields an empty list.
 */
namespace SolbeRia.Art.VSymbols
{
    using System.Collections.Generic;

    public class FlaskSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.MiscIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Flask; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Result = new List<IVElement>();
            switch (Index)
            {
                // Outer flask body on a 0 to 100 grid, mirrored about x = 50. The start at x 95.2
                // pairs with x 4.8 on the left, and the neck walls at 37.5 and 62.5 are each 12.5
                // from the centre.
                case 0:
                    Result.Add(new VMove(95.2, 85.9));
                    Result.Add(new VCurve(96.6, 95.9, 12.3, 27.9));
                    Result.Add(new VCurve(87.5, 100, -12.6, 28.3));
                    Result.Add(new VLine(12.5, 100));
                    Result.Add(new VCurve(3.4, 95.9, 12.6, 28.3));
                    Result.Add(new VCurve(4.8, 85.9, -12.3, 27.9));
                    Result.Add(new VLine(37.5, 34.3));
                    // The neck rises from y 34.3 to 8.3, then the rim widens to x 33.3 and 66.7,
                    // with rounded ends between y 0 and 8.3.
                    Result.Add(new VLine(37.5, 8.3));
                    Result.Add(new VLine(33.3, 8.3));
                    Result.Add(new VCurve(30.4, 7.1, -1, 20.7));
                    Result.Add(new VCurve(29.2, 4.2, 1, 20.7));
                    Result.Add(new VCurve(30.4, 1.2, -1, 20.7));
                    Result.Add(new VCurve(33.3, 0, 1, 20.7));
                    Result.Add(new VLine(66.7, 0));
                    Result.Add(new VCurve(69.6, 1.2, -1, 20.7));
                    Result.Add(new VCurve(70.8, 4.2, 1, 20.7));
                    Result.Add(new VCurve(69.6, 7.1, -1, 20.7));
                    Result.Add(new VCurve(66.7, 8.3, 1, 20.7));
                    Result.Add(new VLine(62.5, 8.3));
                    Result.Add(new VLine(62.5, 34.3));
                    Result.Add(new VClose());

                    break;

                // Inner shape, also mirrored about x = 50 (44.5 with 55.5, 26.8 with 73.2). It is
                // built only from straight lines, and its narrow top between x 45.8 and 54.2 stays
                // within the neck walls of index 0.
                case 1:
                    Result.Add(new VMove(44.5, 38.7));
                    Result.Add(new VLine(26.8, 66.7));
                    Result.Add(new VLine(73.2, 66.7));
                    Result.Add(new VLine(55.5, 38.7));
                    Result.Add(new VLine(54.2, 36.7));
                    Result.Add(new VLine(54.2, 34.3));
                    Result.Add(new VLine(54.2, 8.3));
                    Result.Add(new VLine(45.8, 8.3));
                    Result.Add(new VLine(45.8, 34.3));
                    Result.Add(new VLine(45.8, 36.7));
                    Result.Add(new VClose());
                    break;
            }
            return Result;
        }

        /// <summary>
        /// Must equal the number of cases handled in Vectors, so that indexes 0 and 1 both return a
        /// path.
        /// </summary>
        public override int Count
        {
            get { return 2; }
        }

    }
}
