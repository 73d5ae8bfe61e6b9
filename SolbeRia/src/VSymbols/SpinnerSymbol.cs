/*
 * Supplies eight round dots, each returned as its own closed figure by Vectors for indexes 0 to 7,
 * with Count reporting that number. The dot centres lie on a ring of radius about 40.7 around (50,
 * 51.9). The dot at index 1, centred at (50, 92.6), is 40.7 from that point in y. The dot at index
 * 0, centred at (21.2, 80.7), is 28.8 off on each axis, which gives the same distance. Five dots
 * have radius 7.4, while those at indexes 4, 6 and 7 grow to 9.2, 11.1 and 13.
 */
using SolbeRia.Art.VSymbols;
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Index order does not follow position on the ring. Going round from index 1 at (50, 92.6),
    /// its neighbours are index 3 at (78.8, 80.7) on one side and index 0 at (21.2, 80.7) on the
    /// other.
    /// </summary>
    public class SpinnerSymbol : AVSymbol
    {

        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.SpinnerIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.Spinner;
            }
        }

        /// <summary>
        /// Each call builds a fresh list. An Index outside 0 to 7 matches no case and yields an
        /// empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Result = new List<IVElement>();
            switch (Index)
            {
                // Each dot starts at its point of largest x, level with its centre. Its eight
                // curves then visit the points at 45-degree steps and end back at the start. Here
                // the centre is (21.2, 80.7) and the radius is 28.6 − 21.2 = 7.4.
                case 0:
                    Result.Add(new VMove(28.6, 80.7));
                    Result.Add(new VCurve(26.4, 85.9, 0, 20.7));
                    Result.Add(new VCurve(21.2, 88.1, 0, 20.7));
                    Result.Add(new VCurve(16, 85.9, -1, 20.7));
                    Result.Add(new VCurve(13.8, 80.7, 1, 20.7));
                    Result.Add(new VCurve(15.9, 75.4, 0, 20.7));
                    Result.Add(new VCurve(21.2, 73.3, 0, 20.7));
                    Result.Add(new VCurve(26.4, 75.4, 0, 20.7));
                    Result.Add(new VCurve(28.6, 80.7, 0, 20.7));
                    Result.Add(new VClose());
                    break;
                // Centre (50, 92.6) and radius 7.4, so the curve through (50, 100) touches the
                // upper limit of the 0 to 100 space.
                case 1:
                    Result.Add(new VMove(57.4, 92.6));
                    Result.Add(new VCurve(55.2, 97.8, 0, 20.7));
                    Result.Add(new VCurve(50, 100, 0, 20.7));
                    Result.Add(new VCurve(44.8, 97.8, 0, 20.7));
                    Result.Add(new VCurve(42.6, 92.6, 0, 20.7));
                    Result.Add(new VCurve(44.8, 87.4, 0, 20.7));
                    Result.Add(new VCurve(50, 85.2, 0, 20.7));
                    Result.Add(new VCurve(55.2, 87.4, 0, 20.7));
                    Result.Add(new VCurve(57.4, 92.6, 0, 20.7));
                    Result.Add(new VClose());
                    break;
                // Centre (9.3, 51.9) and radius 7.4. Its curve through (1.9, 51.9) comes closest
                // to the x 0 edge.
                case 2:
                    Result.Add(new VMove(16.7, 51.9));
                    Result.Add(new VCurve(14.5, 57.1, 0, 20.7));
                    Result.Add(new VCurve(9.3, 59.3, 0, 20.7));
                    Result.Add(new VCurve(4, 57.1, 0, 20.7));
                    Result.Add(new VCurve(1.9, 51.9, 0, 20.7));
                    Result.Add(new VCurve(4, 46.6, 0, 20.7));
                    Result.Add(new VCurve(9.3, 44.4, 0, 20.7));
                    Result.Add(new VCurve(14.5, 46.6, 0, 20.7));
                    Result.Add(new VCurve(16.7, 51.9, 0, 20.7));
                    Result.Add(new VClose());
                    break;
                // Mirror of index 0 across x 50: the centre x of 78.8 plus 21.2 gives 100, and
                // both share y 80.7 and radius 7.4.
                case 3:
                    Result.Add(new VMove(86.2, 80.7));
                    Result.Add(new VCurve(84, 85.9, -1, 20.7));
                    Result.Add(new VCurve(78.8, 88.1, 1, 20.7));
                    Result.Add(new VCurve(73.6, 85.9, 0, 20.7));
                    Result.Add(new VCurve(71.4, 80.7, 0, 20.7));
                    Result.Add(new VCurve(73.6, 75.4, 0, 20.7));
                    Result.Add(new VCurve(78.8, 73.3, 0, 20.7));
                    Result.Add(new VCurve(84.1, 75.4, 0, 20.7));
                    Result.Add(new VCurve(86.2, 80.7, 0, 20.7));
                    Result.Add(new VClose());
                    break;
                // Centre (21.2, 23) and radius 30.4 − 21.2 = 9.2, larger than the 7.4 dots.
                case 4:
                    Result.Add(new VMove(30.4, 23));
                    Result.Add(new VCurve(27.7, 29.6, -0.2, 20.7));
                    Result.Add(new VCurve(21.2, 32.3, 0.2, 20.7));
                    Result.Add(new VCurve(14.6, 29.6, -0.2, 20.7));
                    Result.Add(new VCurve(11.9, 23, 0.2, 20.7));
                    Result.Add(new VCurve(14.6, 16.5, -0.2, 20.7));
                    Result.Add(new VCurve(21.2, 13.8, 0.2, 20.7));
                    Result.Add(new VCurve(27.7, 16.5, -0.2, 20.7));
                    Result.Add(new VCurve(30.4, 23, 0.2, 20.7));
                    Result.Add(new VClose());
                    break;
                // Mirror of index 2 across x 50, since 9.3 + 90.7 = 100, with the same radius of
                // 7.4.
                case 5:
                    Result.Add(new VMove(98.1, 51.9));
                    Result.Add(new VCurve(96, 57.1, 0, 20.7));
                    Result.Add(new VCurve(90.7, 59.3, 0, 20.7));
                    Result.Add(new VCurve(85.5, 57.1, 0, 20.7));
                    Result.Add(new VCurve(83.3, 51.9, 0, 20.7));
                    Result.Add(new VCurve(85.5, 46.6, 0, 20.7));
                    Result.Add(new VCurve(90.7, 44.4, 0, 20.7));
                    Result.Add(new VCurve(96, 46.6, 0, 20.7));
                    Result.Add(new VCurve(98.1, 51.9, 0, 20.7));
                    Result.Add(new VClose());
                    break;
                // Centre (50, 11.1) and radius 11.1, so the curve through (50, 0) touches the
                // lower limit of the coordinate space.
                case 6:
                    Result.Add(new VMove(61.1, 11.1));
                    Result.Add(new VCurve(57.9, 19, 0.3, 20.7));
                    Result.Add(new VCurve(50, 22.2, -0.3, 20.7));
                    Result.Add(new VCurve(42.1, 19, 0.3, 20.7));
                    Result.Add(new VCurve(38.9, 11.1, -0.3, 20.7));
                    Result.Add(new VCurve(42.1, 3.2, 0.3, 20.7));
                    Result.Add(new VCurve(50, 0, -0.3, 20.7));
                    Result.Add(new VCurve(57.9, 3.2, 0.3, 20.7));
                    Result.Add(new VCurve(61.1, 11.1, -0.3, 20.7));
                    Result.Add(new VClose());
                    break;
                // Largest dot, with centre (78.8, 23) and radius 91.8 − 78.8 = 13.
                case 7:
                    Result.Add(new VMove(91.8, 23));
                    Result.Add(new VCurve(88, 32.2, 0, 20.8));
                    Result.Add(new VCurve(78.8, 36, 0.3, 20.6));
                    Result.Add(new VCurve(69.6, 32.2, 0.1, 20.7));
                    Result.Add(new VCurve(65.9, 23, -0.1, 20.7));
                    Result.Add(new VCurve(69.6, 13.9, -0.3, 20.6));
                    Result.Add(new VCurve(78.8, 10.1, 0, 20.8));
                    Result.Add(new VCurve(88, 13.9, -0.4, 20.7));
                    Result.Add(new VCurve(91.8, 23, 0.4, 20.7));
                    Result.Add(new VClose());
                    break;
            }
            return Result;
        }

        /// <summary>
        /// 8 matches the case labels 0 through 7 in Vectors, and both must change together.
        /// </summary>
        public override int Count
        {
            get
            {
                return 8;
            }
        }
    }
}
