/*
 * Builds one closed teardrop outline from Options.Size: two straight sides meeting at (50, 0) and
 * a rounded base drawn in curve steps of at most 30 degrees. Index is ignored.
 */
namespace SolbeRia.Art.VSymbols
{
    public class TeardropSymbol : AVSymbol
    {
        public override Symbols Name
        {
            get
            {
                return Symbols.Teardrop;
            }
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

        public override System.Collections.Generic.List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            System.Collections.Generic.List<IVElement> list = new System.Collections.Generic.List<IVElement>();
            // num is the y of the base's centre and num2 is its radius, both taken from Size *
            // 0.35 and truncated. num3 is the side angle in degrees and num4 is the same angle in
            // radians (times pi/180). Size 100 gives 65, 35 and 60.
            int num = 100 - (int)((double)Options.Size * 0.35);
            int num2 = (int)((double)Options.Size * 0.35);
            int num3 = 90 - (int)((double)Options.Size * 0.3);
            double num4 = (double)num3 * 0.017453292519943295;
            // 4.712... is 3*pi/2, and sin(3*pi/2 - a) equals sin(3*pi/2 + a), so one y serves both
            // side points. Size 100 gives x 19.7, x2 80.3 and y 47.5.
            double x = 50.0 + (double)num2 * System.Math.Cos(4.71238898038469 - num4);
            double y = (double)num + (double)num2 * System.Math.Sin(4.71238898038469 - num4);
            double x2 = 50.0 + (double)num2 * System.Math.Cos(4.71238898038469 + num4);
            list.Add(new VMove(x, y));
            list.Add(new VLine(50.0, 0.0));
            list.Add(new VLine(x2, y));
            int num5 = num3;
            int num6 = 360 - (num3 + num3);
            // With Size 20, num3 is 84 and num6 is 192, so steps fall at 114, 144 … 264 and the
            // leftover 12 degrees go to the curve below.
            for (int i = num5 + 30; i <= num5 + num6; i += 30)
            {
                HCPointD radiusPoint = ArtHelper.GetRadiusPoint((double)i, 50.0, (double)num, (double)num2);
                list.Add(new VCurve(radiusPoint.X, radiusPoint.Y, 0.0, ArtHelper.FastArcAdjust(30)));
            }
            // If the arc is not a whole number of 30-degree steps, one shorter curve finishes it
            // at angle num3 + num6, so the outline ends at the first tangent point before closing.
            if (num6 % 30 != 0)
            {
                HCPointD radiusPoint = ArtHelper.GetRadiusPoint((double)(num3 + num6), 50.0, (double)num, (double)num2);
                list.Add(new VCurve((double)radiusPoint.X, (double)radiusPoint.Y, 0.0, ArtHelper.FastArcAdjust(num6 % 30)));
            }
            list.Add(new VClose());
            return list;
        }

        public override int Count
        {
            get
            {
                return 1;
            }
        }
    }
}
