/*
 * Supplies the outline of an asterisk as a single closed path. Vectors builds a fresh list on each
 * call: it starts with a VMove, continues with VLine and VCurve steps through points whose
 * coordinates lie between 0 and 100, and ends with VClose. Only Index 0 yields elements, which
 * matches the Count of 1. Category and Name return constants, so the class holds no state and its
 * members may be called in any order.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
        public class AsteriskSymbol : AVSymbol
        {
                #region AVSymbol

                public override SymbolCategories Category
                {
                        get { return SymbolCategories.MiscIcons; }
                }

                public override Symbols Name
                {
                        get { return Symbols.Asterisk; }
                }

                #endregion

                #region IVElements

                /// <summary>
                /// Each call allocates a new list, so a caller can keep or change the result
                /// without affecting later calls.
                /// </summary>
                public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
                {
                        List<IVElement> list = new List<IVElement>();

                        // Any Index other than 0, including negative ones, skips the block and
                        // returns the empty list.
                        if(Index == 0)
                        {
                                // The contour is mirrored about 50 on both axes. This start point
                                // (92.3,60.0) pairs with (92.3,40.0) further down, and with
                                // (7.7,60.0) because 100 - 92.3 = 7.7.
                                list.Add(new VMove(92.3,60.0));
                                list.Add(new VCurve(96.2,65.1,-0.2,21.1));
                                list.Add(new VCurve(95.4,71.4,0.2,20.3));
                                list.Add(new VLine(91.2,78.6));
                                list.Add(new VCurve(86.2,82.5,-0.2,21.1));
                                list.Add(new VCurve(79.8,81.6,0.2,20.3));
                                // The straight edges around here border the arm that runs between
                                // x = 37.5 and x = 62.5, a width of 25. The inner corners of the
                                // shape are (62.5,71.7), (37.5,71.7), (25.0,50.0), (37.5,28.3),
                                // (62.5,28.3) and (75.0,50.0).
                                list.Add(new VLine(62.5,71.7));
                                list.Add(new VLine(62.5,91.7));
                                list.Add(new VCurve(60.0,97.5,-1.0,20.7));
                                list.Add(new VCurve(54.2,100.0,1.0,20.7));
                                list.Add(new VLine(45.8,100.0));
                                list.Add(new VCurve(40.0,97.5,-1.0,20.7));
                                list.Add(new VCurve(37.5,91.7,1.0,20.7));
                                list.Add(new VLine(37.5,71.7));
                                list.Add(new VLine(20.2,81.6));
                                list.Add(new VCurve(13.8,82.5,-0.2,20.3));
                                list.Add(new VCurve(8.8,78.6,0.2,21.1));
                                list.Add(new VLine(4.6,71.4));
                                list.Add(new VCurve(3.8,65.1,-0.2,20.3));
                                list.Add(new VCurve(7.7,60.0,0.2,21.1));
                                // (25.0,50.0) is the leftmost inner corner, and straight lines
                                // reach it from both neighbouring arm tips.
                                list.Add(new VLine(25.0,50.0));
                                list.Add(new VLine(7.7,40.0));
                                list.Add(new VCurve(3.8,34.9,-0.2,21.1));
                                list.Add(new VCurve(4.6,28.6,0.2,20.3));
                                list.Add(new VLine(8.8,21.4));
                                list.Add(new VCurve(13.8,17.5,-0.2,21.1));
                                list.Add(new VCurve(20.2,18.4,0.2,20.3));
                                list.Add(new VLine(37.5,28.3));
                                list.Add(new VLine(37.5,8.3));
                                list.Add(new VCurve(40.0,2.5,-1.0,20.7));
                                list.Add(new VCurve(45.8,0.0,1.0,20.7));
                                list.Add(new VLine(54.2,0.0));
                                list.Add(new VCurve(60.0,2.5,-1.0,20.7));
                                list.Add(new VCurve(62.5,8.3,1.0,20.7));
                                list.Add(new VLine(62.5,28.3));
                                list.Add(new VLine(79.8,18.4));
                                list.Add(new VCurve(86.2,17.5,-0.2,20.3));
                                list.Add(new VCurve(91.2,21.4,0.2,21.1));
                                list.Add(new VLine(95.4,28.6));
                                list.Add(new VCurve(96.2,34.9,-0.2,20.3));
                                list.Add(new VCurve(92.3,40.0,0.2,21.1));
                                list.Add(new VLine(75.0,50.0));
                                // The list ends with VClose right after the corner (75.0,50.0);
                                // the start point (92.3,60.0) is not repeated as an element.
                                list.Add(new VClose());
                        }

                        return list;
                }

                /// <summary>
                /// Must equal the number of Index values for which Vectors returns elements, so a
                /// new path case needs this raised from 1 to match.
                /// </summary>
                public override int Count
                {
                        get { return 1; }
                }

                #endregion
        }
}
