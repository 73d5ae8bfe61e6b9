/*
 * Supplies one brand symbol as a single closed outline made only of straight segments. Count
 * reports one index, and Vectors returns the outline only for that index.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class DeviantartSymbol : AVSymbol
    {
        #region IVSymbol Members

        public override SymbolCategories Category
        {
            get { return SymbolCategories.BrandIcons; }
        }


        public override Symbols Name
        {
            get { return Symbols.Deviantart; }
        }


        /// <summary>
        /// Uses an if instead of a switch because there is one shape. Any Index but 0 gets an empty
        /// list, and Options is never read.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> list = new List<IVElement>();

            #region Code

            if (Index == 0)
            {
                // Every vertex (x,y) has a partner at (100−x,100−y), so the outline looks the same
                // turned half a turn about (50,50). For example, (80.8,18.2) pairs with
                // (19.2,81.8), and (62.7,0) pairs with (37.3,100).
                list.Add(new VMove(80.8, 18.2));
                list.Add(new VLine(62.6, 53.2));
                list.Add(new VLine(64, 55));
                list.Add(new VLine(80.8, 55));
                list.Add(new VLine(80.8, 80));
                list.Add(new VLine(50.3, 80));
                list.Add(new VLine(47.7, 81.8));
                list.Add(new VLine(39.1, 98.2));
                list.Add(new VLine(37.3, 100));
                list.Add(new VLine(19.2, 100));
                list.Add(new VLine(19.2, 81.8));
                list.Add(new VLine(37.4, 46.8));
                list.Add(new VLine(36, 45));
                list.Add(new VLine(19.2, 45));
                list.Add(new VLine(19.2, 20));
                list.Add(new VLine(49.7, 20));
                list.Add(new VLine(52.3, 18.2));
                list.Add(new VLine(60.9, 1.8));
                list.Add(new VLine(62.7, 0));
                list.Add(new VLine(80.8, 0));
                // Returns explicitly to the starting point (80.8,18.2) before VClose.
                list.Add(new VLine(80.8, 18.2));
                list.Add(new VClose());
            }
            #endregion

            return list;
        }


        public override int Count
        {
            get { return 1; }
        }

        #endregion
    }
}
