/*
 * Draws a ring as two closed paths. Part 0 traces an outer circle through points from
 * ArtHelper.GetRadiusPoint. Part 1 traces an inner circle centred at (50,50), whose radius
 * argument is half of Options.InnerRadius. HasInnerRadius returns true, which CircleSymbol does
 * not override. Both parts start at Options.StartAngle and add one curve every 30 up to 360, and
 * Count returns 2.
 */
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    public class CircleOSymbol : AVSymbol
    {

        #region AVSymbol Overrides

        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.PrimitiveIcons;
            }
        }

        public override bool HasInnerRadius
        {
            get
            {
                return true;
            }
        }
        public override Symbols Name
        {
            get
            {
                return Symbols.CircleO;
            }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> ret = new List<IVElement>();
            HCPointD point;
            switch (Index)
            {

                case 0:

                    point = ArtHelper.GetRadiusPoint(Options.StartAngle);

                    ret.Add(new VMove(point.X, point.Y));

                    // With StartAngle 0, the loop visits 30, 60, … 360, adding twelve curves whose
                    // last point returns to the starting angle before VClose.
                    for (int i = Options.StartAngle + 30; i <= 360; i += 30)
                    {
                        point = ArtHelper.GetRadiusPoint(i);
                        ret.Add(new VCurve(point.X, point.Y, 0, ArtHelper.FastArcAdjust(30)));
                    }
                    ret.Add(new VClose());

                    break;
                case 1:

                    // InnerRadius is halved before use, so an InnerRadius of 40 passes 20 as the
                    // radius argument.
                    point = ArtHelper.GetRadiusPoint(Options.StartAngle, 50, 50, (Options.InnerRadius / 2));

                    ret.Add(new VMove(point.X, point.Y));

                    for (int i = Options.StartAngle + 30; i <= 360; i += 30)
                    {
                        point = ArtHelper.GetRadiusPoint(i, 50, 50, (Options.InnerRadius / 2));
                        ret.Add(new VCurve(point.X, point.Y, 0, ArtHelper.FastArcAdjust(30)));
                    }
                    ret.Add(new VClose());

                    break;

            }


            return ret;
        }

        public override int Count
        {
            get { return 2; }
        }

        #endregion AVSymbol Overrides
    }
}
