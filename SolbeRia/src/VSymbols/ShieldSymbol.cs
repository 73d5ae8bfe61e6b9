/*
 * Supplies the two-part vector outline of the Shield symbol, filed under security icons. Part 1 is
 * the full outer shape, symmetric about x=50. Part 0 is a smaller shape inside it, covering only
 * the side where x is at least 50. Vectors builds a new list for each index, and Count reports the
 * two valid indices.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class ShieldSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.SecurityIcons; } }
        public override Symbols Name { get { return Symbols.Shield; } }

        /// <summary>
        /// Each call returns a new list. An Index outside 0 and 1 returns the empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> _result = new List<IVElement>();

            switch (Index)
            {
                #region
                // Part 0 has straight edges on x=79.2, y=12.5 and x=50, and two curves lead from
                // (50, 86.5) back to the start. Its straight edges sit 12.5 inside part 1's outer
                // edges (91.7 - 79.2 = 12.5, and 12.5 - 0 = 12.5).
                case 0:
                    {
                        _result.Add(new VMove(79.2, 54.2));
                        _result.Add(new VLine(79.2, 12.5));
                        _result.Add(new VLine(50, 12.5));
                        _result.Add(new VLine(50, 86.5));
                        _result.Add(new VCurve(63.9, 77.6, 3, -4.5));
                        _result.Add(new VCurve(79.2, 54.2, 15.7, -22.4));
                        _result.Add(new VClose());

                        break;
                    }
                #endregion

                #region
                case 1:
                    {
                        // Part 1 mirrors itself about x=50: each point (x, y) on one side has a
                        // partner at (100 - x, y). For example, (89.5, 65.3) pairs with (10.5,
                        // 65.3), and the partner's third VCurve argument has the opposite sign
                        // (-1.4 against 1.4).
                        _result.Add(new VMove(91.7, 4.2));
                        _result.Add(new VLine(91.7, 54.2));

                        _result.Add(new VCurve(89.5, 65.3, -1.4, 9.5));
                        _result.Add(new VCurve(84.1, 75, 2.6, 6.8));
                        _result.Add(new VCurve(76.4, 83.3, -3, 4.7));

                        _result.Add(new VCurve(68.2, 90, 6.6, 3));
                        _result.Add(new VCurve(60.3, 95.1, -0.6, 2.3));
                        _result.Add(new VCurve(54.5, 98.3, 21.2, 1.4));
                        _result.Add(new VCurve(51.7, 99.6, 12.8, 1));

                        // The outline reaches its largest y, 100, at (50, 100) on the mirror line.
                        _result.Add(new VCurve(50, 100, -1.1, 11.8));
                        _result.Add(new VCurve(48.3, 99.6, 1.1, 11.8));
                        _result.Add(new VCurve(45.5, 98.3, -12.8, 1));
                        _result.Add(new VCurve(39.7, 95.1, -21.2, 1.4));
                        _result.Add(new VCurve(31.8, 90, 0.6, 2.3));
                        _result.Add(new VCurve(23.6, 83.3, -6.6, 3));
                        _result.Add(new VCurve(15.9, 75, 3, 4.7));
                        _result.Add(new VCurve(10.5, 65.3, -2.6, 6.8));
                        _result.Add(new VCurve(8.3, 54.2, 1.4, 9.5));
                        _result.Add(new VLine(8.3, 4.2));

                        // These two pairs round the corners at (8.3, 0) and (91.7, 0) over 4.2
                        // units of each edge.
                        _result.Add(new VCurve(9.6, 1.2, -1, 20.7));
                        _result.Add(new VCurve(12.5, 0, 1, 20.7));

                        _result.Add(new VLine(87.5, 0));

                        _result.Add(new VCurve(90.4, 1.2, -1, 20.7));
                        _result.Add(new VCurve(91.7, 4.2, 1, 20.7));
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
