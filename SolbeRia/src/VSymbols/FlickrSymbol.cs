/*
 * Builds a brand icon as three closed paths: a rounded square and two equal circles side by side.
 * Count reports three, and Vectors returns a new list holding the path for the requested index.
 * Any index outside 0 to 2 gives an empty list.
 */
namespace SolbeRia.Art.VSymbols
{
    using System.Collections.Generic;

    public class FlickrSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.BrandIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Flickr; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Result = new List<IVElement>();
            switch (Index)
            {
                // Rounded square covering the whole 0 to 100 box. The straight edges run between
                // 18.8 and 81.2 on each side, so each corner is turned by a pair of curves
                // spanning about 18.8 units. The final VLine returns to the start point before
                // VClose.
                case 0:
                    Result.Add(new VMove(81.2, 0));
                    Result.Add(new VCurve(94.5, 5.5, -0.1, 20.7));
                    Result.Add(new VCurve(100, 18.7, 0.1, 20.7));
                    Result.Add(new VLine(100, 81.2));
                    Result.Add(new VCurve(94.5, 94.5, -0.1, 20.7));
                    Result.Add(new VCurve(81.2, 100, 0.1, 20.7));
                    Result.Add(new VLine(18.8, 100));
                    Result.Add(new VCurve(5.5, 94.5, -0.1, 20.7));
                    Result.Add(new VCurve(0, 81.2, 0.1, 20.7));
                    Result.Add(new VLine(0, 18.7));
                    Result.Add(new VCurve(5.5, 5.5, -0.1, 20.7));
                    Result.Add(new VCurve(18.8, 0, 0.1, 20.7));
                    Result.Add(new VLine(81.2, 0));
                    Result.Add(new VClose());

                    break;

                // Left circle traced with eight curve steps. Its x spans 17.8 to 45.4 and its y
                // spans 36.2 to 63.8, which gives a centre of (31.6, 50) and a radius of 13.8.
                case 1:
                    Result.Add(new VMove(45.4, 50));
                    Result.Add(new VCurve(41.4, 40.2, 0.1, -20.7));
                    Result.Add(new VCurve(31.6, 36.2, -0.1, -20.7));
                    Result.Add(new VCurve(21.9, 40.2, 0.1, -20.7));
                    Result.Add(new VCurve(17.8, 50, -0.1, -20.7));
                    Result.Add(new VCurve(21.9, 59.8, 0.1, -20.7));
                    Result.Add(new VCurve(31.6, 63.8, -0.1, -20.7));
                    Result.Add(new VCurve(41.4, 59.8, 0.1, -20.7));
                    Result.Add(new VCurve(45.4, 50, -0.1, -20.7));
                    Result.Add(new VClose());
                    break;

                // Right circle of the same 13.8 radius, shifted 36.8 units to the right: 17.8 +
                // 36.8 = 54.6 and 45.4 + 36.8 = 82.2, so its centre is (68.4, 50).
                case 2:
                    Result.Add(new VMove(82.2, 50));
                    Result.Add(new VCurve(78.1, 40.2, 0.1, -20.7));
                    Result.Add(new VCurve(68.4, 36.2, -0.1, -20.7));
                    Result.Add(new VCurve(58.6, 40.2, 0.1, -20.7));
                    Result.Add(new VCurve(54.6, 50, -0.1, -20.7));
                    Result.Add(new VCurve(58.6, 59.8, 0.1, -20.7));
                    Result.Add(new VCurve(68.4, 63.8, -0.1, -20.7));
                    Result.Add(new VCurve(78.1, 59.8, 0.1, -20.7));
                    Result.Add(new VCurve(82.2, 50, -0.1, -20.7));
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
