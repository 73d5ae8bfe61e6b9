/*
 * Supplies the three-part vector outline of the Ship symbol, filed under transportation icons.
 * Parts 0 and 1 are zigzag bands that span x=0 to 100. Part 1 also leaves its band to trace a
 * stepped outline toward smaller y that is symmetric about x=50, and part 2 is a small
 * straight-edged shape inside that stepped region. Vectors builds each part as a new list from a
 * VMove to a VClose. Count reports indices 0 to 2.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class ShipSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.TransportationIcons; } }
        public override Symbols Name { get { return Symbols.Ship; } }

        /// <summary>
        /// A new list is returned on each call. An Index outside 0 to 2 matches no case and returns
        /// the empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> _result = new List<IVElement>();

            switch (Index)
            {
                #region 
                // Part 0 is a band 7.7 units thick at every x: (91.4, 81.8) lies above (91.4,
                // 89.5), and (85, 86.9) lies above (85, 94.6). Both edges zigzag with rounded
                // tips. On the smaller-y edge the tips repeat every 12.7 or 12.8 units of x (15,
                // 27.7, 40.4, 53.2, 65.9, 78.7, 91.4).
                case 0:
                    {
                        _result.Add(new VMove(89.2, 82.8));

                        // Each tip is a VCurve pair that reaches 1 unit past the straight
                        // segments, here from y=82.8 up to 81.8 and back.
                        _result.Add(new VCurve(91.4, 81.8, 1, 20.7));
                        _result.Add(new VCurve(93.6, 82.8, -1, 20.7));

                        // These three lines form the band's end at x=100. The outline then follows
                        // the larger-y edge back toward x=0.
                        _result.Add(new VLine(100, 89.2));
                        _result.Add(new VLine(95.5, 93.6));
                        _result.Add(new VLine(91.4, 89.5));

                        _result.Add(new VLine(87.3, 93.6));

                        _result.Add(new VCurve(85, 94.6, -0.9, 21.5));
                        _result.Add(new VCurve(82.8, 93.6, 0.9, 21.5));

                        _result.Add(new VLine(78.7, 89.5));
                        _result.Add(new VLine(74.5, 93.6));

                        _result.Add(new VCurve(72.3, 94.6, 1, 20.7));
                        _result.Add(new VCurve(70, 93.6, -1, 20.7));

                        _result.Add(new VLine(65.9, 89.5));
                        _result.Add(new VLine(61.8, 93.6));

                        _result.Add(new VCurve(59.6, 94.6, 1, 20.7));
                        _result.Add(new VCurve(57.3, 93.6, -1, 20.7));

                        _result.Add(new VLine(53.2, 89.5));
                        _result.Add(new VLine(49.1, 93.6));

                        _result.Add(new VCurve(46.8, 94.6, 1, 20.7));
                        _result.Add(new VCurve(44.6, 93.6, -1, 20.7));

                        _result.Add(new VLine(40.4, 89.5));
                        _result.Add(new VLine(36.3, 93.6));

                        _result.Add(new VCurve(34.1, 94.6, 1, 20.7));
                        _result.Add(new VCurve(31.8, 93.6, -1, 20.7));

                        _result.Add(new VLine(27.7, 89.5));
                        _result.Add(new VLine(23.6, 93.6));

                        _result.Add(new VCurve(21.3, 94.6, 1, 20.7));
                        _result.Add(new VCurve(19.1, 93.6, -1, 20.7));

                        _result.Add(new VLine(15, 89.5));
                        _result.Add(new VLine(10.8, 93.6));

                        _result.Add(new VCurve(8.6, 94.6, 1, 20.7));
                        _result.Add(new VCurve(6.4, 93.6, -1, 20.7));

                        // The other end of the band meets x=0 at y=87.3. From there the outline
                        // returns along the smaller-y edge toward the start.
                        _result.Add(new VLine(0, 87.3));
                        _result.Add(new VLine(4.5, 82.8));
                        _result.Add(new VLine(8.6, 86.9));
                        _result.Add(new VLine(12.7, 82.8));

                        _result.Add(new VCurve(15, 81.8, 1, 20.7));
                        _result.Add(new VCurve(17.2, 82.8, -1, 20.7));

                        _result.Add(new VLine(21.3, 86.9));
                        _result.Add(new VLine(25.5, 82.8));

                        _result.Add(new VCurve(27.7, 81.8, 1, 20.7));
                        _result.Add(new VCurve(30, 82.8, -1, 20.7));

                        _result.Add(new VLine(34.1, 86.9));
                        _result.Add(new VLine(38.2, 82.8));

                        _result.Add(new VCurve(40.4, 81.8, 1, 20.7));
                        _result.Add(new VCurve(42.7, 82.8, -1, 20.7));

                        _result.Add(new VLine(46.8, 86.9));
                        _result.Add(new VLine(50.9, 82.8));

                        _result.Add(new VCurve(53.2, 81.8, 1, 20.7));
                        _result.Add(new VCurve(55.4, 82.8, -1, 20.7));

                        _result.Add(new VLine(59.6, 86.9));
                        _result.Add(new VLine(63.7, 82.8));

                        _result.Add(new VCurve(65.9, 81.8, 1, 20.7));
                        _result.Add(new VCurve(68.2, 82.8, -1, 20.7));

                        _result.Add(new VLine(72.3, 86.9));
                        _result.Add(new VLine(76.4, 82.8));

                        _result.Add(new VCurve(78.7, 81.8, 1, 20.7));
                        _result.Add(new VCurve(80.9, 82.8, -1, 20.7));

                        // The last VLine ends at (85, 86.9) and VClose follows. Unlike the other
                        // parts, this outline does not repeat its VMove point, (89.2, 82.8), as a
                        // final element.
                        _result.Add(new VLine(85, 86.9));

                        _result.Add(new VClose());

                        break;
                    }
                #endregion

                #region 
                // Part 1 repeats part 0's zigzag 12.7 or 12.8 units lower in y (82.8 becomes 70,
                // and 93.6 becomes 80.9). Between x=24.5 and 75.5, however, the smaller-y edge
                // leaves the band and climbs a stepped outline.
                case 1:
                    {
                        _result.Add(new VMove(10.8, 80.9));

                        _result.Add(new VCurve(8.6, 81.8, 1, 20.7));
                        _result.Add(new VCurve(6.4, 80.9, -1, 20.7));

                        _result.Add(new VLine(0, 74.5));
                        _result.Add(new VLine(4.5, 70));
                        _result.Add(new VLine(8.6, 74.1));
                        _result.Add(new VLine(12.7, 70));

                        _result.Add(new VCurve(15, 69.1, 1, 20.7));
                        _result.Add(new VCurve(17.2, 70, -1, 20.7));

                        // At (24.5, 70.9) the outline leaves the zigzag and runs up x=24.5 to
                        // y=56.4. It then slants out to (14.1, 40.7), where a rounded corner turns
                        // it back in to (24.5, 33).
                        _result.Add(new VLine(21.3, 74.1));
                        _result.Add(new VLine(24.5, 70.9));
                        _result.Add(new VLine(24.5, 56.4));
                        _result.Add(new VLine(14.1, 40.7));

                        _result.Add(new VCurve(13.7, 37.9, -1, 24));
                        _result.Add(new VCurve(15.7, 35.9, 0.5, 25.2));

                        // The steps rise 6.4 or 6.5 units at a time (33, then 18.2, 11.8 and 5.4)
                        // while the width narrows. The pairs of sides lie at 24.5 and 75.5, 30.9
                        // and 69.1, and 43.6 and 56.4. Each pair adds up to 100, so the outline is
                        // symmetric about x=50.
                        _result.Add(new VLine(24.5, 33));
                        _result.Add(new VLine(24.5, 18.2));
                        _result.Add(new VLine(30.9, 18.2));
                        _result.Add(new VLine(30.9, 11.8));
                        _result.Add(new VLine(43.6, 11.8));
                        _result.Add(new VLine(43.6, 5.4));
                        _result.Add(new VLine(56.4, 5.4));
                        _result.Add(new VLine(56.4, 11.8));
                        _result.Add(new VLine(69.1, 11.8));
                        _result.Add(new VLine(69.1, 18.2));
                        _result.Add(new VLine(75.5, 18.2));
                        _result.Add(new VLine(75.5, 33));

                        // This is the mirror of the slanted side: (85.9, 40.7) pairs with (14.1,
                        // 40.7). The descent along x=75.5 then rejoins the zigzag at (76.4, 70).
                        _result.Add(new VLine(84.3, 35.9));

                        _result.Add(new VCurve(86.3, 37.9, -0.5, 25.2));
                        _result.Add(new VCurve(85.9, 40.7, 1, 24));

                        _result.Add(new VLine(75.5, 56.4));
                        _result.Add(new VLine(75.5, 70.9));
                        _result.Add(new VLine(76.4, 70));

                        _result.Add(new VCurve(78.7, 69.1, 1, 20.7));
                        _result.Add(new VCurve(80.9, 70, -1, 20.7));

                        _result.Add(new VLine(85, 74.1));
                        _result.Add(new VLine(89.2, 70));

                        _result.Add(new VCurve(91.4, 69.1, 1, 20.7));
                        _result.Add(new VCurve(93.6, 70, -1, 20.7));

                        // The band's end at x=100 matches part 0's end shape. The larger-y edge
                        // then runs back to (15, 76.8), and VClose follows.
                        _result.Add(new VLine(100, 76.4));
                        _result.Add(new VLine(95.5, 80.9));
                        _result.Add(new VLine(91.4, 76.8));
                        _result.Add(new VLine(87.3, 80.9));

                        _result.Add(new VCurve(85, 81.8, -0.9, 21.5));
                        _result.Add(new VCurve(82.8, 80.9, 0.9, 21.5));

                        _result.Add(new VLine(78.7, 76.8));
                        _result.Add(new VLine(74.5, 80.9));

                        _result.Add(new VCurve(72.3, 81.8, 1, 20.7));
                        _result.Add(new VCurve(70, 80.9, -1, 20.7));

                        _result.Add(new VLine(65.9, 76.8));
                        _result.Add(new VLine(61.8, 80.9));

                        _result.Add(new VCurve(59.6, 81.8, 1, 20.7));
                        _result.Add(new VCurve(57.3, 80.9, -1, 20.7));

                        _result.Add(new VLine(53.2, 76.8));
                        _result.Add(new VLine(49.1, 80.9));

                        _result.Add(new VCurve(46.8, 81.8, 1, 20.7));
                        _result.Add(new VCurve(44.6, 80.9, -1, 20.7));

                        _result.Add(new VLine(40.4, 76.8));
                        _result.Add(new VLine(36.3, 80.9));

                        _result.Add(new VCurve(34.1, 81.8, 1, 20.7));
                        _result.Add(new VCurve(31.8, 80.9, -1, 20.7));

                        _result.Add(new VLine(27.7, 76.8));
                        _result.Add(new VLine(23.6, 80.9));

                        _result.Add(new VCurve(21.3, 81.8, 1, 20.7));
                        _result.Add(new VCurve(19.1, 80.9, -1, 20.7));

                        _result.Add(new VLine(15, 76.8));

                        _result.Add(new VClose());

                        break;
                    }
                #endregion

                #region 
                // Part 2 uses only straight lines, lies within x=30.9 to 69.1 and y=18.2 to 30.9,
                // and is symmetric about x=50. Its sides at x=30.9 and 69.1 sit 6.4 inside part
                // 1's sides at 24.5 and 75.5. Its edge on y=18.2 spans x=37.3 to 62.7, where part
                // 1's boundary has already risen to y=11.8.
                case 2:
                    {
                        _result.Add(new VMove(30.9, 24.5));
                        _result.Add(new VLine(30.9, 30.9));
                        // These two lines form a shallow V with its point at (50, 24.5). Each arm
                        // rises 6.4 units over 19.1 units of x.
                        _result.Add(new VLine(50, 24.5));
                        _result.Add(new VLine(69.1, 30.9));
                        _result.Add(new VLine(69.1, 24.5));
                        _result.Add(new VLine(62.7, 24.5));
                        _result.Add(new VLine(62.7, 18.2));
                        _result.Add(new VLine(37.3, 18.2));
                        _result.Add(new VLine(37.3, 24.5));
                        _result.Add(new VLine(30.9, 24.5));
                        _result.Add(new VClose());

                        break;
                    }
                #endregion
            }

            return _result;
        }

        /// <summary>
        /// Count is 3, matching cases 0 to 2. It must change whenever a case is added or removed.
        /// </summary>
        public override int Count { get { return 3; } }
    }
}
