/*
 * Describes a transportation icon as four closed outlines on a 100 by 100 grid, one per Vectors
 * index from 0 to 3. Index 0 is the full body outline, 1 and 3 are two circles of radius 7.8
 * inside its lower part, and 2 is a trapezoid in its upper part. Index order does not follow
 * position: the trapezoid sits between the two circles in numbering.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class CabSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TransportationIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Cab; }
        }

        /// <summary>
        /// Returns a new list per call; any index outside 0 to 3 returns it empty.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var v = new List<IVElement>();
            
            switch (Index)
		    {
                    // The body outline, traced from (89.1, 50). It goes down the right side to the
                    // bottom at y 81.3, drops two tabs to y 93.8 centred at x 84.4 and 15.6, and
                    // climbs the left side. It then follows a sloped roofline from (12.3, 50) to
                    // (31.3, 18.8) and a raised block from x 37.5 to 62.5 topping out at y 6.3,
                    // before returning to the start. Left and right coordinates nearly mirror
                    // about x = 50.
                    case 0:
                    v.Add(new VMove(89.1, 50));
                    v.Add(new VCurve(96.8, 53.2, 0.1, 20.7));
                    v.Add(new VCurve(100, 60.9, -0.1, 20.7));
                    v.Add(new VLine(100, 79.7));
                    v.Add(new VCurve(99.6, 80.8, 2.8, 20.7));
                    v.Add(new VCurve(98.4, 81.3, -2.8, 20.7));
                    v.Add(new VLine(93.8, 81.3));
                    v.Add(new VLine(93.8, 84.4));
                    v.Add(new VCurve(91, 91, 0.3, 20.7));
                    v.Add(new VCurve(84.4, 93.8, -0.3, 20.7));
                    v.Add(new VCurve(77.7, 91, 0.3, 20.7));
                    v.Add(new VCurve(75, 84.4, -0.3, 20.7));
                    v.Add(new VLine(75, 81.3));
                    v.Add(new VLine(25, 81.3));
                    v.Add(new VLine(25, 84.4));
                    v.Add(new VCurve(22.3, 91, 0.3, 20.7));
                    v.Add(new VCurve(15.6, 93.8, -0.3, 20.7));
                    v.Add(new VCurve(9, 91, 0.3, 20.7));
                    v.Add(new VCurve(6.3, 84.4, -0.3, 20.7));
                    v.Add(new VLine(6.3, 81.3));
                    v.Add(new VLine(1.6, 81.3));
                    v.Add(new VCurve(0.4, 80.8, 2.8, 20.7));
                    v.Add(new VCurve(0, 79.7, -2.8, 20.7));
                    v.Add(new VLine(0, 60.9));
                    v.Add(new VCurve(3.2, 53.2, 0.1, 20.7));
                    v.Add(new VCurve(10.9, 50, -0.1, 20.7));
                    v.Add(new VLine(12.3, 50));
                    v.Add(new VLine(17.4, 29.5));
                    v.Add(new VCurve(22.5, 21.9, -1.7, 17.3));
                    v.Add(new VCurve(31.3, 18.8, 1.4, 17.3));
                    v.Add(new VLine(37.5, 18.8));
                    v.Add(new VLine(37.5, 7.8));
                    v.Add(new VCurve(37.9, 6.7, 2.8, 20.7));
                    v.Add(new VCurve(39.1, 6.3, -2.8, 20.7));
                    v.Add(new VLine(60.9, 6.3));
                    v.Add(new VCurve(62.1, 6.7, 2.8, 20.7));
                    v.Add(new VCurve(62.5, 7.8, -2.8, 20.7));
                    v.Add(new VLine(62.5, 18.8));
                    v.Add(new VLine(68.8, 18.8));
                    v.Add(new VCurve(77.5, 21.9, -1.4, 17.3));
                    v.Add(new VCurve(82.6, 29.5, 1.7, 17.3));
                    v.Add(new VLine(87.7, 50));
                    v.Add(new VLine(89.1, 50));
                    v.Add(new VClose());
                    break;
                    // A circle of radius 7.8 centred at (15.6, 65.6), since 73.4 − 65.6 = 7.8 and
                    // 23.4 − 15.6 = 7.8. It sits directly above the left tab of case 0, which
                    // shares centre x 15.6.
                    case 1:
                    v.Add(new VMove(15.6, 73.4));
                    v.Add(new VCurve(21.1, 71.1, -0.2, -20.7));
                    v.Add(new VCurve(23.4, 65.6, 0.2, -20.7));
                    v.Add(new VCurve(21.1, 60.1, -0.2, -20.7));
                    v.Add(new VCurve(15.6, 57.8, 0.2, -20.7));
                    v.Add(new VCurve(10.1, 60.1, -0.2, -20.7));
                    v.Add(new VCurve(7.8, 65.6, 0.2, -20.7));
                    v.Add(new VCurve(10.1, 71.1, -0.2, -20.7));
                    v.Add(new VCurve(15.6, 73.4, 0.2, -20.7));
                    v.Add(new VClose());
                    break;
                    // A trapezoid whose base lies on y = 50, running from x 25.2 to 74.8, a width
                    // of 49.6. Its top at y 31.3 runs from 31.3 to 68.8, a width of 37.5. The base
                    // lies on the line where the body outline of case 0 meets its roofline at x
                    // 12.3 and 87.7.
                    case 2:
                    v.Add(new VMove(25.2, 50));
                    v.Add(new VLine(74.8, 50));
                    v.Add(new VLine(70.5, 32.6));
                    v.Add(new VCurve(69.8, 31.7, -16.6, -15.3));
                    v.Add(new VCurve(68.8, 31.3, 14.4, -16.1));
                    v.Add(new VLine(31.3, 31.3));
                    v.Add(new VCurve(30.2, 31.7, -14.4, -16.1));
                    v.Add(new VCurve(29.5, 32.6, 16.6, -15.3));
                    v.Add(new VClose());
                    break;
                    // Mirrors case 1 about x = 50 (15.6 + 84.4 = 100), so it sits above the right
                    // tab of case 0.
                    case 3:
                    v.Add(new VMove(84.4, 73.4));
                    v.Add(new VCurve(89.9, 71.1, -0.2, -20.7));
                    v.Add(new VCurve(92.2, 65.6, 0.2, -20.7));
                    v.Add(new VCurve(89.9, 60.1, -0.2, -20.7));
                    v.Add(new VCurve(84.4, 57.8, 0.2, -20.7));
                    v.Add(new VCurve(78.9, 60.1, -0.2, -20.7));
                    v.Add(new VCurve(76.6, 65.6, 0.2, -20.7));
                    v.Add(new VCurve(78.9, 71.1, -0.2, -20.7));
                    v.Add(new VCurve(84.4, 73.4, 0.2, -20.7));
                    v.Add(new VClose());
                    break;
            }
            return v;
        }


        /// <summary>
        /// Matches the four case labels in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 4; }
        }
    }
}
