/*
 * Supplies a backward icon as a single closed path for Index 0, with a Count of 1 and constant
 * Category and Name. The contour runs from the right edge at x 99.8 to a narrow neck near x 50.2
 * and on to a tip at (0.2,50.0). Every point is mirrored about y = 50.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
        public class BackwardSymbol : AVSymbol
        {
                #region AVSymbol

                public override SymbolCategories Category
                {
                        get { return SymbolCategories.VideoPlayerIcons; }
                }

                public override Symbols Name
                {
                        get { return Symbols.Backward; }
                }

                #endregion

                #region IVElements

                /// <summary>
                /// Builds a new list on each call; any Index other than 0 returns it empty.
                /// </summary>
                public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
                {
                        List<IVElement> list = new List<IVElement>();

                        if(Index == 0)
                        {
                                // Mirror pairs about y = 50 include (96.9,1.2) with (96.9,98.8),
                                // and (51.0,52.9) with (51.0,47.1), since 1.2 + 98.8 and 52.9 +
                                // 47.1 both give 100.
                                list.Add(new VMove(96.9,1.2));
                                list.Add(new VCurve(99.0,0.4,21.7,30.3));
                                list.Add(new VCurve(99.8,2.5,-19.7,28.3));
                                list.Add(new VLine(99.8,97.5));
                                list.Add(new VCurve(99.0,99.6,19.7,28.3));
                                list.Add(new VCurve(96.9,98.8,-21.7,30.3));
                                // Here the outline reaches the neck, which spans x 50.2 to 51.0
                                // and y 48.3 to 51.7 and links the right half to the left half.
                                list.Add(new VLine(51.0,52.9));
                                list.Add(new VCurve(50.2,51.7,1.9,6.6));
                                list.Add(new VLine(50.2,97.5));
                                list.Add(new VCurve(49.4,99.6,19.7,28.3));
                                list.Add(new VCurve(47.3,98.8,-21.7,30.3));
                                list.Add(new VLine(1.4,52.9));
                                list.Add(new VCurve(0.2,50.0,1.0,20.7));
                                list.Add(new VCurve(1.4,47.1,-1.0,20.7));
                                list.Add(new VLine(47.3,1.2));
                                list.Add(new VCurve(49.4,0.4,21.7,30.3));
                                list.Add(new VCurve(50.2,2.5,-19.7,28.3));
                                list.Add(new VLine(50.2,48.3));
                                list.Add(new VCurve(51.0,47.1,1.7,9.1));
                                list.Add(new VClose());
                        }

                        return list;
                }

                public override int Count
                {
                        // Matches the single Index handled by Vectors.
                        get { return 1; }
                }

                #endregion
        }
}
