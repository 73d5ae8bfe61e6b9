/*
 * Describes a video player icon as one closed path forming two right-pointing triangles joined in
 * the middle. Count reports one, and Vectors fills the list only for index 0; any other index
 * returns it empty.
 */
namespace SolbeRia.Art.VSymbols
{
    using System.Collections.Generic;

    public class ForwardSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.VideoPlayerIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Forward; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Result = new List<IVElement>();
            if (Index == 0)
            {
                // Points mirror about y = 50: 98.8 pairs with 1.2, 47.1 with 52.9, and 48.3 with
                // 51.7. The first triangle runs from x 0.2 to its tip near x 49, where the path
                // steps onto the second triangle's back edge at x 49.8.
                Result.Add(new VMove(3.1, 98.8));
                Result.Add(new VCurve(1, 99.6, 21.7, 30.3));
                Result.Add(new VCurve(0.2, 97.5, -19.7, 28.3));
                Result.Add(new VLine(0.2, 2.5));
                Result.Add(new VCurve(1, 0.4, 19.7, 28.3));
                Result.Add(new VCurve(3.1, 1.2, -21.7, 30.3));
                Result.Add(new VLine(49, 47.1));
                Result.Add(new VCurve(49.8, 48.3, -1.7, 9.1));
                Result.Add(new VLine(49.8, 2.5));
                Result.Add(new VCurve(50.6, 0.4, 19.7, 28.3));
                Result.Add(new VCurve(52.7, 1.2, -21.7, 30.3));
                Result.Add(new VLine(98.6, 47.1));
                // Rounded tip of the second triangle at (99.8, 50), after which the lower edge
                // returns toward x 49.8.
                Result.Add(new VCurve(99.8, 50, 1, 20.7));
                Result.Add(new VCurve(98.6, 52.9, -1, 20.7));
                Result.Add(new VLine(52.7, 98.8));
                Result.Add(new VCurve(50.6, 99.6, 21.7, 30.3));
                Result.Add(new VCurve(49.8, 97.5, -19.7, 28.3));
                Result.Add(new VLine(49.8, 51.7));
                Result.Add(new VCurve(49, 52.9, -1.9, 6.6));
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
