/*
 * Supplies the Drupal symbol in the BrandIcons category as four closed paths, each made only of
 * VCurve steps after its opening VMove. Vectors makes a new list per call and fills it by index
 * through the switch. An index outside 0 to 3 returns the list empty, and Count reports the four
 * indices. Case 3 is the outer outline spanning x 6.3 to 93.7 and y 0 to 100, and the paths of
 * cases 0 to 2 lie within that box.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class DrupalSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.BrandIcons;

        public override Symbols Name => Symbols.Drupal;

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // The list is created per call and not cached, so each request rebuilds every curve
            // object for the chosen path.
            List<IVElement> tmp = new List<IVElement>();
            switch (Index)
            {
                // Case 0 spans x 45.3 to 72.7 and y 89 to 95.2, the narrowest y range of the four
                // paths. It opens and closes at (72.7, 89.3).
                case 0:
                    tmp.Add(new VMove(72.7, 89.3));
                    tmp.Add(new VCurve(71.4, 89, -14.2, -71.7));
                    tmp.Add(new VCurve(66.4, 91.2, -11.8, 8.2));
                    tmp.Add(new VCurve(58.9, 92.2, -5.6, 7.2));
                    tmp.Add(new VCurve(47.9, 89.4, 12.8, 15.9));
                    tmp.Add(new VCurve(47.2, 89.2, -6.2, -17.3));
                    tmp.Add(new VCurve(45.7, 89.9, -15.1, -16.1));
                    tmp.Add(new VCurve(45.3, 90.8, -2.4, -21.5));
                    tmp.Add(new VCurve(45.7, 91.9, -7, -18.6));
                    tmp.Add(new VCurve(50.7, 94.5, -4.5, -12.6));
                    tmp.Add(new VCurve(56.5, 95.2, 3.1, -7.2));
                    tmp.Add(new VCurve(62.2, 95, -.5, -.7));
                    tmp.Add(new VCurve(67, 93.8, -3.1, -6.6));
                    tmp.Add(new VCurve(70.7, 92.1, 14.8, -4.5));
                    tmp.Add(new VCurve(72.3, 90.9, 22.2, -4.5));
                    tmp.Add(new VCurve(72.7, 89.3, -1.5, -29.7));
                    tmp.Add(new VClose());
                    break;
                // Case 1 covers x 54.8 to 70.5 and y 78.4 to 84.9. From (57.6, 83.6) to (62.5,
                // 81.2) it takes seven curves, each moving less than one unit on x, so an edit
                // there needs the neighbouring points kept in step.
                case 1:
                    tmp.Add(new VMove(70.5, 82.7));
                    tmp.Add(new VCurve(68.3, 79.3, 18.8, -12.9));
                    tmp.Add(new VCurve(64, 78.4, -17.1, -13.2));
                    tmp.Add(new VCurve(59.9, 79, 14.9, -9.1));
                    tmp.Add(new VCurve(55.5, 82.2, -18.2, -7.5));
                    tmp.Add(new VCurve(54.8, 84.7, 15.8, -41.2));
                    tmp.Add(new VCurve(55.8, 84.9, 9.3, -30.5));
                    tmp.Add(new VCurve(57.6, 83.6, -27.3, -5.8));
                    tmp.Add(new VCurve(58.2, 83.1, -23.4, -2.5));
                    tmp.Add(new VCurve(58.8, 82.6, 23.4, 2.5));
                    tmp.Add(new VCurve(59.3, 82.2, -20.5, -.7));
                    tmp.Add(new VCurve(60, 81.8, 13.7, 4.7));
                    tmp.Add(new VCurve(60.7, 81.5, -13.4, 1.4));
                    tmp.Add(new VCurve(61.6, 81.3, 4.4, 3.7));
                    tmp.Add(new VCurve(62.5, 81.2, -7.2, 2.6));
                    tmp.Add(new VCurve(63.7, 81.1, -3.5, 2.6));
                    tmp.Add(new VCurve(66.2, 81.5, 9, 9.9));
                    tmp.Add(new VCurve(67.5, 82.3, 19.2, 11));
                    tmp.Add(new VCurve(68.3, 83.6, -15.7, 4));
                    tmp.Add(new VCurve(69, 84.7, 33.6, -2.2));
                    tmp.Add(new VCurve(69.7, 84.7, -32, -25.4));
                    tmp.Add(new VCurve(70.5, 82.7, 4, -45.4));
                    tmp.Add(new VClose());
                    break;
                // Case 2 is the widest inner path, spanning x 25.2 to 90.7 and y 57.2 to 83.3, and
                // it starts and ends at (90.7, 66.7). Its y range overlaps case 1's 78.4 to 84.9,
                // and case 1's x range of 54.8 to 70.5 lies inside case 2's.
                case 2:
                    tmp.Add(new VMove(90.7, 66.7));
                    tmp.Add(new VCurve(90.4, 64.2, -1.2, -5.5));
                    tmp.Add(new VCurve(89.5, 61.6, -2.3, -6.4));
                    tmp.Add(new VCurve(87.6, 59.6, -1.3, -13.9));
                    tmp.Add(new VCurve(84.6, 58.8, -3.3, -14.2));
                    tmp.Add(new VCurve(79, 61.1, -21.2, -12.3));
                    tmp.Add(new VCurve(71.7, 65.9, -.4, 0));
                    tmp.Add(new VCurve(65.9, 68.3, 19.6, 12.6));
                    tmp.Add(new VCurve(62.3, 67.2, -11.4, 13.1));
                    tmp.Add(new VCurve(58, 64.4, -4.1, 3.3));
                    tmp.Add(new VCurve(53.2, 61.1, -1.8, -1.3));
                    tmp.Add(new VCurve(47.6, 58.3, -3.1, -6));
                    tmp.Add(new VCurve(41.2, 57.2, 2, -9.1));
                    tmp.Add(new VCurve(30, 61.7, .6, -19.6));
                    tmp.Add(new VCurve(25.2, 71.9, 3.2, -20.9));
                    tmp.Add(new VCurve(29.4, 81.2, 6.3, -26.6));
                    tmp.Add(new VCurve(33, 82.8, .5, -9));
                    tmp.Add(new VCurve(38.9, 83.3, -17.2, -5.5));
                    tmp.Add(new VCurve(46.4, 81.5, -9.3, -10));
                    tmp.Add(new VCurve(54, 77.4, 3.7, -4.2));
                    tmp.Add(new VCurve(60.9, 73.4, .6, 2.4));
                    tmp.Add(new VCurve(66.2, 71.6, 19.4, 11.3));
                    tmp.Add(new VCurve(69.9, 73.4, -17, 14.5));
                    tmp.Add(new VCurve(73.9, 77.2, .3, 4.5));
                    tmp.Add(new VCurve(77.8, 81.1, .9, -3.1));
                    tmp.Add(new VCurve(81, 82.9, 22.2, -14.2));
                    tmp.Add(new VCurve(84.3, 82.1, 5.4, -18.4));
                    tmp.Add(new VCurve(87.5, 78.5, -16.3, -7.6));
                    tmp.Add(new VCurve(89.9, 72.8, -5.6, -9));
                    tmp.Add(new VCurve(90.7, 66.7, 7.4, -5.8));
                    tmp.Add(new VClose());
                    break;
                // Case 3 starts at (93.7, 57.6), reaches y 100 at (50.4, 100) and y 0 at (46.4,
                // 0), then returns to its start. (46.4, 0) is the only point where any path in
                // this symbol reaches y 0.
                case 3:
                    tmp.Add(new VMove(93.7, 57.6));
                    tmp.Add(new VCurve(90.2, 75, 1.7, 10.5));
                    tmp.Add(new VCurve(80.8, 88.4, 2.2, 10.4));
                    tmp.Add(new VCurve(66.9, 96.9, -1.3, 9.4));
                    tmp.Add(new VCurve(50.4, 100, -.6, 9.4));
                    tmp.Add(new VCurve(33.7, 96.7, 0, 9.8));
                    tmp.Add(new VCurve(19.6, 87.8, 1.1, 9.2));
                    tmp.Add(new VCurve(9.9, 74, -1.7, 10));
                    tmp.Add(new VCurve(6.3, 56.8, -.7, 10.7));
                    tmp.Add(new VCurve(7.4, 47, .9, 5.8));
                    tmp.Add(new VCurve(10.2, 38.7, 5.6, 5.3));
                    tmp.Add(new VCurve(14.2, 32, -.4, 4.6));
                    tmp.Add(new VCurve(18.7, 26.6, 6.9, 3.9));
                    tmp.Add(new VCurve(23.1, 22.7, .5, 3.1));
                    tmp.Add(new VCurve(26.8, 20, 15.4, 2.5));
                    tmp.Add(new VCurve(29.2, 18.6, 6.3, 1.7));
                    tmp.Add(new VCurve(32.1, 17.1, -22, 1.1));
                    tmp.Add(new VCurve(35.2, 15.5, 17.3, -1.2));
                    tmp.Add(new VCurve(38, 13.8, -14.4, -1.4));
                    tmp.Add(new VCurve(41.4, 11.3, -1.3, -2.4));
                    tmp.Add(new VCurve(44.7, 7.1, -2.2, -11.4));
                    // This is the lowest y of the whole symbol. The next curve spans about 15.3
                    // units to (57, 11), so shifting this point changes both segments that meet
                    // here.
                    tmp.Add(new VCurve(46.4, 0, -12.5, -8.6));
                    tmp.Add(new VCurve(57, 11, 25, -5.5));
                    tmp.Add(new VCurve(64.4, 14.9, -14.3, -3.6));
                    tmp.Add(new VCurve(71.8, 18.6, 15.1, 3.1));
                    tmp.Add(new VCurve(74, 20, 3.3, .8));
                    tmp.Add(new VCurve(77.4, 22.7, -21.7, 1.9));
                    tmp.Add(new VCurve(81.7, 26.7, 2.7, 3.5));
                    tmp.Add(new VCurve(86, 32.1, -9.5, 3.3));
                    tmp.Add(new VCurve(89.9, 39.1, 1.2, 5));
                    tmp.Add(new VCurve(92.6, 47.5, -6.1, 4.6));
                    tmp.Add(new VCurve(93.7, 57.6, -1.2, 5.6));
                    tmp.Add(new VClose());
                    break;
            }
            return tmp;
        }

        /// <summary>
        /// Four indices, 0 to 3; case 3 comes last and holds the outline whose box encloses the
        /// other paths' coordinates.
        /// </summary>
        public override int Count => 4;
    }
}
