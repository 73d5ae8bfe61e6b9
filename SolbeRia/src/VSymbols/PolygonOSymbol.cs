/*
 * Builds a regular polygon outline and a second, concentric polygon for a primitive icon. Vectors
 * clamps Options.Points to between 3 and 40 sides and places the vertices on a circle centred at
 * (50, 50). Index 0 uses radius 50 and Index 1 uses half of Options.InnerRadius; Count reports
 * those two indices.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class PolygonOSymbol : AVSymbol
    {
        public override Symbols Name
        {
            get { return Symbols.PolygonO; }
        }

        public override VSymbolTypes Type
        {
            get { return VSymbolTypes.Custom; }
        }

        public override SymbolCategories Category
        {
            get { return SymbolCategories.PrimitiveIcons; }
        }

        /// <summary>
        /// Returns true, and Vectors does read Options.Points as the side count.
        /// </summary>
        public override bool HasPoints
        {
            get { return true; }
        }

        /// <summary>
        /// Returns true, and Vectors does read Options.InnerRadius for the second polygon.
        /// </summary>
        public override bool HasInnerRadius
        {
            get { return true; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            int i = Options.Points;
            // Clamps the side count, so Points of 2 becomes 3 and 50 becomes 40; rad below
            // therefore never divides by zero or by a negative count.
            if (i < 3)
                i = 3;
            else if (i > 40)
                i = 40;

            var elements = new List<IVElement>();
            double lx, ly;
            // This is the angle step between vertices; with 4 sides it is π/2.
            double rad = 2 * Math.PI / i;
            double angle = 0.0;

            switch (Index)
            {
                case 0:
                    for (int p = 0; p < i; p++)
                    {
                        // Offsetting by 3π/2 gives sin = -1 for p = 0, so the first vertex is (50,
                        // 0). With 4 sides the vertices run (50, 0), (100, 50), (50, 100), (0,
                        // 50), all inside the 0..100 box.
                        angle = p * rad + Math.PI * 3/2;
                        lx = 50 + 50 * Math.Cos(angle);
                        ly = 50 + 50 * Math.Sin(angle);

                        // The first vertex opens the figure with VMove, later vertices join it
                        // with VLine, and the VClose after the loop ends it.
                        if (p == 0)
                            elements.Add(new VMove(lx, ly));
                        else
                            elements.Add(new VLine(lx, ly));
                    }
                    elements.Add(new VClose());
                    break;

                case 1:
                        // This is half of InnerRadius, so an InnerRadius of 100 gives radius 50,
                        // matching the outer polygon. The same angles keep each inner vertex on
                        // the ray through its outer vertex.
                        double innerRadius = Options.InnerRadius / 2;
                        for (int p = 0; p < i; p++)
                        {
                            angle = p * rad + Math.PI * 3 / 2;
                            lx = 50 + innerRadius * Math.Cos(angle);
                            ly = 50 + innerRadius * Math.Sin(angle);

                            if (p == 0)
                                elements.Add(new VMove(lx, ly));
                            else
                                elements.Add(new VLine(lx, ly));
                        }
                        elements.Add(new VClose());

                    break;
            }
            // Any Index other than 0 or 1 returns an empty list.
            return elements;
        }

        /// <summary>
        /// Matches the two Index values that Vectors handles.
        /// </summary>
        public override int Count
        {
            get { return 2; }
        }
    }
}
