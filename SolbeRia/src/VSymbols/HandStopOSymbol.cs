/*
 * Gives the HandStopO symbol, in the HandIcons category, as two vector paths. Vectors makes a new
 * list per call. Index 0 and 1 each yield one path that goes from VMove through VLine and VCurve
 * steps back to its start and on to VClose. Other indexes leave the list empty. Count returns 2 to
 * match. Path 0's points lie inside the x and y range of path 1.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class HandStopOSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.HandIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.HandStopO; }
        }

        /// <summary>
        /// The switch has no default, so Index values other than 0 and 1 return an empty list
        /// rather than an error.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> el = new List<IVElement>();

            switch (Index)
            {
                // Case 0 spans x 11.6 to 88.4 and y 7.1 to 92.9, and it ends where it started, at
                // (53.6, 7.1).
                case 0:
                    el.Add(new VMove(53.6, 7.1));
                    el.Add(new VCurve(49.2, 9.0, -0.4, -20.7));
                    el.Add(new VCurve(47.3, 13.4, 0.4, -20.7));
                    // Vertical runs reach y 50.0 and step across 1.8 units before heading back, as
                    // from x 47.3 to 45.5 here. The same 1.8 gap recurs from 75.9 to 74.1 and from
                    // 61.6 to 59.8.
                    el.Add(new VLine(47.3, 50.0));
                    el.Add(new VLine(45.5, 50.0));
                    el.Add(new VLine(45.5, 20.5));
                    el.Add(new VCurve(43.7, 16.1, -0.4, -20.7));
                    el.Add(new VCurve(39.3, 14.3, 0.4, -20.7));
                    el.Add(new VCurve(34.9, 16.1, -0.4, -20.7));
                    el.Add(new VCurve(33.0, 20.5, 0.4, -20.7));
                    // At x 33.0 the path does not turn at y 50.0 but continues straight to 64.3
                    // before heading to (24.4, 52.8).
                    el.Add(new VLine(33.0, 50.0));
                    el.Add(new VLine(33.0, 64.3));
                    el.Add(new VLine(24.4, 52.8));
                    el.Add(new VCurve(18.8, 50.0, -0.2, -25.1));
                    el.Add(new VCurve(13.7, 52.1, 0.0, -20.7));
                    el.Add(new VCurve(11.6, 57.1, 0.0, -20.7));
                    el.Add(new VCurve(13.1, 61.4, 0.1, -16.9));
                    el.Add(new VLine(34.5, 90.0));
                    el.Add(new VCurve(40.2, 92.9, -0.2, -25.1));
                    // The straight run from (40.2, 92.9) to (78.6, 92.9) holds the largest y of
                    // case 0.
                    el.Add(new VLine(78.6, 92.9));
                    el.Add(new VCurve(82.0, 91.6, -0.7, -17.8));
                    el.Add(new VCurve(83.9, 88.5, 0.1, -17.8));
                    el.Add(new VLine(88.1, 65.9));
                    el.Add(new VCurve(88.4, 62.6, 4.6, -3.9));
                    el.Add(new VLine(88.4, 34.8));
                    el.Add(new VCurve(86.6, 30.4, -0.4, -20.7));
                    el.Add(new VCurve(82.1, 28.6, 0.4, -20.7));
                    el.Add(new VCurve(77.7, 30.4, -0.4, -20.7));
                    el.Add(new VCurve(75.9, 34.8, 0.4, -20.7));
                    el.Add(new VLine(75.9, 50.0));
                    el.Add(new VLine(74.1, 50.0));
                    el.Add(new VLine(74.1, 20.5));
                    el.Add(new VCurve(72.3, 16.1, -0.4, -20.7));
                    el.Add(new VCurve(67.9, 14.3, 0.4, -20.7));
                    el.Add(new VCurve(63.4, 16.1, -0.4, -20.7));
                    el.Add(new VCurve(61.6, 20.5, 0.4, -20.7));
                    el.Add(new VLine(61.6, 50.0));
                    el.Add(new VLine(59.8, 50.0));
                    el.Add(new VLine(59.8, 13.4));
                    el.Add(new VCurve(58.0, 9.0, -0.4, -20.7));
                    el.Add(new VCurve(53.6, 7.1, 0.4, -20.7));
                    el.Add(new VClose());
                    break;
                // Case 1 covers x 4.5 to 95.5 and y 0.0 to 100.0, starting and ending at (53.6,
                // 0.0). The opening curve to (60.6, 2.0) and the closing one from (46.6, 2.0) sit
                // 7.0 either side of x 53.6.
                case 1:
                    el.Add(new VMove(53.6, 0.0));
                    el.Add(new VCurve(60.6, 2.0, 0.2, 14.2));
                    el.Add(new VCurve(65.5, 7.4, -0.3, 14.0));
                    el.Add(new VCurve(67.9, 7.1, -4.3, 5.2));
                    el.Add(new VCurve(77.3, 11.1, -0.2, 20.7));
                    el.Add(new VCurve(81.2, 20.5, 0.2, 20.7));
                    el.Add(new VLine(81.2, 21.5));
                    el.Add(new VCurve(91.3, 25.1, 0.6, 21.3));
                    el.Add(new VCurve(95.5, 34.8, -0.6, 21.8));
                    el.Add(new VLine(95.5, 62.6));
                    el.Add(new VCurve(95.1, 67.2, -2.3, 4.6));
                    el.Add(new VLine(90.8, 89.8));
                    el.Add(new VCurve(86.6, 97.1, -0.4, 18.3));
                    el.Add(new VCurve(78.6, 100.0, 0.1, 18.1));
                    // This straight edge at y 100.0 runs between x 78.6 and 40.2, the same x
                    // values as the edge of case 0 at y 92.9.
                    el.Add(new VLine(40.2, 100.0));
                    el.Add(new VCurve(33.8, 98.5, -0.5, 11.9));
                    el.Add(new VCurve(28.7, 94.3, 0.8, 11.4));
                    el.Add(new VLine(7.3, 65.7));
                    el.Add(new VCurve(4.5, 57.1, -0.3, 16.7));
                    el.Add(new VCurve(8.6, 47.0, 0.0, 20.7));
                    el.Add(new VCurve(18.8, 42.9, 0.0, 20.7));
                    el.Add(new VCurve(25.9, 44.8, 6.9, 15.1));
                    el.Add(new VLine(25.9, 20.5));
                    el.Add(new VCurve(29.8, 11.1, -0.2, 20.7));
                    el.Add(new VCurve(39.3, 7.1, 0.2, 20.7));
                    el.Add(new VCurve(41.6, 7.4, 4.3, 5.2));
                    el.Add(new VCurve(46.6, 2.0, 0.3, 14.0));
                    el.Add(new VCurve(53.6, 0.0, -0.2, 14.2));
                    el.Add(new VClose());
                    break;
            }

            // When no case matched, the list is returned empty.
            return el;
        }

        /// <summary>
        /// This is kept equal to the number of case labels in Vectors.
        /// </summary>
        public override int Count { get { return 2; } }
    }
}
