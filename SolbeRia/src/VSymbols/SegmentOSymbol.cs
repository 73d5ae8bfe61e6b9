/*
 * Builds the vector paths for a ring-segment icon from Options.StartAngle and Options.SweepAngle,
 * with Options.InnerRadius setting the inner edge. Index 0 traces the outer arc forward in
 * 30-degree curve steps plus one remainder step. When the sweep is under 360, Index 0 then comes
 * back along the inner edge in reverse and closes the path. At 360 or more, Index 0 stays a closed
 * outer ring and Index 1 supplies the inner ring as its own closed path.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class SegmentOSymbol : AVSymbol
    {
        public override Symbols Name { get { return Symbols.SegmentO; } }
        public override VSymbolTypes Type { get { return VSymbolTypes.Custom; } }
        public override SymbolCategories Category { get { return SymbolCategories.PrimitiveIcons; } }
        public override Boolean HasSegment { get { return true; } }
        /// <summary>
        /// True here, unlike SegmentSymbol, because both paths read Options.InnerRadius.
        /// </summary>
        public override bool HasInnerRadius { get { return true; } }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var The = new List<IVElement>();

            HCPointD p;
            int sa, i;

            switch (Index)
            {
                case 0:
                    p = ArtHelper.GetRadiusPoint(Options.StartAngle);

                    sa = Options.SweepAngle;
                    // The sweep is clamped to one full turn so the arc never laps itself;
                    // SweepAngle itself is still tested below to choose between the open and
                    // full-ring shapes.
                    if (sa > 360)
                    {
                        sa = 360;
                    }

                    The.Add(new VMove(p.X, p.Y));

                    i = 0;
                    // Steps every 30 degrees while the step stays within the sweep. For StartAngle
                    // 0 and SweepAngle 100, curves end at 30, 60 and 90, and i leaves the loop
                    // holding 120.
                    for (i = Options.StartAngle + 30; i <= Options.StartAngle + sa; i += 30)
                    {
                        p = ArtHelper.GetRadiusPoint(i);
                        The.Add(new VCurve(p.X, p.Y, 0, ArtHelper.FastArcAdjust(30)));
                    }


                    // The leftover part of the sweep gets one shorter curve; in the example above,
                    // 100 % 30 = 10, so a 10-degree curve ends at 100.
                    if (sa % 30 != 0)
                    {
                        p = ArtHelper.GetRadiusPoint(Options.StartAngle + sa);
                        The.Add(new VCurve(p.X, p.Y, 0, ArtHelper.FastArcAdjust(sa % 30)));
                    }




                    // Only a partial segment joins the outer and inner edges; a full ring leaves
                    // the inner edge to Index 1.
                    if (Options.SweepAngle < 360)
                    {
                        p = ArtHelper.GetRadiusPoint(Options.StartAngle + sa, 50, 50, Options.InnerRadius / 2);
                        // Radial line from the outer end of the arc to the inner edge at the same
                        // angle.
                        The.Add(new VLine(p.X, p.Y));

                        if (sa % 30 != 0)
                        {
                            p = ArtHelper.GetRadiusPoint(Options.StartAngle + sa - (sa % 30), 50, 50, Options.InnerRadius / 2);
                            // The inner pass walks angles downward, and the adjustment is passed
                            // negated to match that direction.
                            The.Add(new VCurve(p.X, p.Y, 0, -ArtHelper.FastArcAdjust(sa % 30)));
                        }


                        if (sa >= 30)
                        {
                            // i still holds the first step past the sweep's end, so stepping back
                            // 30 gives the last step the outer loop reached; the descent then runs
                            // down to StartAngle.
                            i -= 30;
                            for (; i >= Options.StartAngle; i -= 30)
                            {
                                p = ArtHelper.GetRadiusPoint(i, 50, 50, Options.InnerRadius / 2);
                                The.Add(new VCurve(p.X, p.Y, 0, -ArtHelper.FastArcAdjust(30)));
                            }
                        }

                    }

                    The.Add(new VClose());
                    break;


                case 1:
                    if (Options.SweepAngle >= 360)
                    {
                        p = ArtHelper.GetRadiusPoint(Options.StartAngle, 50, 50, Options.InnerRadius / 2);
                        The.Add(new VMove(p.X, p.Y));

                        // Counts up to an absolute 360, not to StartAngle + 360.
                        for (i = Options.StartAngle + 30; i <= 360; i += 30)
                        {
                            p = ArtHelper.GetRadiusPoint(i, 50, 50, Options.InnerRadius / 2);
                            The.Add(new VCurve(p.X, p.Y, 0, ArtHelper.FastArcAdjust(30)));
                        }


                        The.Add(new VClose());
                    }
                    break;
            }


            return The;
        }

        /// <summary>
        /// Count is 2; Index 1 returns an empty list unless the sweep is 360 or more.
        /// </summary>
        public override int Count { get { return 2; } }
    }
}
