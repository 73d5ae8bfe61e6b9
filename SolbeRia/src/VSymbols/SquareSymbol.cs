/*
 * Draws a filled rectangle with separately rounded corners as one closed path on a 0 to 100 grid.
 * Vectors reads Options.Ratio and the four corner sizes, stretches one axis of each corner box by
 * the ratio, and adds the corners through ShapeArc in the order top-left, top-right, bottom-right,
 * bottom-left before closing. Index is never read, and Count is 1.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class SquareSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.PrimitiveIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Square; }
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

            // Above 1 the ratio is inverted and shrinks corner widths; otherwise it shrinks
            // heights. Ratio 4 with BottomRightCorner 10 gives x = 0.25 and a box 5 wide and 20
            // tall, placed at (95, 80).
            double x = Options.Ratio;
            if (x > 1)
            {
                x = 1 / x;
                ShapeArc(L, 0, 0, Options.TopLeftCorner * 2 * x, Options.TopLeftCorner * 2, 180);
                ShapeArc(L, 100 - (2 * Options.TopRightCorner) * x, 0, Options.TopRightCorner * 2 * x, Options.TopRightCorner * 2, 270);
                ShapeArc(L, 100 - (2 * Options.BottomRightCorner) * x, 100 - (2 * Options.BottomRightCorner), Options.BottomRightCorner * 2 * x, Options.BottomRightCorner * 2, 0);
                ShapeArc(L, 0, 100 - 2 * Options.BottomLeftCorner, Options.BottomLeftCorner * 2 * x, Options.BottomLeftCorner * 2, 90);
            }

            else
            {
                ShapeArc(L, 0, 0, Options.TopLeftCorner * 2, Options.TopLeftCorner * 2 * x, 180);
                ShapeArc(L, 100 - 2 * Options.TopRightCorner, 0, Options.TopRightCorner * 2, Options.TopRightCorner * 2 * x, 270);
                ShapeArc(L, 100 - 2 * Options.BottomRightCorner, 100 - 2 * Options.BottomRightCorner * x, Options.BottomRightCorner * 2, Options.BottomRightCorner * 2 * x, 0);
                ShapeArc(L, 0, 100 - (2 * Options.BottomLeftCorner) * x, Options.BottomLeftCorner * 2, Options.BottomLeftCorner * 2 * x, 90);
            }
            L.Add(new VClose());
            return L;
        }

        /// <summary>
        /// Adds one rounded corner; the first corner added begins the figure with
        /// a move, any other corner is joined by a line.
        /// </summary>
        private void ShapeArc(List<IVElement> L, double X, double Y, double Width, double Height, int Start)
        {
            // A zero-sized corner becomes a single point. The top-left one sits at (0, 0) and
            // becomes the opening move; any other corner is a straight line to its point.
            if (Width <= 0 && Height <= 0)
            {
                if (X == 0 && Y == 0)
                {
                    L.Add(new VMove(X, Y));
                    return;
                }
                L.Add(new VLine(X, Y));
                return;
            }
            double XX = X + Width / 2;
            double YY = Y + Height / 2;
            // The radius comes from Width only; Height just moves the centre's Y.
            double R = Width / 2;

            HCPointD P;

            // Visits four angles, from Start+90 to Start+180 in 30-degree steps. The first point
            // starts or joins the figure, and the other three are curves.
            for (int i = Start + 90; i <= Start + 180; i += 30)
            {
                P = ArtHelper.GetRadiusPoint(i, XX, YY, R);
                if (i == Start + 90)
                {
                    // Whether a move is needed is decided by the list being empty, so the top-left
                    // corner must be added first.
                    if (L.Count == 0)
                    {
                        L.Add(new VMove(P.X, P.Y));
                    }
                    else
                    {
                        L.Add(new VLine(P.X, P.Y));
                    }
                }
                else
                {
                    L.Add(new VCurve(P.X, P.Y, 0, ArtHelper.FastArcAdjust(30)));
                }
            }
        }

        public override int Count
        {
            get { return 1; }
        }
    }
}
