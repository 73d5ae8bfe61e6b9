/*
 * Outlines an empty rating star on a 0 to 100 grid as two closed paths. Index 1 is the outer star
 * with rounded tips, and index 0 is a smaller straight-edged star inside it; together they form a
 * star-shaped ring. Options is never read, other indices return an empty list, and Count is 2.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class StarOSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.RatingIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.StarO; }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> L = new List<IVElement>();
            switch (Index)
            {
                // Inner star with ten vertices, alternating between inner corners such as (68.3,
                // 60.7) and tips such as the top one at (50, 16.2). It is symmetric about x = 50;
                // for example, 68.3 mirrors 31.7.
                case 0:
                    L.Add(new VMove(68.3, 60.7));
                    L.Add(new VLine(86.7, 42.9));
                    L.Add(new VLine(61.4, 39.2));
                    L.Add(new VLine(50.0, 16.2));
                    L.Add(new VLine(38.6, 39.2));
                    L.Add(new VLine(13.3, 42.9));
                    L.Add(new VLine(31.7, 60.7));
                    L.Add(new VLine(27.3, 86));
                    L.Add(new VLine(50.0, 74.1));
                    L.Add(new VLine(72.7, 86));
                    L.Add(new VClose());
                    break;
                // Outer outline with five rounded tips, the top one peaking at (50, 2.3). The last
                // curve ends back at the start (100, 39.3), so the outline is already closed
                // before VClose is added.
                case 1:
                    L.Add(new VMove(100.0, 39.3));
                    L.Add(new VCurve(98.4, 42.2, -14.6, 19.2));
                    L.Add(new VLine(76.6, 63.4));
                    L.Add(new VLine(81.8, 93.5));
                    L.Add(new VCurve(81.9, 94.7, -14.8, 3.2));
                    L.Add(new VCurve(79.4, 97.7, 9.8, 49.0));
                    L.Add(new VCurve(77.0, 97.0, -6.4, 13.1));
                    L.Add(new VLine(50.0, 82.8));
                    L.Add(new VLine(23.0, 97.0));
                    L.Add(new VCurve(20.6, 97.7, 8.7, 12.4));
                    L.Add(new VCurve(18.7, 96.8, 5.0, 25.3));
                    L.Add(new VCurve(18.1, 94.7, -4.4, 16.1));
                    L.Add(new VCurve(18.2, 93.5, -20.3, 3.0));
                    L.Add(new VLine(23.4, 63.4));
                    L.Add(new VLine(1.5, 42.2));
                    L.Add(new VCurve(0, 39.3, 15.6, 17.9));
                    L.Add(new VCurve(3.4, 36.5, -17.6, 39.5));
                    L.Add(new VLine(33.5, 32.1));
                    L.Add(new VLine(47.1, 4.8));
                    L.Add(new VCurve(50.0, 2.3, 14.0, 30.1));
                    L.Add(new VCurve(52.9, 4.8, -14.0, 30.1));
                    L.Add(new VLine(66.5, 32.1));
                    L.Add(new VLine(96.6, 36.5));
                    L.Add(new VCurve(100, 39.3, 17.6, 39.5));
                    L.Add(new VClose());
                    break;

            }

            return L;
        }

        public override int Count
        {
            get { return 2; }
        }
    }
}
