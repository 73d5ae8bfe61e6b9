/*
 * Supplies the outline of a transportation icon as four closed figures. Vectors builds a new
 * element list for the requested index, and Count gives how many indexes carry one. The body at
 * index 0 spans the full width from x 0 to 100 and is symmetric about y 50. The small figure at
 * index 1 lies inside the body's area, and indexes 2 and 3 add a pair of outlines on either side
 * of y 50.
 */
using SolbeRia.Art.VSymbols;
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class SpaceShuttleSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.TransportationIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.SpaceShuttle;
            }
        }

        /// <summary>
        /// Each call builds a fresh list. An Index outside 0 to 3 matches no case and returns an
        /// empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Result = new List<IVElement>();
            switch (Index)
            {
                // The body's points come in mirror pairs that share x and sum to 100 in y, such as
                // (1.8, 50.9) with (1.8, 49.1) or (79.6, 42.6) with (79.6, 57.4). An edit on one
                // side of y 50 needs the matching edit on the other.
                case 0:
                    Result.Add(new VMove(28.5, 57.4));
                    Result.Add(new VCurve(16.2, 60.3, -5.8, 13.3));
                    Result.Add(new VLine(10.3, 60.3));
                    Result.Add(new VLine(10.3, 57.4));
                    Result.Add(new VLine(7.4, 57.4));
                    Result.Add(new VCurve(6.3, 56.3, -22.4, 28.9));
                    Result.Add(new VCurve(5.9, 53.7, -6.8, 9.6));
                    Result.Add(new VCurve(6.2, 51.4, -2, 6.9));
                    Result.Add(new VCurve(1.8, 50.9, 9.6, 4.4));
                    Result.Add(new VCurve(0, 50, 37.1, 24.3));
                    Result.Add(new VCurve(1.8, 49.1, -37.1, 24.3));
                    Result.Add(new VCurve(6.2, 48.6, -9.6, 4.4));
                    Result.Add(new VCurve(5.9, 46.3, 2, 6.9));
                    Result.Add(new VCurve(6.3, 43.7, 6.8, 9.6));
                    Result.Add(new VCurve(7.4, 42.6, 22.4, 28.9));
                    Result.Add(new VLine(10.3, 42.6));
                    Result.Add(new VLine(10.3, 39.7));
                    Result.Add(new VLine(16.2, 39.7));
                    Result.Add(new VCurve(28.5, 42.6, 5.8, 13.3));
                    Result.Add(new VLine(79.6, 42.6));
                    Result.Add(new VCurve(84.5, 43.5, -10.6, 0.1));
                    Result.Add(new VCurve(88.2, 44.1, 30.1, 0.3));
                    Result.Add(new VCurve(95.1, 46, 7.8, 5.6));
                    Result.Add(new VCurve(99, 48.2, 18.3, 8.3));
                    Result.Add(new VCurve(100, 50, 15.8, 19.2));
                    Result.Add(new VCurve(99, 51.8, -15.8, 19.2));
                    Result.Add(new VCurve(95.1, 54, -18.3, 8.3));
                    Result.Add(new VCurve(88.2, 55.9, -7.8, 5.6));
                    Result.Add(new VCurve(84.5, 56.5, -30.1, 0.3));
                    Result.Add(new VCurve(79.6, 57.4, 10.6, 0.1));
                    Result.Add(new VLine(28.5, 57.4));
                    Result.Add(new VClose());
                    break;
                // Spans x 79.9 to 86.8 and y 44.4 to 55.6, wholly within the area the body at
                // index 0 covers. Its two curve pairs turn at y 50, the body's axis of symmetry.
                case 1:
                    Result.Add(new VMove(79.9, 45.8));
                    Result.Add(new VCurve(82.4, 50, 4.3, 26.3));
                    Result.Add(new VCurve(79.9, 54.2, -4.3, 26.3));
                    Result.Add(new VLine(83.6, 55.6));
                    Result.Add(new VCurve(86.8, 50, 3.7, -25.8));
                    Result.Add(new VCurve(83.6, 44.4, -3.7, -25.8));
                    Result.Add(new VClose());
                    break;
                // Spans y 58.1 to 82.4 and overlaps the body edge, which reaches y 60.3. Index 3
                // nearly mirrors it across y 50: 100 − 58.1 = 41.9 and 100 − 82.4 = 17.6. Its
                // intermediate curve points differ, though, so the two should be edited together.
                case 2:
                    Result.Add(new VMove(28.7, 58.1));
                    Result.Add(new VLine(75.4, 58.1));
                    Result.Add(new VCurve(54.4, 61.8, -2.4, 0));
                    Result.Add(new VCurve(49.2, 62.9, -1.7, -10.3));
                    Result.Add(new VCurve(45.4, 65.1, 13.1, -7.6));
                    Result.Add(new VLine(44.1, 66.2));
                    Result.Add(new VLine(30.9, 79.4));
                    Result.Add(new VCurve(27.6, 81.5, -7.1, 9.5));
                    Result.Add(new VCurve(23.5, 82.4, 1.9, 10.2));
                    Result.Add(new VLine(19.1, 82.4));
                    Result.Add(new VLine(14.8, 61));
                    Result.Add(new VLine(16.2, 61));
                    Result.Add(new VCurve(28.7, 58.1, 4.5, -12.8));
                    Result.Add(new VClose());
                    break;
                // Mirror partner of index 2, listed in reverse point order. It has more curves
                // between (44.1, 33.8) and (54.4, 38.2) than index 2 has on its side.
                case 3:
                    Result.Add(new VMove(16.2, 39));
                    Result.Add(new VLine(14.8, 39));
                    Result.Add(new VLine(19.1, 17.6));
                    Result.Add(new VLine(23.5, 17.6));
                    Result.Add(new VCurve(27.7, 18.5, -1.1, 10.3));
                    Result.Add(new VCurve(30.9, 20.6, 6.8, 9.4));
                    Result.Add(new VLine(44.1, 33.8));
                    Result.Add(new VCurve(44.6, 34.3, -12.8, -0.9));
                    Result.Add(new VCurve(46, 35.4, -25.1, -2.6));
                    Result.Add(new VCurve(48.3, 36.7, 0.7, -3.7));
                    Result.Add(new VCurve(51.1, 37.8, -7.7, -4.5));
                    Result.Add(new VCurve(54.4, 38.2, 1.4, -7));
                    Result.Add(new VLine(75.4, 41.9));
                    Result.Add(new VLine(28.7, 41.9));
                    Result.Add(new VCurve(16.2, 39, -4.5, -12.8));
                    Result.Add(new VClose());
                    break;
            }
            return Result;
        }

        /// <summary>
        /// 4 matches the case labels 0 through 3 in Vectors, and both must change together.
        /// </summary>
        public override int Count
        {
            get
            {
                return 4;
            }
        }
    }
}
