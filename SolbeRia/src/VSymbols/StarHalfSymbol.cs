/*
 * Outlines a half rating star on a 0 to 100 grid as one closed path for index 0. Other indices
 * give an empty list, and Options is never read.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class StarHalfSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.RatingIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.StarHalf; }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> L = new List<IVElement>();
            switch (Index)
            {
                // The cut edge is the vertical line x = 76.2 from y 0 to 84.4. The outline then
                // runs left through the rounded bottom tip near (45.4, 100) and the left tip near
                // (23.8, 38.8), and back up to the top at (76.2, 0).
                case 0:
                    L.Add(new VMove(76.2, 0));
                    L.Add(new VLine(76.2, 84.4));
                    L.Add(new VLine(47.9, 99.2));
                    L.Add(new VCurve(45.4, 100, 8.7, 12.4));
                    L.Add(new VCurve(43.4, 99.1, 5.0, 25.3));
                    L.Add(new VCurve(42.8, 96.8, -4.4, 16.1));
                    L.Add(new VCurve(42.9, 95.6, -20.3, 3.0));
                    L.Add(new VLine(48.3, 64.1));
                    L.Add(new VLine(25.4, 41.8));
                    L.Add(new VCurve(23.8, 38.8, 15.6, 17.9));
                    L.Add(new VCurve(27.3, 35.9, -17.6, 39.5));
                    L.Add(new VLine(58.9, 31.3));
                    L.Add(new VLine(73.1, 2.6));
                    L.Add(new VCurve(76.2, 0, 14.0, 30.1));
                    L.Add(new VClose());

                    break;

            }

            return L;
        }

        public override int Count
        {
            get { return 1; }
        }
    }
}
