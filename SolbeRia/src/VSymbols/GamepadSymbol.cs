/*
 * Builds a gamepad icon from four closed paths fetched by index: a plus-shaped direction pad, two
 * round buttons, and the outer body. Count reports four, and Vectors returns an empty list for any
 * other index. The body fills the full width 0 to 100 and sits between y 23.3 and 76.7. The pad
 * and buttons lie inside it.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class GamepadSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TechIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Gamepad; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var ret = new List<IVElement>();

            switch (Index)
            {
                // Direction pad centred at (26.7, 50). Each arm is 10 wide (x 21.7 to 31.7, y 45
                // to 55), and the cross spans x 10 to 43.3 and y 33.3 to 66.7. Every arm end is
                // rounded by a pair of curves. The path starts at (43.3, 53.3) and first moves
                // toward smaller y.
                case 0:
                    ret.Add(new VMove(43.3, 53.3));
                    ret.Add(new VLine(43.3, 46.7));
                    ret.Add(new VCurve(42.9, 45.5, 2.8, -20.7));
                    ret.Add(new VCurve(41.7, 45, -2.8, -20.7));
                    ret.Add(new VLine(31.7, 45));
                    ret.Add(new VLine(31.7, 35));
                    ret.Add(new VCurve(31.2, 33.8, 2.8, -20.7));
                    ret.Add(new VCurve(30, 33.3, -2.8, -20.7));
                    ret.Add(new VLine(23.3, 33.3));
                    ret.Add(new VCurve(22.1, 33.8, 2.8, -20.7));
                    ret.Add(new VCurve(21.7, 35, -2.8, -20.7));
                    ret.Add(new VLine(21.7, 45));
                    ret.Add(new VLine(11.7, 45));
                    ret.Add(new VCurve(10.5, 45.5, 2.8, -20.7));
                    ret.Add(new VCurve(10, 46.7, -2.8, -20.7));
                    ret.Add(new VLine(10, 53.3));
                    ret.Add(new VCurve(10.5, 54.5, 2.8, -20.7));
                    ret.Add(new VCurve(11.7, 55, -2.8, -20.7));
                    ret.Add(new VLine(21.7, 55));
                    ret.Add(new VLine(21.7, 65));
                    ret.Add(new VCurve(22.1, 66.2, 2.8, -20.7));
                    ret.Add(new VCurve(23.3, 66.7, -2.8, -20.7));
                    ret.Add(new VLine(30, 66.7));
                    ret.Add(new VCurve(31.2, 66.2, 2.8, -20.7));
                    ret.Add(new VCurve(31.7, 65, -2.8, -20.7));
                    ret.Add(new VLine(31.7, 55));
                    ret.Add(new VLine(41.7, 55));
                    ret.Add(new VCurve(42.9, 54.5, 2.8, -20.7));
                    ret.Add(new VCurve(43.3, 53.3, -2.8, -20.7));
                    ret.Add(new VClose());
                    break;
                // Button centred at (66.7, 56.7) with radius about 6.6. Case 2 repeats the shape
                // at (80, 43.3), which is 13.3 further along x and 13.4 toward smaller y, so the
                // two buttons sit on a diagonal.
                case 1:
                    ret.Add(new VMove(73.3, 56.7));
                    ret.Add(new VCurve(71.4, 52, 0, -20.7));
                    ret.Add(new VCurve(66.7, 50, 0, -20.7));
                    ret.Add(new VCurve(62, 52, 0, -20.7));
                    ret.Add(new VCurve(60, 56.7, 0, -20.7));
                    ret.Add(new VCurve(62, 61.4, 0, -20.7));
                    ret.Add(new VCurve(66.7, 63.3, 0, -20.7));
                    ret.Add(new VCurve(71.4, 61.4, 0, -20.7));
                    ret.Add(new VCurve(73.3, 56.7, 0, -20.7));
                    ret.Add(new VClose());
                    break;
                case 2:
                    ret.Add(new VMove(86.7, 43.3));
                    ret.Add(new VCurve(84.7, 38.6, 0, -20.7));
                    ret.Add(new VCurve(80, 36.7, 0, -20.7));
                    ret.Add(new VCurve(75.3, 38.6, 0, -20.7));
                    ret.Add(new VCurve(73.3, 43.3, 0, -20.7));
                    ret.Add(new VCurve(75.3, 48, 0, -20.7));
                    ret.Add(new VCurve(80, 50, 0, -20.7));
                    ret.Add(new VCurve(84.7, 48, 0, -20.7));
                    ret.Add(new VCurve(86.7, 43.3, 0, -20.7));
                    ret.Add(new VClose());
                    break;
                // Body outline, starting at (100, 50) and heading toward larger y, the opposite
                // way from the first step of the pad and of the buttons. One side runs straight
                // from x 26.7 to 73.3 at y 23.3. The other side dips to y 70, with a straight
                // piece from x 55.7 to 44.3 between two lobes whose rims reach y 76.7.
                case 3:
                    ret.Add(new VMove(100, 50));
                    ret.Add(new VCurve(92.2, 68.9, 0, 20.7));
                    ret.Add(new VCurve(73.3, 76.7, 0, 20.7));
                    ret.Add(new VCurve(55.7, 70, -0.3, 18.8));
                    ret.Add(new VLine(44.3, 70));
                    ret.Add(new VCurve(26.7, 76.7, 0.3, 18.8));
                    ret.Add(new VCurve(7.8, 68.9, 0, 20.7));
                    ret.Add(new VCurve(0, 50, 0, 20.7));
                    ret.Add(new VCurve(7.8, 31.1, 0, 20.7));
                    ret.Add(new VCurve(26.7, 23.3, 0, 20.7));
                    ret.Add(new VLine(73.3, 23.3));
                    ret.Add(new VCurve(92.2, 31.1, 0, 20.7));
                    ret.Add(new VCurve(100, 50, 0, 20.7));
                    ret.Add(new VClose());
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Four, matching cases 0 to 3 in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 4; }
        }
    }
}
