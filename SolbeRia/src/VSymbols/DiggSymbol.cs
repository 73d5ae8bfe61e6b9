/*
 * Supplies a brand wordmark as eight closed outlines built only from straight segments. Callers
 * fetch them by index through Vectors, with Count giving eight. Shapes pair up: cases 1 and 5 each
 * sit inside an earlier outline (cases 0 and 4). Cases 6 and 7 repeat cases 4 and 5 moved 30 units
 * to the right.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class DiggSymbol : AVSymbol
    {
        #region IVSymbol Members

        public override SymbolCategories Category
        {
            get { return SymbolCategories.BrandIcons; }
        }


        public override Symbols Name
        {
            get { return Symbols.Digg; }
        }


        /// <summary>
        /// Options is unused. Any index outside 0–7 reaches no case and returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> list = new List<IVElement>();

            #region Code

            switch (Index)
            {
                // Draws an outline joining a narrow upright part (x 16–26, from y 20) to a wider
                // part (x 0–26, y 34–68). All of it ends at y 68.
                case 0:
                    list.Add(new VMove(16, 20));
                    list.Add(new VLine(26, 20));
                    list.Add(new VLine(26, 68));
                    list.Add(new VLine(0, 68));
                    list.Add(new VLine(0, 34));
                    list.Add(new VLine(16, 34));
                    list.Add(new VLine(16, 20));
                    list.Add(new VClose());
                    break;


                // Draws a rectangle, x 10–16 and y 42–60, that lies inside the wider part of case
                // 0.
                case 1:
                    list.Add(new VMove(16, 60));
                    list.Add(new VLine(16, 42));
                    list.Add(new VLine(10, 42));
                    list.Add(new VLine(10, 60));
                    list.Add(new VLine(16, 60));
                    list.Add(new VClose());
                    break;


                // Draws a rectangle, x 30–40 and y 34–68, the same height as case 0's lower part.
                case 2:
                    list.Add(new VMove(30, 34));
                    list.Add(new VLine(30, 68));
                    list.Add(new VLine(40, 68));
                    list.Add(new VLine(40, 34));
                    list.Add(new VLine(30, 34));
                    list.Add(new VClose());
                    break;


                // Draws a rectangle in the same column as case 2 (x 30–40) but spanning y 20–30.
                // This leaves a 4-unit gap above case 2.
                case 3:
                    list.Add(new VMove(30, 20));
                    list.Add(new VLine(30, 30));
                    list.Add(new VLine(40, 30));
                    list.Add(new VLine(40, 20));
                    list.Add(new VLine(30, 20));
                    list.Add(new VClose());
                    break;


                // Draws an outline spanning x 44–70 and y 34–80. From the left edge, a notch cuts
                // in to x 60 between y 68 and 72. Coming down the left side, the path stops at y
                // 68 and steps over to the notch before returning up to the start.
                case 4:
                    list.Add(new VMove(44, 34));
                    list.Add(new VLine(70, 34));
                    list.Add(new VLine(70, 80));
                    list.Add(new VLine(44, 80));
                    list.Add(new VLine(44, 72));
                    list.Add(new VLine(60, 72));
                    list.Add(new VLine(60, 68));
                    list.Add(new VLine(44, 68));
                    list.Add(new VLine(44, 34));
                    list.Add(new VClose());
                    break;


                // Draws a rectangle, x 54–60 and y 42–60, that lies inside the upper part of case
                // 4.
                case 5:
                    list.Add(new VMove(60, 60));
                    list.Add(new VLine(60, 42));
                    list.Add(new VLine(54, 42));
                    list.Add(new VLine(54, 60));
                    list.Add(new VLine(60, 60));
                    list.Add(new VClose());
                    break;


                // Draws case 4 with 30 added to every x and every y unchanged, e.g. (44,34)
                // becomes (74,34).
                case 6:
                    list.Add(new VMove(74, 34));
                    list.Add(new VLine(100, 34));
                    list.Add(new VLine(100, 80));
                    list.Add(new VLine(74, 80));
                    list.Add(new VLine(74, 72));
                    list.Add(new VLine(90, 72));
                    list.Add(new VLine(90, 68));
                    list.Add(new VLine(74, 68));
                    list.Add(new VLine(74, 34));
                    list.Add(new VClose());
                    break;


                // Draws case 5 moved by the same 30 units, e.g. (60,60) becomes (90,60).
                case 7:
                    list.Add(new VMove(90, 60));
                    list.Add(new VLine(90, 42));
                    list.Add(new VLine(84, 42));
                    list.Add(new VLine(84, 60));
                    list.Add(new VLine(90, 60));
                    list.Add(new VClose());
                    break;
            }
            #endregion

            return list;
        }


        /// <summary>
        /// Eight indexes, 0 through 7, one per case.
        /// </summary>
        public override int Count
        {
            get { return 8; }
        }

        #endregion
    }
}
