/*
 * Builds a single closed path for a pie-slice icon. It draws an arc from Options.StartAngle across
 * Options.SweepAngle, clamped to 360, made of 30-degree curves plus one remainder curve. For a
 * partial sweep it then adds a line to the point (50, 50) before closing; only Index 0 produces
 * elements.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class SegmentSymbol : AVSymbol
    {
        public override Symbols Name { get { return Symbols.Segment; } }
        public override VSymbolTypes Type { get { return VSymbolTypes.Custom; } }
        public override SymbolCategories Category { get { return SymbolCategories.PrimitiveIcons; } }
        public override Boolean HasSegment { get { return true; } }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var The = new List<IVElement>();
            if (Index == 0)
            {
                HCPointD p = ArtHelper.GetRadiusPoint(Options.StartAngle);

                int sa = Options.SweepAngle;
                if (sa > 360)
                {
                    sa = 360;
                }

                The.Add(new VMove(p.X, p.Y));

                // For a 100-degree sweep from 0, curves end at 30, 60 and 90; the remaining 10
                // degrees are drawn by the remainder curve below.
                for (int i = Options.StartAngle + 30; i <= Options.StartAngle + sa; i += 30)
                {
                    p = ArtHelper.GetRadiusPoint(i);
                    The.Add(new VCurve(p.X, p.Y, 0, ArtHelper.FastArcAdjust(30)));
                }


                if (sa % 30 != 0)
                {
                    p = ArtHelper.GetRadiusPoint(Options.StartAngle + sa);
                    The.Add(new VCurve(p.X, p.Y, 0, ArtHelper.FastArcAdjust(sa % 30)));
                }


                // A full circle skips this line, so no radial edge is drawn.
                if (Options.SweepAngle < 360)
                {
                    The.Add(new VLine(50, 50));
                }




                The.Add(new VClose());
            }

            return The;
        }

        public override int Count { get { return 1; } }
    }
}
