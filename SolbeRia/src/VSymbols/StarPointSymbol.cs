/*
 * Computes a star outline on a 0 to 100 grid from Options.Points and Options.InnerRadius rather
 * than fixed coordinates. Vectors ignores Index and returns one closed path, and the HasPoints and
 * HasInnerRadius overrides mark those two options as used.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class StarPointSymbol : AVSymbol
    {
        public override Symbols Name
        {
            get { return Symbols.StarPoint; }
        }

        public override VSymbolTypes Type
        {
            get
            {
                return VSymbolTypes.Custom;
            }
        }

        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.PrimitiveIcons;
            }
        }

        public override bool HasPoints
        {
            get
            {
                return true;
            }
        }

        public override bool HasInnerRadius
        {
            get
            {
                return true;
            }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> L = new List<IVElement>();
            double bx, by, cx, cy, dx, dy, ex, ey;
            // Tips lie on radius 50 around (50, 50), and notches lie on half of InnerRadius, using
            // integer division; InnerRadius 40 gives 20.
            int ir = Options.InnerRadius / 2;
            double step = 2 * Math.PI / Options.Points;
            double theta = 0.0;
            for (int i = 0; i < Options.Points; i++)
            {
                // Starting at 270 degrees puts the first tip at (50, 0). With 5 points the step is
                // 72 degrees, so the first pass adds a notch at 306 degrees and the next tip at
                // 342 degrees, near (97.6, 34.5).
                theta = i * step + ((270 * Math.PI) / 180);
                dx = 50 + ir * Math.Cos(theta + step / 2);
                dy = 50 + ir * Math.Sin(theta + step / 2);
                ex = 50 + 50 * Math.Cos(theta + step);
                ey = 50 + 50 * Math.Sin(theta + step);
                // Only the first pass opens the path, and the last tip lands back on this starting
                // point. With Points at zero or less the loop never runs, and the list holds only
                // the close.
                if (i == 0)
                {
                    bx = 50 + 50 * Math.Cos(theta);
                    by = 50 + 50 * Math.Sin(theta);
                    L.Add(new VMove(bx, by));
                }
                L.Add(new VLine(dx, dy));
                L.Add(new VLine(ex, ey));
            }
            L.Add(new VClose());
            return L;
        }

        public override int Count
        {
            get { return 1; }
        }
    }
}
