/*
 * Supplies a gem symbol as seven closed outlines: an outer outline (index 6) and six facets inside
 * it (indexes 0–5). Callers fetch each by index through Vectors, with Count giving seven. The
 * facets mirror about x 50: cases 0 and 3 are mirror images, as are cases 2 and 5, while case 4 is
 * symmetric on its own.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class DiamondSymbol : AVSymbol
    {
        #region IVSymbol Members

        public override SymbolCategories Category
        {
            get { return SymbolCategories.MiscIcons; }
        }


        public override Symbols Name
        {
            get { return Symbols.Diamond; }
        }


        /// <summary>
        /// Options is not read. An index outside 0–6 falls through the switch and yields an empty
        /// list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> list = new List<IVElement>();

            #region Code

            switch (Index)
            {
                // Draws the left lower facet, a triangle on the line y 40.6 that points down to
                // (40.8,73.1). It mirrors case 3, since each x here equals 100 minus its
                // counterpart there, e.g. 10.4 and 89.6.
                case 0:
                    list.Add(new VMove(10.4, 40.6));
                    list.Add(new VLine(40.8, 73.1));
                    list.Add(new VLine(26.1, 40.6));
                    list.Add(new VLine(10.4, 40.6));
                    list.Add(new VClose());
                    break;


                // Draws the central lower facet, a triangle with its top edge from x 33 to 67 at y
                // 40.6 and its tip at (50,78.3).
                case 1:
                    list.Add(new VMove(50, 78.3));
                    list.Add(new VLine(67, 40.6));
                    list.Add(new VLine(33, 40.6));
                    list.Add(new VClose());
                    break;


                // Draws the left upper facet, which lies between y 15.7 and 34.4, the band shared
                // with cases 4 and 5.
                case 2:
                    list.Add(new VMove(26.3, 34.4));
                    list.Add(new VLine(36.2, 15.7));
                    list.Add(new VLine(23.5, 15.7));
                    list.Add(new VLine(9.4, 34.4));
                    list.Add(new VLine(26.3, 34.4));
                    list.Add(new VClose());
                    break;


                case 3:
                    list.Add(new VMove(59.2, 73.1));
                    list.Add(new VLine(89.6, 40.6));
                    list.Add(new VLine(73.9, 40.6));
                    list.Add(new VClose());
                    break;


                // Draws the middle upper facet, a trapezoid that is 33.2 wide at y 34.4 and 13.4
                // wide at y 15.7, centered on x 50.
                case 4:
                    list.Add(new VMove(33.4, 34.4));
                    list.Add(new VLine(66.6, 34.4));
                    list.Add(new VLine(56.7, 15.7));
                    list.Add(new VLine(43.3, 15.7));
                    list.Add(new VClose());
                    break;


                case 5:
                    list.Add(new VMove(73.7, 34.4));
                    list.Add(new VLine(90.6, 34.4));
                    list.Add(new VLine(76.5, 15.7));
                    list.Add(new VLine(63.8, 15.7));
                    list.Add(new VClose());
                    break;


                // Draws the outer outline, spanning x 0–100 and y 9.4–90.6, with short curves at
                // the side points and at the bottom tip (50,90.6). Its top edge runs from x 21.9
                // to 78.1 at y 9.4, so every facet lies inside it.
                case 6:
                    list.Add(new VMove(80.6, 10.7));
                    list.Add(new VLine(99.3, 35.7));
                    list.Add(new VCurve(100, 37.7, -0.9, 18.3));
                    list.Add(new VCurve(99.1, 39.7, 0.2, 18.6));
                    list.Add(new VLine(52.3, 89.6));
                    list.Add(new VCurve(50, 90.6, -2.2, 22.2));
                    list.Add(new VCurve(47.7, 89.6, 2.2, 22.2));
                    list.Add(new VLine(0.9, 39.7));
                    list.Add(new VCurve(0, 37.7, -0.2, 18.6));
                    list.Add(new VCurve(0.7, 35.7, 0.9, 18.3));
                    list.Add(new VLine(19.4, 10.7));
                    list.Add(new VCurve(21.9, 9.4, -1.4, 26.2));
                    list.Add(new VLine(78.1, 9.4));
                    list.Add(new VCurve(80.6, 10.7, 1.4, 26.2));
                    list.Add(new VClose());
                    break;
            }
            #endregion

            return list;
        }


        /// <summary>
        /// Seven indexes, 0 through 6, one per case.
        /// </summary>
        public override int Count
        {
            get { return 7; }
        }

        #endregion
    }
}
