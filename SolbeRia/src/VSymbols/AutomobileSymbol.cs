/*
 * Supplies a car icon as four closed paths, one for each Index from 0 to 3. Cases 0 and 2 are the
 * same eight-curve loop shifted 68.8 along x. Case 1 is a band between y 23.4 and 42.2. Case 3 is
 * the body outline, spanning the whole width from x 0 to 100. Count reports 4 to match the switch,
 * and Category and Name are constants, so the class keeps no state.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
        public class AutomobileSymbol : AVSymbol
        {
                #region AVSymbol

                public override SymbolCategories Category
                {
                        get { return SymbolCategories.TransportationIcons; }
                }

                public override Symbols Name
                {
                        get { return Symbols.Automobile; }
                }

                #endregion

                #region IVElements

                /// <summary>
                /// Allocates a fresh list each call; an Index outside 0 to 3 matches no case and
                /// returns it empty.
                /// </summary>
                public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
                {
                        List<IVElement> list = new List<IVElement>();

                        switch(Index)
                        {
                        case 0:
                                // The eight points lie about 7.8 from (15.6,57.8). The side and
                                // end points sit at 23.4 - 15.6 = 7.8 and 65.6 - 57.8 = 7.8, and
                                // diagonal ones such as (21.1,52.3) are 5.5 away on each axis,
                                // about 7.78.
                                list.Add(new VMove(23.4,57.8));
                                list.Add(new VCurve(21.1,52.3,-0.2,-20.7));
                                list.Add(new VCurve(15.6,50.0,0.2,-20.7));
                                list.Add(new VCurve(10.1,52.3,-0.2,-20.7));
                                list.Add(new VCurve(7.8,57.8,0.2,-20.7));
                                list.Add(new VCurve(10.1,63.3,-0.2,-20.7));
                                list.Add(new VCurve(15.6,65.6,0.2,-20.7));
                                list.Add(new VCurve(21.1,63.3,-0.2,-20.7));
                                list.Add(new VCurve(23.4,57.8,0.2,-20.7));
                                list.Add(new VClose());
                                break;
                        case 1:
                                // Runs from (25.2,42.2) straight across to (74.8,42.2), then along
                                // slanted lines and curves to y = 23.4. VClose follows the curve
                                // ending at (29.5,24.8), not a line back to the start.
                                list.Add(new VMove(25.2,42.2));
                                list.Add(new VLine(74.8,42.2));
                                list.Add(new VLine(70.5,24.8));
                                list.Add(new VCurve(69.8,23.9,-16.6,-15.3));
                                list.Add(new VCurve(68.8,23.4,14.4,-16.1));
                                list.Add(new VLine(31.3,23.4));
                                list.Add(new VCurve(30.2,23.9,-14.4,-16.1));
                                list.Add(new VCurve(29.5,24.8,16.6,-15.3));
                                list.Add(new VClose());
                                break;
                        case 2:
                                // The same loop as case 0, moved right by 68.8: 23.4 + 68.8 = 92.2
                                // and 15.6 + 68.8 = 84.4, so both loops keep the same size. Change
                                // them together.
                                list.Add(new VMove(92.2,57.8));
                                list.Add(new VCurve(89.9,52.3,-0.2,-20.7));
                                list.Add(new VCurve(84.4,50.0,0.2,-20.7));
                                list.Add(new VCurve(78.9,52.3,-0.2,-20.7));
                                list.Add(new VCurve(76.6,57.8,0.2,-20.7));
                                list.Add(new VCurve(78.9,63.3,-0.2,-20.7));
                                list.Add(new VCurve(84.4,65.6,0.2,-20.7));
                                list.Add(new VCurve(89.9,63.3,-0.2,-20.7));
                                list.Add(new VCurve(92.2,57.8,0.2,-20.7));
                                list.Add(new VClose());
                                break;
                        case 3:
                                // The body outline starts on the right edge at x = 100 and has two
                                // lobes that reach y 89.1. The lobe between x 75.0 and 93.8 is
                                // centred on x 84.4, the same as the loop in case 2, and the lobe
                                // between 6.3 and 25.0 is centred on 15.6, matching case 0.
                                list.Add(new VMove(100.0,53.1));
                                list.Add(new VLine(100.0,71.9));
                                list.Add(new VCurve(99.6,73.0,2.8,20.7));
                                list.Add(new VCurve(98.4,73.4,-2.8,20.7));
                                list.Add(new VLine(93.8,73.4));
                                list.Add(new VLine(93.8,79.7));
                                list.Add(new VCurve(91.0,86.3,0.3,20.7));
                                list.Add(new VCurve(84.4,89.1,-0.3,20.7));
                                list.Add(new VCurve(77.7,86.3,0.3,20.7));
                                list.Add(new VCurve(75.0,79.7,-0.3,20.7));
                                list.Add(new VLine(75.0,73.4));
                                list.Add(new VLine(25.0,73.4));
                                list.Add(new VLine(25.0,79.7));
                                list.Add(new VCurve(22.3,86.3,0.3,20.7));
                                list.Add(new VCurve(15.6,89.1,-0.3,20.7));
                                list.Add(new VCurve(9.0,86.3,0.3,20.7));
                                list.Add(new VCurve(6.3,79.7,-0.3,20.7));
                                list.Add(new VLine(6.3,73.4));
                                list.Add(new VLine(1.6,73.4));
                                list.Add(new VCurve(0.4,73.0,2.8,20.7));
                                list.Add(new VCurve(0.0,71.9,-2.8,20.7));
                                list.Add(new VLine(0.0,53.1));
                                list.Add(new VCurve(3.2,45.4,0.1,20.7));
                                list.Add(new VCurve(10.9,42.2,-0.1,20.7));
                                list.Add(new VLine(12.3,42.2));
                                // From (12.3,42.2) the outline moves in straight and curved steps
                                // to y = 10.9 and comes back to (87.7,42.2). This run lies outside
                                // the band of case 1, which spans x 25.2 to 74.8 at y 42.2.
                                list.Add(new VLine(17.4,21.7));
                                list.Add(new VCurve(22.5,14.0,-1.7,17.3));
                                list.Add(new VCurve(31.3,10.9,1.4,17.3));
                                list.Add(new VLine(68.8,10.9));
                                list.Add(new VCurve(77.5,14.0,-1.4,17.3));
                                list.Add(new VCurve(82.6,21.7,1.7,17.3));
                                list.Add(new VLine(87.7,42.2));
                                list.Add(new VLine(89.1,42.2));
                                list.Add(new VCurve(96.8,45.4,0.1,20.7));
                                list.Add(new VCurve(100.0,53.1,-0.1,20.7));
                                list.Add(new VClose());
                                break;
                        }

                        // Returned as built, so callers receive an empty list for unmatched Index
                        // values.
                        return list;
                }

                public override int Count
                {
                        // Must stay equal to the number of switch cases, currently 0 through 3.
                        get { return 4; }
                }

                #endregion
        }
}
