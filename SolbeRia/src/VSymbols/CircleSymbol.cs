/*
 * Produces one closed circle path, the same as part 0 of CircleOSymbol. It moves to the point
 * ArtHelper.GetRadiusPoint gives for Options.StartAngle, then adds a curve to each further point
 * every 30 up to 360.
 */
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    public class CircleSymbol : AVSymbol
    {

        #region AVSymbol Overrides

        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.PrimitiveIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.Circle;
            }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> ret = new List<IVElement>();

            if (Index == 0)
            {

                HCPointD point = ArtHelper.GetRadiusPoint(Options.StartAngle);

                ret.Add(new VMove(point.X, point.Y));

                // Starting at 0 gives twelve curves; a StartAngle of 90 gives nine, at 120 through
                // 360.
                for (int i = Options.StartAngle + 30; i <= 360; i += 30)
                {
                    point = ArtHelper.GetRadiusPoint(i);
                    ret.Add(new VCurve(point.X, point.Y, 0, ArtHelper.FastArcAdjust(30)));
                }
                ret.Add(new VClose());
            }
            return ret;
        }
        public override int Count
        {
            get { return 1; }
        }

        #endregion AVSymbol Overrides

    }
}
