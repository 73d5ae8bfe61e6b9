/*
 * Supplies the Edit symbol in the ArtIcons category as five closed paths chosen by index. Vectors
 * builds a new list on each call and fills it through the switch with a VMove, VLine and VCurve
 * steps, and a VClose. It leaves the list empty for any index outside 0 to 4, the range Count
 * gives.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class EditSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.ArtIcons;

        public override Symbols Name => Symbols.Edit;

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> tmp = new List<IVElement>();
            switch (Index)
            {
                // Case 0 is a straight-edged shape spanning x 41.3 to 56.3 and y 54.7 to 69.7.
                // That places it within the x 35.9 to 89.7, y 21.3 to 75.1 bounds of case 3.
                case 0:
                    tmp.Add(new VMove(49.8, 69.7));
                    tmp.Add(new VLine(56.3, 63.2));
                    tmp.Add(new VLine(47.8, 54.7));
                    tmp.Add(new VLine(41.3, 61.2));
                    tmp.Add(new VLine(41.3, 64.3));
                    tmp.Add(new VLine(46.6, 64.3));
                    tmp.Add(new VLine(46.6, 69.7));
                    tmp.Add(new VLine(49.8, 69.7));
                    tmp.Add(new VClose());
                    break;
                // Case 1 is a thin strip between about (74.4, 29.4) and (53, 49). Its two VLine
                // steps run parallel, one moving x by -19.6 and y by +19.6, the other by the
                // reverse.
                case 1:
                    tmp.Add(new VMove(74.4, 29.4));
                    tmp.Add(new VCurve(72.6, 29.4, -3, -49.9));
                    tmp.Add(new VLine(53, 49));
                    tmp.Add(new VCurve(52.9, 50.9, 3, -49.9));
                    tmp.Add(new VCurve(54.8, 50.8, -3, -49.9));
                    tmp.Add(new VLine(74.4, 31.2));
                    tmp.Add(new VCurve(74.4, 29.4, 3, -49.9));
                    tmp.Add(new VClose());
                    break;
                // Case 2 is one closed path holding both edges of a frame. The outer edge spans x
                // 0 to 78.9 and y 10.5 to 89.5, and the inner edge spans x 7.2 to 71.7 and y 17.7
                // to 82.3. That makes each side 7.2 thick: 0 to 7.2, 71.7 to 78.9, 10.5 to 17.7
                // and 82.3 to 89.5.
                case 2:
                    tmp.Add(new VMove(78.9, 62.7));
                    tmp.Add(new VLine(78.9, 73.3));
                    tmp.Add(new VCurve(74.2, 84.7, -.1, 20.7));
                    tmp.Add(new VCurve(62.8, 89.5, .1, 20.7));
                    tmp.Add(new VLine(16.1, 89.5));
                    tmp.Add(new VCurve(4.7, 84.7, -.1, 20.7));
                    tmp.Add(new VCurve(0, 73.3, .1, 20.7));
                    tmp.Add(new VLine(0, 26.7));
                    tmp.Add(new VCurve(4.7, 15.3, -.1, 20.7));
                    tmp.Add(new VCurve(16.1, 10.5, .1, 20.7));
                    tmp.Add(new VLine(62.8, 10.5));
                    tmp.Add(new VCurve(69.3, 11.9, 1.5, 11));
                    tmp.Add(new VCurve(70.3, 13.2, .5, 25.7));
                    tmp.Add(new VCurve(69.8, 14.9, .5, 26));
                    tmp.Add(new VLine(67.1, 17.6));
                    tmp.Add(new VCurve(65.3, 18, 1.5, 30.9));
                    tmp.Add(new VCurve(62.8, 17.7, 2, -6.4));
                    tmp.Add(new VLine(16.1, 17.7));
                    tmp.Add(new VCurve(9.8, 20.3, -.2, -20.7));
                    tmp.Add(new VCurve(7.2, 26.7, .2, -20.7));
                    tmp.Add(new VLine(7.2, 73.3));
                    tmp.Add(new VCurve(9.8, 79.7, -.2, -20.7));
                    tmp.Add(new VCurve(16.1, 82.3, .2, -20.7));
                    tmp.Add(new VLine(62.8, 82.3));
                    tmp.Add(new VCurve(69.1, 79.7, -.2, -20.7));
                    tmp.Add(new VCurve(71.7, 73.3, .2, -20.7));
                    tmp.Add(new VLine(71.7, 66.3));
                    tmp.Add(new VCurve(72.3, 65, .6, 20.7));
                    tmp.Add(new VLine(75.8, 61.4));
                    tmp.Add(new VCurve(77.8, 61, -.5, 33));
                    tmp.Add(new VCurve(78.9, 62.7, .9, 33.8));
                    tmp.Add(new VClose());
                    break;
                // Case 4's edge from (77.1, 17.7) to (93.3, 33.9) is case 3's edge from (73.5,
                // 21.3) to (89.7, 37.4) shifted by +3.6 on x and -3.6 on y, to within 0.1. Moving
                // either shape changes that gap.
                case 3:
                    tmp.Add(new VMove(73.5, 21.3));
                    tmp.Add(new VLine(89.7, 37.4));
                    tmp.Add(new VLine(52, 75.1));
                    tmp.Add(new VLine(35.9, 75.1));
                    tmp.Add(new VLine(35.9, 59));
                    tmp.Add(new VClose());
                    break;
                case 4:
                    tmp.Add(new VMove(98.4, 28.7));
                    tmp.Add(new VLine(93.3, 33.9));
                    tmp.Add(new VLine(77.1, 17.7));
                    tmp.Add(new VLine(82.3, 12.6));
                    tmp.Add(new VCurve(86.1, 11, -.3, 20.7));
                    tmp.Add(new VCurve(89.9, 12.6, .3, 20.7));
                    tmp.Add(new VLine(98.4, 21.1));
                    tmp.Add(new VCurve(100, 24.9, -.3, 20.7));
                    tmp.Add(new VCurve(98.4, 28.7, .3, 20.7));
                    tmp.Add(new VClose());
                    break;
            }
            return tmp;
        }

        /// <summary>
        /// Five indices, 0 to 4, one per case label in Vectors; this value and the case labels have
        /// to change together.
        /// </summary>
        public override int Count => 5;
    }
}
