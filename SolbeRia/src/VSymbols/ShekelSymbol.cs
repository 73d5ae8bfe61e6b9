/*
 * Supplies the two-part vector outline of the Shekel symbol, filed under currency icons. Each part
 * is a stroke of constant width 15.9, traced round its whole outside by VMove, VLine and VCurve
 * elements and ended by VClose. Vectors builds a new list for the requested index, and Count
 * reports the two valid indices.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class ShekelSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.CurrencyIcons; } }
        public override Symbols Name { get { return Symbols.Shekel; } }

        /// <summary>
        /// A new list is created on each call. An Index outside 0 and 1 returns the empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> _result = new List<IVElement>();

            switch (Index)
            {
                #region
                // Part 0 has an upright at x=1.1 to 17 that spans y=0 to 100. From that upright, a
                // cross stroke runs between y=0 and y=15.9 to x=36.4, then curves into a second
                // upright at x=55.7 to 71.6 that ends at y=72.7. All three pieces are 15.9 wide
                // (17 - 1.1, 15.9 - 0, 71.6 - 55.7).
                case 0:
                    {
                        _result.Add(new VMove(71.6, 35.2));
                        _result.Add(new VLine(71.6, 70.5));
                        // Each blunt end is rounded by a VCurve pair whose third argument flips
                        // between 2.8 and -2.8.
                        _result.Add(new VCurve(71, 72.1, 2.8, 20.7));
                        _result.Add(new VCurve(69.3, 72.7, -2.8, 20.7));
                        _result.Add(new VLine(58, 72.7));
                        _result.Add(new VCurve(56.3, 72.1, 2.8, 20.7));
                        _result.Add(new VCurve(55.7, 70.5, -2.8, 20.7));
                        _result.Add(new VLine(55.7, 35.2));
                        // This is the inner curve of the bend, from (55.7, 35.2) to (36.4, 15.9).
                        _result.Add(new VCurve(50, 21.6, -0.3, -20.7));
                        _result.Add(new VCurve(36.4, 15.9, 0.3, -20.7));
                        _result.Add(new VLine(17, 15.9));
                        _result.Add(new VLine(17, 97.7));
                        _result.Add(new VCurve(16.4, 99.4, 2.8, 20.7));
                        _result.Add(new VCurve(14.8, 100, -2.8, 20.7));
                        _result.Add(new VLine(3.4, 100));
                        _result.Add(new VCurve(1.8, 99.4, 2.8, 20.7));
                        _result.Add(new VCurve(1.1, 97.7, -2.8, 20.7));
                        _result.Add(new VLine(1.1, 2.3));
                        _result.Add(new VCurve(1.8, 0.6, 2.8, 20.7));
                        _result.Add(new VCurve(3.4, 0, -2.8, 20.7));
                        _result.Add(new VLine(36.4, 0));
                        // The outer curve of the bend takes three segments to go from (36.4, 0) to
                        // (71.6, 35.2), and its last point repeats the starting point.
                        _result.Add(new VCurve(54, 4.7, 0.6, 13.5));
                        _result.Add(new VCurve(66.9, 17.5, 0, 13.2));
                        _result.Add(new VCurve(71.6, 35.2, -0.6, 13.5));
                        _result.Add(new VClose());

                        break;
                    }
                #endregion

                #region
                // Part 1 is also 15.9 wide. Its upright at x=28.4 to 44.3 runs from y=27.3 to 100,
                // and a stroke between y=84.1 and y=100 reaches x=63.6. The outline then bends
                // into an upright at x=83 to 98.9 that ends at y=0. Many points match part 0
                // turned half a turn about (50, 50): for example, (36.4, 15.9) becomes (100 -
                // 36.4, 100 - 15.9) = (63.6, 84.1).
                case 1:
                    {
                        _result.Add(new VMove(98.9, 2.3));
                        _result.Add(new VLine(98.9, 64.8));
                        // Three segments make the outer curve of the bend, from (98.9, 64.8) to
                        // (63.6, 100).
                        _result.Add(new VCurve(94.1, 82.5, 0.6, 13.5));
                        _result.Add(new VCurve(81.3, 95.3, 0, 13.2));
                        _result.Add(new VCurve(63.6, 100, -0.6, 13.5));
                        _result.Add(new VLine(30.7, 100));
                        _result.Add(new VCurve(29, 99.4, 2.8, 20.7));
                        _result.Add(new VCurve(28.4, 97.7, -2.8, 20.7));
                        _result.Add(new VLine(28.4, 29.5));
                        _result.Add(new VCurve(29, 27.9, 2.8, 20.7));
                        _result.Add(new VCurve(30.7, 27.3, -2.8, 20.7));
                        _result.Add(new VLine(42, 27.3));
                        _result.Add(new VCurve(43.7, 27.9, 2.8, 20.7));
                        _result.Add(new VCurve(44.3, 29.5, -2.8, 20.7));
                        _result.Add(new VLine(44.3, 84.1));
                        _result.Add(new VLine(63.6, 84.1));
                        // This is the inner curve of the bend, from (63.6, 84.1) to (83, 64.8).
                        _result.Add(new VCurve(77.3, 78.4, -0.3, -20.7));
                        _result.Add(new VCurve(83, 64.8, 0.3, -20.7));
                        _result.Add(new VLine(83, 2.3));
                        _result.Add(new VCurve(83.6, 0.6, 2.8, 20.7));
                        _result.Add(new VCurve(85.2, 0, -2.8, 20.7));
                        _result.Add(new VLine(96.6, 0));
                        _result.Add(new VCurve(98.2, 0.6, 2.8, 20.7));
                        _result.Add(new VCurve(98.9, 2.3, -2.8, 20.7));
                        _result.Add(new VClose());

                        break;
                    }
                    #endregion
            }

            return _result;
        }

        /// <summary>
        /// Count equals the number of case labels in Vectors, and both must change together.
        /// </summary>
        public override int Count { get { return 2; } }
    }
}
