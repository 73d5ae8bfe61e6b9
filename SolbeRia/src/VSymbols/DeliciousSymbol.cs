/*
 * Supplies one brand symbol as two closed outlines. Callers read Count to learn how many sub-paths
 * exist, then fetch each by index through Vectors. Category and Name are fixed tags.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class DeliciousSymbol : AVSymbol
    {
        #region IVSymbol Members

        public override SymbolCategories Category
        {
            get { return SymbolCategories.BrandIcons; }
        }


        public override Symbols Name
        {
            get { return Symbols.Delicious; }
        }


        /// <summary>
        /// Builds a new list on every call and never reads Options. An Index other than 0 or 1
        /// matches no case, so the result is an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> list = new List<IVElement>();

            #region Code

            switch (Index)
            {
                // Draws two square blocks that touch only at the center (50,50): the lower-right
                // block spans x and y 50–95.8, and the upper-left block spans x and y 4.2–50. The
                // path crosses the center twice to join them. Curve pairs round only the outer
                // corners near (4.2,4.2) and (95.8,95.8).
                case 0:
                    list.Add(new VMove(95.8, 81.2));
                    list.Add(new VLine(95.8, 50));
                    list.Add(new VLine(50, 50));
                    list.Add(new VLine(50, 4.2));
                    list.Add(new VLine(18.8, 4.2));
                    list.Add(new VCurve(8.4, 8.4, 0.1, -20.7));
                    list.Add(new VCurve(4.2, 18.7, -0.1, -20.7));
                    list.Add(new VLine(4.2, 50));
                    list.Add(new VLine(50, 50));
                    list.Add(new VLine(50, 95.8));
                    list.Add(new VLine(81.2, 95.8));
                    list.Add(new VCurve(91.6, 91.6, 0.1, -20.7));
                    list.Add(new VCurve(95.8, 81.2, -0.1, -20.7));
                    list.Add(new VClose());
                    break;


                // Draws the full 0–100 square with all four corners rounded. Each corner is two
                // curves spanning about 18.7 units along each edge, e.g. (100,81.2) through
                // (94.5,94.5) to (81.2,100).
                case 1:
                    list.Add(new VMove(100, 18.7));
                    list.Add(new VLine(100, 81.2));
                    list.Add(new VCurve(94.5, 94.5, -0.1, 20.7));
                    list.Add(new VCurve(81.2, 100, 0.1, 20.7));
                    list.Add(new VLine(18.8, 100));
                    list.Add(new VCurve(5.5, 94.5, -0.1, 20.7));
                    list.Add(new VCurve(0, 81.2, 0.1, 20.7));
                    list.Add(new VLine(0, 18.7));
                    list.Add(new VCurve(5.5, 5.5, -0.1, 20.7));
                    list.Add(new VCurve(18.8, 0, 0.1, 20.7));
                    list.Add(new VLine(81.2, 0));
                    list.Add(new VCurve(94.5, 5.5, -0.1, 20.7));
                    list.Add(new VCurve(100, 18.7, 0.1, 20.7));
                    list.Add(new VClose());
                    break;

            }
            #endregion

            return list;
        }


        /// <summary>
        /// Two indexes, matching cases 0 and 1 in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 2; }
        }

        #endregion
    }
}
