/*
 * Supplies one device symbol as two closed outlines. Callers fetch them by index through Vectors,
 * with Count giving the number of indexes. Case 0 is a panel that sits entirely inside the case 1
 * outline. Category and Name only tag the symbol.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class DesktopSymbol : AVSymbol
    {
        #region IVSymbol Members

        public override SymbolCategories Category
        {
            get { return SymbolCategories.TechIcons; }
        }


        public override Symbols Name
        {
            get { return Symbols.Desktop; }
        }


        /// <summary>
        /// Options is ignored, and a new list is returned each call. Indexes other than 0 and 1
        /// match no case and produce an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> list = new List<IVElement>();

            #region Code

            switch (Index)
            {
                // Draws the inner panel, spanning x 6.7–93.3 and y 13.3–60. Each corner is cut by
                // two short curves about 1.7 units long, e.g. (93.3,15) through (92.8,13.8) to
                // (91.7,13.3).
                case 0:
                    list.Add(new VMove(93.3, 58.3));
                    list.Add(new VLine(93.3, 15));
                    list.Add(new VCurve(92.8, 13.8, -1, -20.7));
                    list.Add(new VCurve(91.7, 13.3, 1, -20.7));
                    list.Add(new VLine(8.3, 13.3));
                    list.Add(new VCurve(7.2, 13.8, -1, -20.7));
                    list.Add(new VCurve(6.7, 15, 1, -20.7));
                    list.Add(new VLine(6.7, 58.3));
                    list.Add(new VCurve(7.2, 59.5, -1, -20.7));
                    list.Add(new VCurve(8.3, 60, 1, -20.7));
                    list.Add(new VLine(91.7, 60));
                    list.Add(new VCurve(92.8, 59.5, -1, -20.7));
                    list.Add(new VCurve(93.3, 58.3, 1, -20.7));
                    list.Add(new VClose());
                    break;

                // Draws the outer outline: a body spanning x 0–100 and y 6.7–80 with corners
                // rounded over about 8.3 units. Along the bottom edge at y 80, the path leaves at
                // x 63.3 and curves out to (66.7,90). It then runs across y 93.3 to x 36.7 and
                // returns to (36.7,80). This forms a foot from x 33.3 to 66.7, centered on x 50,
                // below the body.
                case 1:
                    list.Add(new VMove(100, 15));
                    list.Add(new VLine(100, 71.7));
                    list.Add(new VCurve(97.6, 77.6, -0.2, 20.7));
                    list.Add(new VCurve(91.7, 80, 0.2, 20.7));
                    list.Add(new VLine(63.3, 80));
                    list.Add(new VCurve(64.2, 84, -4.2, -9.5));
                    list.Add(new VCurve(65.8, 87.7, 5.9, -2.6));
                    list.Add(new VCurve(66.7, 90, 23.7, 9.7));
                    list.Add(new VCurve(65.7, 92.3, -1, 20.7));
                    list.Add(new VCurve(63.3, 93.3, 1, 20.7));
                    list.Add(new VLine(36.7, 93.3));
                    list.Add(new VCurve(34.3, 92.3, -1, 20.7));
                    list.Add(new VCurve(33.3, 90, 1, 20.7));
                    list.Add(new VCurve(34.2, 87.7, -21.9, 10.2));
                    list.Add(new VCurve(35.8, 84.1, -5.9, -2.7));
                    list.Add(new VCurve(36.7, 80, 3.2, -9.6));
                    list.Add(new VLine(8.3, 80));
                    list.Add(new VCurve(2.4, 77.6, -0.2, 20.7));
                    list.Add(new VCurve(0, 71.7, 0.2, 20.7));
                    list.Add(new VLine(0, 15));
                    list.Add(new VCurve(2.4, 9.1, -0.2, 20.7));
                    list.Add(new VCurve(8.3, 6.7, 0.2, 20.7));
                    list.Add(new VLine(91.7, 6.7));
                    list.Add(new VCurve(97.6, 9.1, -0.2, 20.7));
                    list.Add(new VCurve(100, 15, 0.2, 20.7));
                    list.Add(new VClose());
                    break;
            }
            #endregion

            return list;
        }


        /// <summary>
        /// Two indexes, one per case in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 2; }
        }

        #endregion
    }
}
