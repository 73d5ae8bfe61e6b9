/*
 * Draws a rectangular ring with separately rounded corners on a 0 to 100 grid. Index 0 is the
 * outer outline and index 1 an inner outline inset by half of Options.InnerRadius. Vectors sizes
 * each corner from the four corner options, stretches one axis by Options.Ratio, and calls
 * ShapeArc in the order top-left, top-right, bottom-right, bottom-left. ShapeArc joins each arc to
 * the one before, so the corners form one loop that a single close ends. Type and HasCorners mark
 * the symbol as custom and corner-aware.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class SquareOSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.FormControlIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.SquareO; }
        }

        public override VSymbolTypes Type
        {
            get { return VSymbolTypes.Custom; }
        }

        public override bool HasCorners
        {
            get
            {
                return true;
            }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> L = new List<IVElement>();
            // Ratio decides which axis of every corner box is squeezed. Above 1 it is inverted and
            // applied to the widths; otherwise it is applied to the heights. With Ratio 2 and
            // TopLeftCorner 10, the arc box is 10 wide and 20 tall; with Ratio 0.5 it is 20 wide
            // and 10 tall.
            double x = Options.Ratio;
            switch (Index)
            {
                case 0:
                    if (x > 1)
                    {
                        x = 1 / x;
                        // Only the first corner passes First = true, so only it opens the figure
                        // with a move. Right and bottom corners sit against the 100 edge because
                        // their scaled box size is subtracted from 100.
                        ShapeArc(L, 0, 0, Options.TopLeftCorner * 2 * x, Options.TopLeftCorner * 2, 180, true);
                        ShapeArc(L, 100 - (2 * Options.TopRightCorner) * x, 0, Options.TopRightCorner * 2 * x, Options.TopRightCorner * 2, 270, false);
                        ShapeArc(L, 100 - (2 * Options.BottomRightCorner) * x, 100 - (2 * Options.BottomRightCorner), Options.BottomRightCorner * 2 * x, Options.BottomRightCorner * 2, 0, false);
                        ShapeArc(L, 0, 100 - 2 * Options.BottomLeftCorner, Options.BottomLeftCorner * 2 * x, Options.BottomLeftCorner * 2, 90, false);
                    }
                    else
                    {
                        ShapeArc(L, 0, 0, Options.TopLeftCorner * 2, Options.TopLeftCorner * 2 * x, 180, true);
                        ShapeArc(L, 100 - 2 * Options.TopRightCorner, 0, Options.TopRightCorner * 2, Options.TopRightCorner * 2 * x, 270, false);
                        ShapeArc(L, 100 - 2 * Options.BottomRightCorner, 100 - 2 * Options.BottomRightCorner * x, Options.BottomRightCorner * 2, Options.BottomRightCorner * 2 * x, 0, false);
                        ShapeArc(L, 0, 100 - (2 * Options.BottomLeftCorner) * x, Options.BottomLeftCorner * 2, Options.BottomLeftCorner * 2 * x, 90, false);
                    }
                    break;

                case 1:
                    // D uses integer division, so an odd InnerRadius loses its half. With
                    // InnerRadius 20, D is 10 and S is 0.4, so a corner of 10 gets a 4-unit arc
                    // box inset 10 from each edge.
                    int D = Options.InnerRadius / 2;
                    double S = 2 * Options.InnerRadius * 0.01;
                    if (x > 1)
                    {
                        x = 1 / x;
                        ShapeArc(L, D, D, Options.TopLeftCorner * S * x, Options.TopLeftCorner * S, 180, true);
                        ShapeArc(L, 100 - D - S * Options.TopRightCorner * x, D, Options.TopRightCorner * S * x, Options.TopRightCorner * S, 270, false);
                        ShapeArc(L, 100 - D - S * Options.BottomRightCorner * x, 100 - D - S * Options.BottomRightCorner, Options.BottomRightCorner * S * x, Options.BottomRightCorner * S, 0, false);
                        ShapeArc(L, D, 100 - D - S * Options.BottomLeftCorner, Options.BottomLeftCorner * S * x, Options.BottomLeftCorner * S, 90, false);
                    }
                    else
                    {
                        ShapeArc(L, D, D, Options.TopLeftCorner * S, Options.TopLeftCorner * S * x, 180, true);
                        ShapeArc(L, 100 - D - S * Options.TopRightCorner, D, Options.TopRightCorner * S, Options.TopRightCorner * S * x, 270, false);
                        ShapeArc(L, 100 - D - S * Options.BottomRightCorner, 100 - D - S * Options.BottomRightCorner * x, Options.BottomRightCorner * S, Options.BottomRightCorner * S * x, 0, false);
                        ShapeArc(L, D, 100 - D - S * Options.BottomLeftCorner * x, Options.BottomLeftCorner * S, Options.BottomLeftCorner * S * x, 90, false);
                    }
                    break;
            }

            // Added after the switch, so an Index other than 0 or 1 returns a list holding only
            // this close.
            L.Add(new VClose());
            return L;
        }

        /// <summary>
        /// Appends one corner arc. If the box's width and height are both zero or less, the corner
        /// shrinks to the single point (X, Y): a move when First, otherwise a line. Otherwise the
        /// radius is half of Width, and Height only shifts the centre's Y.
        /// </summary>
        void ShapeArc(List<IVElement> L, double X, double Y, double Width, double Height, int Start, bool First)
        {
            if (Width <= 0 && Height <= 0)
            {
                if (First)
                {
                    L.Add(new VMove(X, Y));
                    return;
                }
                L.Add(new VLine(X, Y));
                return;
            }
            double XX = X + Width / 2;
            double YY = Y + Height / 2;
            double R = Width / 2;

            HCPointD P;

            for (int i = Start + 90; i <= Start + 180; i += 30)
            {
                // The angle i, the centre and the radius go to GetRadiusPoint. For the top-left
                // corner Start is 180, so the loop visits 270, 300, 330 and 360.
                P = ArtHelper.GetRadiusPoint(i, XX, YY, R);
                if (i == Start + 90)
                {
                    if (First)
                    {
                        L.Add(new VMove(P.X, P.Y));
                    }
                    else
                    {
                        // The first angle of every later corner is joined by a straight line from
                        // where the previous corner ended.
                        L.Add(new VLine(P.X, P.Y));
                    }
                }
                else
                {
                    // Each 30-degree step becomes one curve, whose last value comes from
                    // ArtHelper.FastArcAdjust(30).
                    L.Add(new VCurve(P.X, P.Y, 0, ArtHelper.FastArcAdjust(30)));
                }
            }
        }
        

        /// <summary>
        /// Matches the two cases handled by Vectors.
        /// </summary>
        public override int Count
        {
            get { return 2; }
        }
    }
}
