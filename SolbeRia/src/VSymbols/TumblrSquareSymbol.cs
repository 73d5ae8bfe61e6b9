/*
 * Supplies the square Tumblr icon as two closed paths in a 0 to 100 box. Path 1 is a rounded
 * square that reaches all four edges of the box, and path 0 is an inner shape whose points stay
 * within x 26.0–74.0 and y 8.3–91.7. Vectors builds a new list for the requested index and returns
 * an empty one for any index other than 0 or 1, and Count reports those two paths.
 */
using System.Collections.Generic;
namespace SolbeRia.Art.VSymbols
{ 
    public  class TumblrSquareSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.BrandIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.TumblrSquare; }
        }

        /// <summary>
        /// Creates the list afresh on each call, and the switch fills it only for index 0 or 1.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Elements = new List<IVElement>();

            switch (Index)
            {
                // One closed loop starting and ending at (74.0, 86.8). The straight runs between x
                // 55.2 and 71.9 at y 42.2 and 29.6 form the stepped right side. The curves after
                // (43.0, 8.3) lead down the left side to (26.0, 42.2), and the curves after (34.5,
                // 69.4) sweep back round the bottom to the start.
                case 0:
                    Elements.Add(new VMove(74.0, 86.8));
                    Elements.Add(new VLine(69.9, 74.9));
                    Elements.Add(new VCurve(63.2, 76.3, -4.8, 11.7));
                    Elements.Add(new VCurve(59.2, 75.6, 6.2, 11.1));
                    Elements.Add(new VCurve(56.7, 73.6, 5.1, 15.2));
                    Elements.Add(new VCurve(55.5, 70.9, 2.9, 8.0));
                    Elements.Add(new VCurve(55.2, 68.1, -2.2, 6.0));
                    Elements.Add(new VLine(55.2, 42.2));
                    Elements.Add(new VLine(71.9, 42.2));
                    Elements.Add(new VLine(71.9, 29.6));
                    Elements.Add(new VLine(55.3, 29.6));
                    Elements.Add(new VLine(55.3, 8.3));
                    Elements.Add(new VLine(43.0, 8.3));
                    Elements.Add(new VCurve(42.4, 9.0, -10.2, -44.2));
                    Elements.Add(new VCurve(41.3, 14.6, -0.3, 4.3));
                    Elements.Add(new VCurve(38.8, 20.8, -6.6, 4.6));
                    Elements.Add(new VCurve(33.8, 27.0, -3.3, 9.9));
                    Elements.Add(new VCurve(26.0, 31.4, -2.3, 8.9));
                    Elements.Add(new VLine(26.0, 42.2));
                    Elements.Add(new VLine(34.5, 42.2));
                    Elements.Add(new VLine(34.5, 69.4));
                    Elements.Add(new VCurve(35.9, 76.9, -2.1, -9.0));
                    Elements.Add(new VCurve(40.1, 84.1, -2.6, -8.4));
                    Elements.Add(new VCurve(48.0, 89.7, -5.4, -12.3));
                    Elements.Add(new VCurve(59.5, 91.7, -4.3, -10.5));
                    Elements.Add(new VCurve(68.4, 90.0, -1.0, -8.2));
                    Elements.Add(new VCurve(74.0, 86.8, 21.1, -13.5));
                    Elements.Add(new VClose());
                    break;
                // Rounded square: the straight edges run between 18.7 or 18.8 and 81.2 on each
                // side. Each corner takes two VCurve steps, for example from (100.0, 81.2) through
                // (94.5, 94.5) to (81.2, 100.0).
                case 1:
                    Elements.Add(new VMove(100.0, 18.7));
                    Elements.Add(new VLine(100.0, 81.2));
                    Elements.Add(new VCurve(94.5, 94.5, -0.1, 20.7));
                    Elements.Add(new VCurve(81.2, 100.0, 0.1, 20.7));
                    Elements.Add(new VLine(18.8, 100.0));
                    Elements.Add(new VCurve(5.5, 94.5, -0.1, 20.7));
                    Elements.Add(new VCurve(0.0, 81.2, 0.1, 20.7));
                    Elements.Add(new VLine(0.0, 18.7));
                    Elements.Add(new VCurve(5.5, 5.5, -0.1, 20.7));
                    Elements.Add(new VCurve(18.8, 0.0, 0.1, 20.7));
                    Elements.Add(new VLine(81.2, 0.0));
                    Elements.Add(new VCurve(94.5, 5.5, -0.1, 20.7));
                    Elements.Add(new VCurve(100.0, 18.7, 0.1, 20.7));
                    Elements.Add(new VClose());
                    break;
            }
            return Elements;
        }

        /// <summary>
        /// Matches the two cases in Vectors. If it grows without a new case, index 2 returns an
        /// empty list.
        /// </summary>
        public override int Count
        {
            get { return 2; }
        }
        
    }
}
