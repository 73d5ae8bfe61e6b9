/*
 * Supplies a bar chart icon as five closed paths built only from straight lines. Cases 0, 1, 3 and
 * 4 are bars 12.5 wide that all end at y = 75.0. Case 2 is an L-shaped outline formed by a band at
 * x 0 to 6.3 and a band along y 81.3 to 87.5 out to x = 100. Count is 5 to match, and Category and
 * Name are constants.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
        public class BarChartOSymbol : AVSymbol
        {
                #region AVSymbol

                public override SymbolCategories Category
                {
                        get { return SymbolCategories.ChartIcons; }
                }

                public override Symbols Name
                {
                        get { return Symbols.BarChartO; }
                }

                #endregion

                #region IVElements

                /// <summary>
                /// Returns a new list per call; an Index outside 0 to 4 gives an empty list.
                /// </summary>
                public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
                {
                        List<IVElement> list = new List<IVElement>();

                        switch(Index)
                        {
                        case 0:
                                // Each rectangle repeats its start point with a final VLine before
                                // VClose, so the last edge is an explicit element. This bar spans
                                // x 18.8 to 31.3 (31.3 - 18.8 = 12.5) and y 50.0 to 75.0.
                                list.Add(new VMove(31.3,50.0));
                                list.Add(new VLine(31.3,75.0));
                                list.Add(new VLine(18.8,75.0));
                                list.Add(new VLine(18.8,50.0));
                                list.Add(new VLine(31.3,50.0));
                                list.Add(new VClose());
                                break;
                        case 1:
                                // Bar height does not follow Index: the other ends are at 50.0,
                                // 25.0, 37.5 and 18.8 for cases 0, 1, 3 and 4.
                                list.Add(new VMove(50.0,25.0));
                                list.Add(new VLine(50.0,75.0));
                                list.Add(new VLine(37.5,75.0));
                                list.Add(new VLine(37.5,25.0));
                                list.Add(new VLine(50.0,25.0));
                                list.Add(new VClose());
                                break;
                        case 2:
                                // The L-shaped outline sits at Index 2, between bars in the
                                // numbering, so inserting a bar means renumbering cases and
                                // raising Count.
                                list.Add(new VMove(100.0,81.3));
                                list.Add(new VLine(100.0,87.5));
                                list.Add(new VLine(0.0,87.5));
                                list.Add(new VLine(0.0,12.5));
                                list.Add(new VLine(6.3,12.5));
                                list.Add(new VLine(6.3,81.3));
                                list.Add(new VLine(100.0,81.3));
                                list.Add(new VClose());
                                break;
                        case 3:
                                list.Add(new VMove(68.8,37.5));
                                list.Add(new VLine(68.8,75.0));
                                list.Add(new VLine(56.3,75.0));
                                list.Add(new VLine(56.3,37.5));
                                list.Add(new VLine(68.8,37.5));
                                list.Add(new VClose());
                                break;
                        case 4:
                                // The last bar spans x 75.0 to 87.5, leaving 12.5 up to the right
                                // end of the band in case 2.
                                list.Add(new VMove(87.5,18.8));
                                list.Add(new VLine(87.5,75.0));
                                list.Add(new VLine(75.0,75.0));
                                list.Add(new VLine(75.0,18.8));
                                list.Add(new VLine(87.5,18.8));
                                list.Add(new VClose());
                                break;
                        }

                        return list;
                }

                public override int Count
                {
                        // Equals the number of cases, 0 to 4.
                        get { return 5; }
                }

                #endregion
        }
}
