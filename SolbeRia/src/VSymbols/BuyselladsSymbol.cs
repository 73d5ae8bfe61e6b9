/*
 * Describes a brand icon as three closed outlines on a 100 by 100 grid, one per Vectors index from
 * 0 to 2. The shapes are a small triangle, an A-shaped polygon around it, and a rounded square
 * that fills the whole grid.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class BuyselladsSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.BrandIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Buysellads; }
        }

        /// <summary>
        /// Any index other than 0, 1 or 2 returns the new list empty.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var v = new List<IVElement>();

            switch (Index)
            {
                // A triangle with its apex at (50, 26.5) above a base at y 62.4. Its right base
                // corner (59.6, 62.4) sits beside the vertex (59.8, 62.9) that ends the polygon in
                // case 1.
                case 0:
                    v.Add(new VMove(59.6, 62.4));
                    v.Add(new VLine(40.4, 62.4));
                    v.Add(new VLine(50, 26.5));
                    v.Add(new VClose());
                    break;
                // Seven vertices: two legs reaching down to y 83.3 and a top edge at y 16.7. The
                // last edge cuts from (34.8, 83.3) to (59.8, 62.9) between the legs before VClose
                // returns to the start.
                case 1:
                    v.Add(new VMove(65.2, 83.3));
                    v.Add(new VLine(85.4, 83.3));
                    v.Add(new VLine(64.3, 16.7));
                    v.Add(new VLine(35.7, 16.7));
                    v.Add(new VLine(14.6, 83.3));
                    v.Add(new VLine(34.8, 83.3));
                    v.Add(new VLine(59.8, 62.9));
                    v.Add(new VClose());
                    break;

                // Covers the whole grid, with corners rounded over about 18.7 units. For example,
                // the right edge runs from y 18.7 to 81.2 before two VCurve points turn the
                // corner.
                case 2:
                    v.Add(new VMove(100, 18.7));
                    v.Add(new VLine(100, 81.2));
                    v.Add(new VCurve(94.5, 94.5, -0.5, 20.7));
                    v.Add(new VCurve(81.2, 100, 0.5, 20.7));
                    v.Add(new VLine(18.8, 100));
                    v.Add(new VCurve(5.5, 94.5, -0.5, 20.7));
                    v.Add(new VCurve(0, 81.2, 0.5, 20.7));
                    v.Add(new VLine(0, 18.7));
                    v.Add(new VCurve(5.5, 5.5, -0.5, 20.7));
                    v.Add(new VCurve(18.8, 0, 0.5, 20.7));
                    v.Add(new VLine(81.2, 0));
                    v.Add(new VCurve(94.5, 5.5, -0.5, 20.7));
                    v.Add(new VCurve(100, 18.7, 0.5, 20.7));
                    v.Add(new VClose());
                    break;
            }
            return v;
        }


        public override int Count
        {
            get { return 3; }
        }
    }
}
