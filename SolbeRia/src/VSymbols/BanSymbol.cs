/*
 * Supplies a ban icon as three closed paths chosen by Index. Case 2 is a 16-curve loop through
 * (99.8,50.0), (50.0,100.0), (0.2,50.0) and (50.0,0.0), about 50 from (50.0,50.0). Cases 0 and 1
 * are two inner pieces, each bounded on one side by a straight diagonal. Count is 3 to match, and
 * Category and Name are constants.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
        public class BanSymbol : AVSymbol
        {
                #region AVSymbol

                public override SymbolCategories Category
                {
                        get { return SymbolCategories.MiscIcons; }
                }

                public override Symbols Name
                {
                        get { return Symbols.Ban; }
                }

                #endregion

                #region IVElements

                /// <summary>
                /// Allocates a new list per call; an Index outside 0 to 2 returns it empty.
                /// </summary>
                public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
                {
                        List<IVElement> list = new List<IVElement>();

                        switch(Index)
                        {
                        case 0:
                                // This piece lies toward larger x and y. From (85.3,50.0) it
                                // curves to (79.7,30.8), and its straight edge then runs to
                                // (30.7,79.7), a slope of about -1.
                                list.Add(new VMove(85.3,50.0));
                                list.Add(new VCurve(79.7,30.8,0.2,-14.8));
                                list.Add(new VLine(30.7,79.7));
                                list.Add(new VCurve(50.0,85.5,0.6,-14.8));
                                list.Add(new VCurve(63.7,82.6,0.4,-10.4));
                                list.Add(new VCurve(75.0,75.1,1.5,-9.5));
                                list.Add(new VCurve(82.5,63.8,-1.7,-9.7));
                                list.Add(new VCurve(85.3,50.0,-0.2,-10.2));
                                list.Add(new VClose());
                                break;
                        case 1:
                                // The opposite piece. Its straight edge, from (20.5,69.4) to
                                // (69.5,20.4), also has slope -1. Its far point (14.7,50.0) is
                                // 35.3 from x = 50, the same distance as 85.3 in case 0.
                                list.Add(new VMove(20.5,69.4));
                                list.Add(new VLine(69.5,20.4));
                                list.Add(new VCurve(50.0,14.5,-0.4,-15.3));
                                list.Add(new VCurve(32.3,19.3,0.6,-13.5));
                                list.Add(new VCurve(19.4,32.2,-0.2,-13.2));
                                list.Add(new VCurve(14.7,50.0,-0.4,-13.4));
                                list.Add(new VCurve(20.5,69.4,-0.2,-14.8));
                                list.Add(new VClose());
                                break;
                        case 2:
                                // The outer loop returns to its start (99.8,50.0) through the last
                                // curve before VClose.
                                list.Add(new VMove(99.8,50.0));
                                list.Add(new VCurve(95.9,69.4,0.3,10.2));
                                list.Add(new VCurve(85.3,85.4,1.8,9.6));
                                list.Add(new VCurve(69.4,96.0,-1.7,9.7));
                                list.Add(new VCurve(50.0,100.0,-0.2,10.3));
                                list.Add(new VCurve(30.6,96.0,0.2,10.3));
                                list.Add(new VCurve(14.7,85.4,1.7,9.7));
                                list.Add(new VCurve(4.1,69.4,-1.8,9.6));
                                list.Add(new VCurve(0.2,50.0,-0.3,10.2));
                                list.Add(new VCurve(4.1,30.5,0.3,10.3));
                                list.Add(new VCurve(14.7,14.6,1.7,9.6));
                                list.Add(new VCurve(30.6,4.0,-1.7,9.7));
                                list.Add(new VCurve(50.0,0.0,-0.2,10.3));
                                list.Add(new VCurve(69.4,4.0,0.2,10.3));
                                list.Add(new VCurve(85.3,14.6,1.7,9.7));
                                list.Add(new VCurve(95.9,30.5,-1.7,9.6));
                                list.Add(new VCurve(99.8,50.0,-0.3,10.3));
                                list.Add(new VClose());
                                break;
                        }

                        return list;
                }

                public override int Count
                {
                        // Tied to the three switch cases in Vectors.
                        get { return 3; }
                }

                #endregion
        }
}
