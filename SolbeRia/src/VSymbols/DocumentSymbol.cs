/*
 * Supplies a file-type symbol: a page outline with a cut top-right corner, plus a triangle lying
 * against that cut. Vectors returns one outline per index, and only indexes 0 and 1 produce
 * shapes.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class DocumentSymbol : AVSymbol
    {
        #region IVSymbol Members

        public override Symbols Name
        {
            get { return Symbols.Document; }
        }

        public override SymbolCategories Category
        {
            get { return SymbolCategories.FileTypeIcons; }
        }


        /// <summary>
        /// Options is never read. An index that matches no case returns the empty list created
        /// here.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> list = new List<IVElement>();
            
            switch (Index)
            {
                // Draws the page, spanning x 7.1–92.9 and y 0–100, with three corners rounded by
                // curve pairs. The path ends at (64.3,0), and VClose joins it straight back to the
                // start (92.9,28.6). That closing segment forms the diagonal cut of the top-right
                // corner.
                case 0:
                    list.Add(new VMove(92.9, 28.6));
                    list.Add(new VLine(92.9, 94.6));
                    list.Add(new VCurve(91.3, 98.4, 0.3, 20.7));
                    list.Add(new VCurve(87.5, 100, -0.3, 20.7));
                    list.Add(new VLine(12.5, 100));
                    list.Add(new VCurve(8.7, 98.4, 0.3, 20.7));
                    list.Add(new VCurve(7.1, 94.6, -0.3, 20.7));
                    list.Add(new VLine(7.1, 5.4));
                    list.Add(new VCurve(8.7, 1.6, 0.3, 20.7));
                    list.Add(new VCurve(12.5, 0, -0.3, 20.7));
                    list.Add(new VLine(64.3, 0));
                    list.Add(new VClose());
                    break;


                // Draws a triangle with vertices (64.3,28.5), (64.3,0) and (92.9,28.5). Its long
                // edge follows case 0's diagonal cut, and the triangle sits on the inner side of
                // it.
                case 1:
                    list.Add(new VMove(64.3, 28.5));
                    list.Add(new VLine(64.3, 0));
                    list.Add(new VLine(92.9, 28.5));
                    list.Add(new VClose());
                    break;
            }

            return list;
        }


        public override int Count
        {
            get { return 3; }
        }

        #endregion
    }
}
