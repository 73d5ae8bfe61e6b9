/*
 * Outlines a half-filled rating star on a 0 to 100 grid as two closed paths, returned by Vectors
 * for indices 0 and 1. Index 1 is the whole star outline with rounded tips. Index 0 is a
 * straight-edged half star lying inside it, to the right of the line x = 50. Options is never
 * read, and any other index gives an empty list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class StarHalfEmptySymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.RatingIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.StarHalfEmpty; }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> L = new List<IVElement>();
            switch (Index)
            {
                // Right half of the inner star: it reaches from x 50 out to 86.4. Its straight cut
                // edge runs along x 50 from y 16.5 down to 73.9.
                case 0:
                    L.Add(new VMove(71.1, 57.8));
                    L.Add(new VLine(86.4, 42.9));
                    L.Add(new VLine(65.2, 39.8));
                    L.Add(new VLine(61.3, 39.2));
                    L.Add(new VLine(59.5, 35.7));
                    L.Add(new VLine(50.0, 16.5));
                    L.Add(new VLine(50.0, 73.9));
                    L.Add(new VLine(53.5, 75.7));
                    L.Add(new VLine(72.5, 85.7));
                    L.Add(new VLine(68.9, 64.6));
                    L.Add(new VLine(68.2, 60.6));
                    L.Add(new VClose());
                    break;
                // Outer star with five rounded tips, centred on x 50. The top tip peaks at (50,
                // 2.7), and the path returns to its start (98, 42.2) before closing.
                case 1:
                    L.Add(new VMove(98, 42.2));
                    L.Add(new VLine(76.4, 63.3));
                    L.Add(new VLine(81.5, 93.1));
                    L.Add(new VCurve(81.2, 96.2, 12.1, 16.9));
                    L.Add(new VCurve(79.1, 97.3, -2.2, 28.4));
                    L.Add(new VCurve(76.8, 96.6, -11.0, 11.7));
                    L.Add(new VLine(50.0, 82.5));
                    L.Add(new VLine(23.2, 96.6));
                    L.Add(new VCurve(20.9, 97.3, 11.0, 11.7));
                    L.Add(new VCurve(18.8, 96.2, 2.2, 28.4));
                    L.Add(new VCurve(18.5, 93.1, -12.1, 16.9));
                    L.Add(new VLine(23.6, 63.3));
                    L.Add(new VLine(1.9, 42.2));
                    L.Add(new VCurve(.5, 38.7, 14.9, 28.7));
                    L.Add(new VCurve(3.8, 36.6, -15.1, 28.6));
                    L.Add(new VLine(33.7, 32.3));
                    L.Add(new VLine(47.1, 5.2));
                    L.Add(new VCurve(50, 2.7, 15.2, 29.1));
                    L.Add(new VCurve(52.9, 5.2, -16.4, 28.1));
                    L.Add(new VLine(66.3, 32.3));
                    L.Add(new VLine(96.2, 36.6));
                    L.Add(new VCurve(99.5, 38.7, 15.1, 28.6));
                    L.Add(new VCurve(98, 42.2, -15.5, 29));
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
