/*
 * Builds the Contao brand symbol from two closed paths of move, line and curve elements, with
 * points between 0 and 100. Vectors picks a path by index through a switch and returns it in a new
 * list, and Count reports how many indices have paths. Both paths span the same height, y 6.1 to
 * 93.9: the first lies against the left edge and the second against the right.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
    #region "Common-Brand Icons"
    #region "Contao" Contao
    public  class ContaoSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.BrandIcons;

        public override Symbols Name => Symbols.Contao;

        /// <summary>
        /// A new list is built on each call; any index other than 0 or 1 matches no case and
        /// returns the list empty.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> _Elements = new List<IVElement>();
            switch (Index)
            {
                // Left piece: a straight top edge from (6.6, 6.1) to (17.9, 6.1), a curved inner
                // side running out to (22.2, 93.9), then straight bottom and left edges. Each left
                // corner is cut in by a pair of curves reaching 6.6 units along each edge, from
                // (0, 12.7) through (1.9, 8) to (6.6, 6.1).
                case 0:
                    _Elements.Add(new VMove(6.6, 6.1));
                    _Elements.Add(new VLine(17.9, 6.1));
                    _Elements.Add(new VCurve(10.7, 14.6, -1.8, -6.2));
                    _Elements.Add(new VCurve(7.3, 21.2, 1.3, -5));
                    _Elements.Add(new VCurve(5.6, 28.3, -1.4, -6.7));
                    _Elements.Add(new VCurve(5.1, 35.2, 5.6, -1.9));
                    _Elements.Add(new VCurve(5.7, 42.8, -9.8, -4.3));
                    _Elements.Add(new VCurve(6.9, 50, 12.2, -0.8));
                    _Elements.Add(new VCurve(8.5, 57.8, -15.3, -0.5));
                    _Elements.Add(new VCurve(8.9, 59.4, 17.8, -0.2));
                    _Elements.Add(new VCurve(13.5, 78.2, 21.8, -2.2));
                    _Elements.Add(new VCurve(22.2, 93.9, 6.4, -10.4));
                    _Elements.Add(new VLine(6.6, 93.9));
                    _Elements.Add(new VCurve(1.9, 92, -0.1, 20.7));
                    _Elements.Add(new VCurve(0, 87.3, 0.1, 20.7));
                    _Elements.Add(new VLine(0, 12.7));
                    _Elements.Add(new VCurve(1.9, 8, -0.1, 20.7));
                    _Elements.Add(new VCurve(6.6, 6.1, 0.1, 20.7));
                    _Elements.Add(new VClose());
                    break;

                // Right piece: its corners at x = 100 are rounded the same 6.6 units as index 0.
                // From (83.2, 93.9) it works inward as far as x 32.4, then leaves along the
                // straight segment to (86, 22.5) before curving back to the start (75.7, 6.1).
                case 1:
                    _Elements.Add(new VMove(75.7, 6.1));
                    _Elements.Add(new VLine(93.4, 6.1));
                    _Elements.Add(new VCurve(98.1, 8, -0.1, 20.7));
                    _Elements.Add(new VCurve(100, 12.7, 0.1, 20.7));
                    _Elements.Add(new VLine(100, 87.3));
                    _Elements.Add(new VCurve(98.1, 92, -0.1, 20.7));
                    _Elements.Add(new VCurve(93.4, 93.9, 0.1, 20.7));
                    _Elements.Add(new VLine(83.2, 93.9));
                    _Elements.Add(new VCurve(94.4, 61.6, -5.2, -22));
                    _Elements.Add(new VLine(67.6, 67.4));
                    _Elements.Add(new VCurve(66.9, 72.1, 4.1, 5.5));
                    _Elements.Add(new VCurve(65.1, 76.2, -1.6, 6.9));
                    _Elements.Add(new VCurve(61.7, 79.6, -2.9, 11.8));
                    _Elements.Add(new VCurve(56.4, 81.7, -5.4, 8.8));
                    _Elements.Add(new VCurve(45, 79.4, 6.9, 24.5));
                    _Elements.Add(new VCurve(41.9, 75.9, 1.2, 8));
                    _Elements.Add(new VCurve(39, 68.5, -21.7, 5));
                    _Elements.Add(new VCurve(35.3, 53.8, -12.6, 2.5));
                    _Elements.Add(new VCurve(32.7, 38.7, 12.4, 2.5));
                    _Elements.Add(new VCurve(32.4, 30.8, 22.1, 4.7));
                    _Elements.Add(new VCurve(33.7, 26.4, -1.7, 7.9));
                    _Elements.Add(new VCurve(37.3, 22.2, -4.1, 11.9));
                    _Elements.Add(new VCurve(43.1, 19.6, -3.7, 10.9));
                    _Elements.Add(new VCurve(47.9, 19.3, 4.7, 10.1));
                    _Elements.Add(new VCurve(51.7, 20.2, 5.9, 6));
                    _Elements.Add(new VCurve(54.8, 22.2, -3.1, 9.1));
                    _Elements.Add(new VCurve(57.3, 25, 3.6, 5.1));
                    _Elements.Add(new VCurve(59.3, 28.2, -4.6, 3.3));
                    _Elements.Add(new VLine(86, 22.5));
                    _Elements.Add(new VCurve(75.7, 6.1, 4.4, -10.4));
                    _Elements.Add(new VClose());
                    break;
            }
            return _Elements;
        }

        /// <summary>
        /// Equal to the two cases in Vectors.
        /// </summary>
        public override int Count => 2;
    }
    #endregion
    #endregion
}
