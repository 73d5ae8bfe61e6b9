/*
 * Supplies one icon as four lists of drawing elements, chosen by index in Vectors. Vectors builds
 * a new list on each call and ignores Options. Count gives the number of filled indexes, and
 * Category and Name are fixed lookup values. Cases 0 to 2 are three pieces arranged around the
 * closed loop of case 3.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Chrome.
    /// </summary>
    public class ChromeSymbol : AVSymbol
    {
        public override SymbolCategories Category =>
            SymbolCategories.BrandIcons;


        public override Symbols Name =>
            Symbols.Chrome;


        /// <summary>
        /// Indexes outside 0 to 3 return an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Result = new List<IVElement>();


            switch (Index)
            {
                // Case 0 spans y 0.1 to 42 on the smaller-y side. Its inner curve, from (53.2,
                // 25.2) to (26.7, 42), stays about 24.5 from (50, 49.7), which leaves a gap of
                // roughly 8 around case 3.
                case 0:
                    Result.Add(new VMove(49.8, 0.1));
                    Result.Add(new VCurve(74.8, 6.8, -0.4, 13.6));
                    Result.Add(new VCurve(94.2, 27.3, 0.1, 14.9));
                    Result.Add(new VLine(53.2, 25.2));
                    Result.Add(new VCurve(36.9, 29.3, 0.4, -15.8));
                    Result.Add(new VCurve(26.7, 42, 0.6, -17.6));
                    Result.Add(new VLine(11.4, 18.5));
                    Result.Add(new VCurve(28.6, 5, 0.2, 11.5));
                    Result.Add(new VCurve(49.8, 0.1, 0.3, 11.1));
                    Result.Add(new VClose());
                    break;

                // Case 1 covers the side from x 0.4 to 55, reaching from (8.5, 22.5) to (42.3,
                // 98.7).
                case 1:
                    Result.Add(new VMove(8.5, 22.5));
                    Result.Add(new VLine(27.1, 59.2));
                    Result.Add(new VCurve(38.8, 71.2, 0.5, -15.9));
                    Result.Add(new VCurve(55, 73.7, 0.1, -17.6));
                    Result.Add(new VLine(42.3, 98.7));
                    Result.Add(new VCurve(21, 90, 0.2, 12));
                    Result.Add(new VCurve(5.9, 72.5, -0.3, 11.9));
                    Result.Add(new VCurve(0.4, 49.7, -0.5, 12.2));
                    Result.Add(new VCurve(8.5, 22.5, 0, 14.9));
                    Result.Add(new VClose());
                    break;

                // Case 2 covers x 47.2 to 99.5. Its last curve ends at (68.3, 33.3) rather than at
                // the start point (96.2, 31.9), and the VClose follows it.
                case 2:
                    Result.Add(new VMove(96.2, 31.9));
                    Result.Add(new VCurve(99.5, 49.1, 0.1, 9.1));
                    Result.Add(new VCurve(96.8, 66, 1.1, 8.6));
                    Result.Add(new VCurve(88.4, 81, -1.5, 8.9));
                    Result.Add(new VCurve(74.8, 92.6, -0.3, 9.1));
                    Result.Add(new VCurve(47.2, 99.2, -0.3, 14.8));
                    Result.Add(new VLine(69.6, 64.7));
                    Result.Add(new VCurve(74.2, 48.7, -0.3, -16.2));
                    Result.Add(new VCurve(68.3, 33.3, 0.8, -17.5));
                    Result.Add(new VClose());
                    break;

                // Case 3 is eight curves through points about 16.7 from (50, 49.7): x 33.3 and
                // 66.7, y 33 and 66.4, and diagonal points such as (61.8, 37.9). That diagonal
                // point is 11.8 off on each axis, so its distance is √(2 × 11.8²) ≈ 16.7.
                case 3:
                    Result.Add(new VMove(50, 33));
                    Result.Add(new VCurve(61.8, 37.9, 0, 20.7));
                    Result.Add(new VCurve(66.7, 49.7, 0, 20.7));
                    Result.Add(new VCurve(61.8, 61.5, 0, 20.7));
                    Result.Add(new VCurve(50, 66.4, 0, 20.7));
                    Result.Add(new VCurve(38.2, 61.5, 0, 20.7));
                    Result.Add(new VCurve(33.3, 49.7, 0, 20.7));
                    Result.Add(new VCurve(38.2, 37.9, 0, 20.7));
                    Result.Add(new VCurve(50, 33, 0, 20.7));
                    Result.Add(new VClose());
                    break;
            }

            return Result;
        }


        /// <summary>
        /// This value is four, matching cases 0 to 3.
        /// </summary>
        public override int Count
        {
            get { return 4; }
        }
    }
}
