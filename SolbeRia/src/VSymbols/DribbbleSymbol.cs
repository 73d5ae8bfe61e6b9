/*
 * Supplies the Dribbble symbol in the BrandIcons category as eight closed paths picked by index.
 * Each call to Vectors makes a new list, and the switch fills it with one VMove, a run of VLine
 * and VCurve steps and a closing VClose. An index other than 0 to 7 leaves the list empty. Case 7
 * traces the outer round edge, and the other seven paths use points inside its 0 to 100 square.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class DribbbleSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.BrandIcons;

        public override Symbols Name => Symbols.Dribbble;

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> tmp = new List<IVElement>();
            // There is no default branch, so an index below 0 or above 7 returns the empty list
            // rather than throwing.
            switch (Index)
            {
                // Case 0 starts and ends at (66.7, 89.3). The two VLine steps after the first
                // curve move only 0.2 and about 0.14 units, so the points (57.6, 56.9), (57.4,
                // 56.9) and (57.3, 57) have to be edited together to keep that joint.
                case 0:
                    tmp.Add(new VMove(66.7, 89.3));
                    tmp.Add(new VCurve(57.6, 56.9, -3, -4.8));
                    tmp.Add(new VLine(57.4, 56.9));
                    tmp.Add(new VLine(57.3, 57));
                    tmp.Add(new VCurve(54.5, 58, -12.9, -.3));
                    tmp.Add(new VCurve(47.9, 61.2, -24.3, -2.1));
                    tmp.Add(new VCurve(39, 66.6, 2.2, -3.1));
                    tmp.Add(new VCurve(30.5, 74, -6.3, -5));
                    tmp.Add(new VCurve(23.8, 83.7, 3.9, -8.5));
                    tmp.Add(new VLine(22.8, 82.9));
                    tmp.Add(new VCurve(50, 92.7, .4, -17.8));
                    tmp.Add(new VCurve(66.7, 89.3, -.5, -10.1));
                    tmp.Add(new VClose());
                    break;
                case 1:
                    tmp.Add(new VMove(54.6, 49.8));
                    tmp.Add(new VCurve(51.2, 42.6, -6.7, -1.8));
                    tmp.Add(new VCurve(7.4, 48.6, -2.8, 7.3));
                    tmp.Add(new VCurve(7.3, 50, -16.5, -3.2));
                    tmp.Add(new VCurve(10.2, 65.4, .7, -9.4));
                    tmp.Add(new VCurve(18.2, 78.5, .2, -9.1));
                    tmp.Add(new VCurve(26.3, 67.7, -1.1, 6.2));
                    tmp.Add(new VCurve(35.5, 59.6, 6.2, 5.3));
                    tmp.Add(new VCurve(44, 54.3, 4.3, 2.3));
                    tmp.Add(new VCurve(50.5, 51.2, 13.5, 3.5));
                    tmp.Add(new VLine(52.9, 50.3));
                    tmp.Add(new VCurve(53.8, 50.1, -19.4, -.6));
                    tmp.Add(new VCurve(54.6, 49.8, 17.8, -4.2));
                    tmp.Add(new VClose());
                    break;
                case 2:
                    tmp.Add(new VMove(47.7, 36));
                    tmp.Add(new VCurve(31.8, 11.4, 4.2, -3.3));
                    tmp.Add(new VCurve(16.5, 23.5, -.3, -11.7));
                    tmp.Add(new VCurve(8.2, 41.2, 0, -11.8));
                    tmp.Add(new VCurve(47.7, 36, -1, -6.5));
                    tmp.Add(new VClose());
                    break;
                case 3:
                    tmp.Add(new VMove(92.2, 56.8));
                    tmp.Add(new VCurve(65.6, 54.9, 2.1, -11));
                    tmp.Add(new VCurve(73.9, 85.4, 2.1, 4.3));
                    tmp.Add(new VCurve(85.9, 73.1, -.5, -10.2));
                    tmp.Add(new VCurve(92.2, 56.8, -.3, -10.5));
                    tmp.Add(new VClose());
                    break;
                // Case 4 goes from (39.8, 8.5) to (39.6, 8.6) and back using two curves whose last
                // two numbers are negated copies of each other. Its start point lies next to the
                // (39.9, 8.5) reached in case 5.
                case 4:
                    tmp.Add(new VMove(39.8, 8.5));
                    tmp.Add(new VCurve(39.6, 8.6, -10, -20));
                    tmp.Add(new VCurve(39.8, 8.5, 10, 20));
                    tmp.Add(new VClose());
                    break;
                case 5:
                    tmp.Add(new VMove(78.2, 18));
                    tmp.Add(new VCurve(50, 7.3, -.1, -19));
                    tmp.Add(new VCurve(39.9, 8.5, -1.7, -5.9));
                    tmp.Add(new VCurve(55.9, 33.4, -2.9, 4));
                    tmp.Add(new VCurve(64.4, 29.5, 1.3, -3.9));
                    tmp.Add(new VCurve(70.7, 25.5, 11.2, -3.2));
                    tmp.Add(new VCurve(74.9, 21.7, 1.3, -3.4));
                    tmp.Add(new VCurve(77.4, 19.1, 26.8, -3));
                    tmp.Add(new VClose());
                    break;
                case 6:
                    // Case 6 runs from (92.7, 49.5) to (83, 22.9), then returns through a chain of
                    // short curves. Over the last eleven curves, x climbs from 62 back to 92.1
                    // while y stays between 46 and 49.4.
                    tmp.Add(new VMove(92.7, 49.5));
                    tmp.Add(new VCurve(83, 22.9, .2, -17.5));
                    tmp.Add(new VLine(82.9, 22.9));
                    tmp.Add(new VCurve(81.7, 24.5, -1.6, .8));
                    tmp.Add(new VCurve(78.9, 27.4, -24.4, 2.5));
                    tmp.Add(new VCurve(74.3, 31.3, -.4, 2.8));
                    tmp.Add(new VCurve(67.7, 35.6, -10.6, 2.9));
                    tmp.Add(new VCurve(59.2, 39.8, -.7, 3.6));
                    tmp.Add(new VCurve(62, 46, 6, .4));
                    tmp.Add(new VCurve(62.5, 47.1, -16.1, -1.1));
                    tmp.Add(new VCurve(63, 48.2, 18, -3.7));
                    tmp.Add(new VCurve(67.8, 47.7, -1.5, 2.2));
                    tmp.Add(new VCurve(72.6, 47.6, 2.4, 1.3));
                    tmp.Add(new VCurve(77.1, 47.7, .7, 1.1));
                    tmp.Add(new VCurve(81.2, 47.9, 3.1, 1));
                    tmp.Add(new VCurve(84.9, 48.3, 3, .7));
                    tmp.Add(new VCurve(88.1, 48.7, 5, 1.2));
                    tmp.Add(new VCurve(90.4, 49.1, 8.9, .1));
                    tmp.Add(new VCurve(92.1, 49.4, 9.9, .8));
                    tmp.Add(new VClose());
                    break;
                // The first two numbers of case 7's twelve curves sit every 30 degrees on a circle
                // of radius 50 around (50, 50). For example, at 60 degrees 50 + 50·cos 60° = 75,
                // written as 75.1, and 50 + 50·sin 60° ≈ 93.3. The path ends back at (100, 50),
                // where the VMove began.
                case 7:
                    tmp.Add(new VMove(100, 50));
                    tmp.Add(new VCurve(93.3, 75.1, .6, 13.5));
                    tmp.Add(new VCurve(75.1, 93.3, 0, 13.1));
                    tmp.Add(new VCurve(50, 100, -.6, 13.5));
                    tmp.Add(new VCurve(24.9, 93.3, .6, 13.5));
                    tmp.Add(new VCurve(6.7, 75.1, 0, 13.1));
                    tmp.Add(new VCurve(0, 50, -.6, 13.5));
                    tmp.Add(new VCurve(6.7, 24.9, .6, 13.5));
                    tmp.Add(new VCurve(24.9, 6.7, 0, 13.1));
                    tmp.Add(new VCurve(50, 0, -.6, 13.5));
                    tmp.Add(new VCurve(75.1, 6.7, .6, 13.5));
                    tmp.Add(new VCurve(93.3, 24.9, 0, 13.1));
                    tmp.Add(new VCurve(100, 50, -.6, 13.5));
                    tmp.Add(new VClose());
                    break;
            }
            return tmp;
        }

        /// <summary>
        /// Eight indices, 0 to 7, one per case in Vectors; this value and the case labels have to
        /// change together.
        /// </summary>
        public override int Count => 8;
    }
}
