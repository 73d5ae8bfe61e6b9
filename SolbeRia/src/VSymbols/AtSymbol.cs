/*
 * Supplies an at-sign icon as two closed paths selected by index. Vectors switches on Index. Case
 * 0 builds a smaller loop that starts and ends at (63.3,42.1) and stays within roughly x 27.8 to
 * 63.3 and y 27.1 to 70.5. Case 1 builds a long contour that starts and ends at (100.0,50.0) and
 * reaches all four edges of the 0 to 100 box. Count reports 2 to match these cases, and Category
 * and Name are constants, so there is no shared state and no required call order.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
        public class AtSymbol : AVSymbol
        {
                #region AVSymbol

                /// <summary>
                /// Filed under MailIcons, unlike AsteriskSymbol and BanSymbol, which both report
                /// MiscIcons.
                /// </summary>
                public override SymbolCategories Category
                {
                        get { return SymbolCategories.MailIcons; }
                }

                public override Symbols Name
                {
                        get { return Symbols.At; }
                }

                #endregion

                #region IVElements

                /// <summary>
                /// Returns a new list per call. Indexes without a case fall through the switch and
                /// come back empty, so only 0 and 1 produce elements.
                /// </summary>
                public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
                {
                        List<IVElement> list = new List<IVElement>();

                        switch(Index)
                        {
                        case 0:
                                // The final VCurve of this case repeats this first point, so the
                                // loop returns exactly to where it began before VClose.
                                list.Add(new VMove(63.3,42.1));
                                list.Add(new VCurve(59.8,31.1,8.1,-18.4));
                                list.Add(new VCurve(50.2,27.1,-4.4,-22.5));
                                list.Add(new VCurve(42.1,29.1,-2.1,-11.8));
                                list.Add(new VCurve(35.0,34.6,-1.7,-9.4));
                                list.Add(new VCurve(29.8,43.6,-5.0,-9.6));
                                list.Add(new VCurve(27.8,55.3,-2.4,-8.9));
                                // (27.8,55.3) is the leftmost point of this loop; the next curve
                                // leads to (41.1,70.5), the point with the largest y in the case.
                                list.Add(new VCurve(31.3,66.5,9.1,-18.3));
                                list.Add(new VCurve(41.1,70.5,-5.4,-22.4));
                                list.Add(new VCurve(52.5,66.2,-2.3,-18.0));
                                list.Add(new VCurve(60.5,55.4,-1.0,-12.1));
                                list.Add(new VCurve(63.3,42.1,1.0,-10.2));
                                list.Add(new VClose());
                                break;
                        case 1:
                                // This path begins on the right edge at (100.0,50.0), and its last
                                // curve returns to the same point.
                                list.Add(new VMove(100.0,50.0));
                                list.Add(new VCurve(97.6,62.8,4.4,10.2));
                                list.Add(new VCurve(91.2,71.6,4.6,12.4));
                                list.Add(new VCurve(82.6,76.5,1.4,8.2));
                                list.Add(new VCurve(73.2,78.3,-0.2,8.1));
                                list.Add(new VCurve(72.2,78.3,-11.3,-1.2));
                                list.Add(new VCurve(71.1,78.3,7.6,1.3));
                                list.Add(new VCurve(61.8,74.9,8.7,21.9));
                                list.Add(new VCurve(59.7,69.5,-4.1,15.5));
                                list.Add(new VCurve(51.1,76.6,-2.0,10.1));
                                list.Add(new VCurve(39.8,79.5,-0.9,12.9));
                                list.Add(new VCurve(23.6,73.3,6.3,21.5));
                                list.Add(new VCurve(17.8,55.7,-8.3,19.1));
                                list.Add(new VCurve(22.1,36.8,1.5,11.7));
                                list.Add(new VCurve(33.8,23.1,2.1,13.0));
                                list.Add(new VCurve(49.8,18.1,0.8,15.5));
                                list.Add(new VCurve(59.9,20.4,3.3,12.2));
                                list.Add(new VCurve(66.8,26.9,0.8,14.2));
                                // Between (66.8,26.9) and (77.3,22.6) the contour switches to
                                // short straight steps, including a run from (68.6,20.8) to
                                // (76.3,20.8) at a constant y of 20.8.
                                list.Add(new VLine(66.9,25.7));
                                list.Add(new VLine(67.6,22.0));
                                list.Add(new VCurve(68.0,21.2,-5.5,12.1));
                                list.Add(new VCurve(68.6,20.8,12.4,23.8));
                                list.Add(new VLine(76.3,20.8));
                                list.Add(new VCurve(77.1,21.5,-27.6,19.0));
                                list.Add(new VCurve(77.3,22.6,-14.2,24.5));
                                // This single straight segment, from (77.3,22.6) to (69.5,62.6),
                                // covers 40 units of y in one step.
                                list.Add(new VLine(69.5,62.6));
                                list.Add(new VCurve(69.2,65.7,0.5,-5.2));
                                list.Add(new VCurve(70.0,69.1,20.9,-17.0));
                                list.Add(new VCurve(72.9,69.9,-16.3,-19.4));
                                list.Add(new VCurve(76.6,69.6,-1.2,-3.0));
                                list.Add(new VCurve(81.4,68.0,-12.3,-6.2));
                                list.Add(new VCurve(86.4,64.7,1.8,-8.3));
                                list.Add(new VCurve(90.1,58.9,-9.0,-10.8));
                                list.Add(new VCurve(91.7,50.0,-5.2,-9.7));
                                // From (91.7,50.0) the contour sweeps through (50.0,8.3),
                                // (8.3,50.0) and (50.0,91.7). Each of these lies 41.7 from
                                // (50.0,50.0), since 91.7 - 50 = 41.7 and 50 - 8.3 = 41.7.
                                list.Add(new VCurve(80.3,19.7,5.0,-20.5));
                                list.Add(new VCurve(50.0,8.3,-5.0,-20.5));
                                list.Add(new VCurve(33.8,11.7,0.2,-10.3));
                                list.Add(new VCurve(20.5,20.5,1.7,-9.6));
                                list.Add(new VCurve(11.7,33.8,-1.7,-9.6));
                                list.Add(new VCurve(8.3,50.0,-0.2,-10.3));
                                list.Add(new VCurve(11.7,66.2,0.2,-10.3));
                                list.Add(new VCurve(20.5,79.5,1.7,-9.6));
                                list.Add(new VCurve(33.8,88.3,-1.7,-9.6));
                                list.Add(new VCurve(50.0,91.7,-0.2,-10.3));
                                list.Add(new VCurve(76.4,82.3,0.0,-17.8));
                                list.Add(new VCurve(77.9,81.8,2.5,20.0));
                                list.Add(new VCurve(79.3,82.6,-1.3,23.1));
                                list.Add(new VLine(82.0,85.7));
                                list.Add(new VCurve(82.4,87.3,5.0,17.3));
                                list.Add(new VCurve(81.6,88.7,-0.6,17.8));
                                list.Add(new VCurve(66.8,97.1,-0.4,8.6));
                                // After the line to (82.0,85.7), the path passes (50.0,100.0),
                                // (0.0,50.0) and (50.0,0.0), each 50 from (50.0,50.0), before
                                // returning to the right edge.
                                list.Add(new VCurve(50.0,100.0,0.1,8.7));
                                list.Add(new VCurve(30.6,96.0,0.2,10.3));
                                list.Add(new VCurve(14.6,85.4,1.5,9.6));
                                list.Add(new VCurve(4.0,69.4,-1.5,9.6));
                                list.Add(new VCurve(0.0,50.0,-0.2,10.3));
                                list.Add(new VCurve(4.0,30.6,0.2,10.3));
                                list.Add(new VCurve(14.6,14.6,1.5,9.6));
                                list.Add(new VCurve(30.6,4.0,-1.5,9.6));
                                list.Add(new VCurve(50.0,0.0,-0.2,10.3));
                                list.Add(new VCurve(86.2,13.8,4.0,20.6));
                                list.Add(new VCurve(100.0,50.0,-4.0,20.6));
                                list.Add(new VClose());
                                break;
                        }

                        // Reached for every Index, including unmatched ones that leave the list
                        // empty.
                        return list;
                }

                public override int Count
                {
                        // Equals the number of switch cases in Vectors, so adding a case needs
                        // this raised with it.
                        get { return 2; }
                }

                #endregion
        }
}
