/*
 * Supplies a barcode icon as sixteen rectangular bars, one closed straight-line path for each
 * Index from 0 to 15. Each bar spans y 10.7 to 89.2 (89.3 for the two outer bars). The cases run
 * left to right with no overlap, from x 0.0 in case 0 to x 100.0 in case 15. Bar widths vary to
 * give the pattern, for example 3.5 in case 0, 1.8 in case 1 and 5.2 in case 13. Count reports 16
 * to match, and Category and Name are constants.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
        /// <summary>
        /// Declares no fields, so every member result is fixed by the code alone.
        /// </summary>
        public class BarcodeSymbol : AVSymbol
        {
                #region AVSymbol

                public override SymbolCategories Category
                {
                        get { return SymbolCategories.TechIcons; }
                }

                public override Symbols Name
                {
                        get { return Symbols.Barcode; }
                }

                #endregion

                #region IVElements

                /// <summary>
                /// Builds a new list per call; any Index outside 0 to 15, negative or too large,
                /// matches no case and returns the empty list.
                /// </summary>
                public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
                {
                        List<IVElement> list = new List<IVElement>();

                        switch(Index)
                        {
                        case 0:
                                // Every bar is traced the same way. The path starts at the right
                                // edge at the larger y, goes left across, along the left edge,
                                // back across, repeats the start point, then adds VClose. Case 0
                                // spans x 0.0 to 3.5.
                                list.Add(new VMove(3.5,89.3));
                                list.Add(new VLine(0.0,89.3));
                                list.Add(new VLine(0.0,10.7));
                                list.Add(new VLine(3.5,10.7));
                                list.Add(new VLine(3.5,89.3));
                                list.Add(new VClose());
                                break;
                        case 1:
                                // The gap after case 0 is 5.2 - 3.5 = 1.7, and this bar is 7.0 -
                                // 5.2 = 1.8 wide.
                                list.Add(new VMove(7.0,89.2));
                                list.Add(new VLine(5.2,89.2));
                                list.Add(new VLine(5.2,10.7));
                                list.Add(new VLine(7.0,10.7));
                                list.Add(new VLine(7.0,89.2));
                                list.Add(new VClose());
                                break;
                        case 2:
                                list.Add(new VMove(12.3,89.2));
                                list.Add(new VLine(10.5,89.2));
                                list.Add(new VLine(10.5,10.7));
                                list.Add(new VLine(12.3,10.7));
                                list.Add(new VLine(12.3,89.2));
                                list.Add(new VClose());
                                break;
                        case 3:
                                // The gap before this bar is 19.3 - 12.3 = 7.0, the widest spacing
                                // between neighbouring bars in the set.
                                list.Add(new VMove(21.0,89.2));
                                list.Add(new VLine(19.3,89.2));
                                list.Add(new VLine(19.3,10.7));
                                list.Add(new VLine(21.0,10.7));
                                list.Add(new VLine(21.0,89.2));
                                list.Add(new VClose());
                                break;
                        case 4:
                                list.Add(new VMove(29.8,89.2));
                                list.Add(new VLine(26.3,89.2));
                                list.Add(new VLine(26.3,10.7));
                                list.Add(new VLine(29.8,10.7));
                                list.Add(new VLine(29.8,89.2));
                                list.Add(new VClose());
                                break;
                        case 5:
                                list.Add(new VMove(36.8,89.2));
                                list.Add(new VLine(35.1,89.2));
                                list.Add(new VLine(35.1,10.7));
                                list.Add(new VLine(36.8,10.7));
                                list.Add(new VLine(36.8,89.2));
                                list.Add(new VClose());
                                break;
                        case 6:
                                list.Add(new VMove(40.3,89.2));
                                list.Add(new VLine(38.6,89.2));
                                list.Add(new VLine(38.6,10.7));
                                list.Add(new VLine(40.3,10.7));
                                list.Add(new VLine(40.3,89.2));
                                list.Add(new VClose());
                                break;
                        case 7:
                                list.Add(new VMove(43.9,89.2));
                                list.Add(new VLine(42.1,89.2));
                                list.Add(new VLine(42.1,10.7));
                                list.Add(new VLine(43.9,10.7));
                                list.Add(new VLine(43.9,89.2));
                                list.Add(new VClose());
                                break;
                        case 8:
                                // Case 8 is 52.6 - 49.1 = 3.5 wide, like cases 0, 4, 9 to 12 and
                                // 15.
                                list.Add(new VMove(52.6,89.2));
                                list.Add(new VLine(49.1,89.2));
                                list.Add(new VLine(49.1,10.7));
                                list.Add(new VLine(52.6,10.7));
                                list.Add(new VLine(52.6,89.2));
                                list.Add(new VClose());
                                break;
                        case 9:
                                list.Add(new VMove(61.4,89.2));
                                list.Add(new VLine(57.9,89.2));
                                list.Add(new VLine(57.9,10.7));
                                list.Add(new VLine(61.4,10.7));
                                list.Add(new VLine(61.4,89.2));
                                list.Add(new VClose());
                                break;
                        case 10:
                                list.Add(new VMove(68.4,89.2));
                                list.Add(new VLine(64.9,89.2));
                                list.Add(new VLine(64.9,10.7));
                                list.Add(new VLine(68.4,10.7));
                                list.Add(new VLine(68.4,89.2));
                                list.Add(new VClose());
                                break;
                        case 11:
                                list.Add(new VMove(75.4,89.2));
                                list.Add(new VLine(71.9,89.2));
                                list.Add(new VLine(71.9,10.7));
                                list.Add(new VLine(75.4,10.7));
                                list.Add(new VLine(75.4,89.2));
                                list.Add(new VClose());
                                break;
                        case 12:
                                list.Add(new VMove(80.7,89.2));
                                list.Add(new VLine(77.2,89.2));
                                list.Add(new VLine(77.2,10.7));
                                list.Add(new VLine(80.7,10.7));
                                list.Add(new VLine(80.7,89.2));
                                list.Add(new VClose());
                                break;
                        case 13:
                                // The widest bar: 91.2 - 86.0 = 5.2.
                                list.Add(new VMove(91.2,89.2));
                                list.Add(new VLine(86.0,89.2));
                                list.Add(new VLine(86.0,10.7));
                                list.Add(new VLine(91.2,10.7));
                                list.Add(new VLine(91.2,89.2));
                                list.Add(new VClose());
                                break;
                        case 14:
                                list.Add(new VMove(94.8,89.2));
                                list.Add(new VLine(93.0,89.2));
                                list.Add(new VLine(93.0,10.7));
                                list.Add(new VLine(94.8,10.7));
                                list.Add(new VLine(94.8,89.2));
                                list.Add(new VClose());
                                break;
                        case 15:
                                // Mirrors case 0 about x = 50, since 100.0 - 3.5 = 96.5. Both
                                // outer bars reach y 89.3 rather than 89.2.
                                list.Add(new VMove(100.0,89.3));
                                list.Add(new VLine(96.5,89.3));
                                list.Add(new VLine(96.5,10.7));
                                list.Add(new VLine(100.0,10.7));
                                list.Add(new VLine(100.0,89.3));
                                list.Add(new VClose());
                                break;
                        }

                        // Returned even when no case matched, so callers always receive a list,
                        // possibly empty.
                        return list;
                }

                public override int Count
                {
                        // Must track the number of cases, so adding or removing a bar means
                        // changing both together.
                        get { return 16; }
                }

                #endregion
        }
}
