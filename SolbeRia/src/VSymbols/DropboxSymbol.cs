/*
 * Supplies the Dropbox symbol in the BrandIcons category as five closed polygons built only from
 * VMove, VLine and VClose. Vectors returns a new list for the requested index, or an empty one for
 * any index outside 0 to 4, which is the range Count reports.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class DropboxSymbol : AVSymbol
    {
        public override SymbolCategories Category => SymbolCategories.BrandIcons;

        public override Symbols Name => Symbols.Dropbox;

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> tmp = new List<IVElement>();
            switch (Index)
            {
                // Cases 0 and 3 mirror each other about x = 50: 20.3 pairs with 79.7, 29.4 with
                // 70.6 and 0 with 100. The two cases meet at (50, 57.3). Case 0 also shares (20.3,
                // 38.9) with case 2, so moving a shared point means editing every case that uses
                // it.
                case 0:
                    tmp.Add(new VMove(20.3, 38.9));
                    tmp.Add(new VLine(50, 57.3));
                    tmp.Add(new VLine(29.4, 74.4));
                    tmp.Add(new VLine(0, 55.2));
                    tmp.Add(new VClose());
                    break;
                // Several steps here move only 0.1 units, between x 50 and 50.1, at y 96.4 to 96.5
                // and 60.9 to 61. Those short runs have to stay consistent when either end of this
                // polygon is reshaped.
                case 1:
                    tmp.Add(new VMove(79.6, 72.3));
                    tmp.Add(new VLine(79.6, 78.8));
                    tmp.Add(new VLine(50.1, 96.4));
                    tmp.Add(new VLine(50.1, 96.5));
                    tmp.Add(new VLine(50.1, 96.4));
                    tmp.Add(new VLine(50, 96.5));
                    tmp.Add(new VLine(50, 96.4));
                    tmp.Add(new VLine(20.6, 78.8));
                    tmp.Add(new VLine(20.6, 72.3));
                    tmp.Add(new VLine(29.4, 78.1));
                    tmp.Add(new VLine(50, 61));
                    tmp.Add(new VLine(50, 60.9));
                    tmp.Add(new VLine(50.1, 60.9));
                    tmp.Add(new VLine(50.1, 60.9));
                    tmp.Add(new VLine(50.1, 61));
                    tmp.Add(new VLine(70.7, 78.1));
                    tmp.Add(new VClose());
                    break;
                // Cases 2 and 4 likewise mirror about x = 50 and share the point (50, 20.7).
                case 2:
                    tmp.Add(new VMove(29.4, 3.5));
                    tmp.Add(new VLine(50, 20.7));
                    tmp.Add(new VLine(20.3, 38.9));
                    tmp.Add(new VLine(0, 22.7));
                    tmp.Add(new VClose());
                    break;
                case 3:
                    tmp.Add(new VMove(79.7, 38.9));
                    tmp.Add(new VLine(100, 55.2));
                    tmp.Add(new VLine(70.6, 74.4));
                    tmp.Add(new VLine(50, 57.3));
                    tmp.Add(new VClose());
                    break;
                case 4:
                    tmp.Add(new VMove(70.6, 3.5));
                    tmp.Add(new VLine(100, 22.7));
                    tmp.Add(new VLine(79.7, 38.9));
                    tmp.Add(new VLine(50, 20.7));
                    tmp.Add(new VClose());
                    break;
            }
            return tmp;
        }

        public override int Count => 5;
    }
}
