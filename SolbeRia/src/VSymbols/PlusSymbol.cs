/*
 * Supplies a plus sign as one closed vector path that reaches every edge of the 0–100 grid. Count
 * is 1, so Vectors returns a non-empty list only for index 0. Each call builds a new list from a
 * VMove to a VClose.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class PlusSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.FormControlIcons; } }

        public override Symbols Name { get { return Symbols.Plus; } }
  
        /// <summary>
        /// Any index other than 0 falls through the switch and yields an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> lst = new List<IVElement>();
            switch (Index)
            {
                // Arms are 27.2 units thick (36.4 to 63.6). Each arm tip is a straight end with
                // two corners rounded over 6.8 units. For example, the tip at x=100 runs from
                // 100,43.2 to 100,56.8, then curves through 98,61.6 to 93.2,63.6 before turning
                // inward along y=63.6.
                case 0:
                lst.Add(new VMove(100,43.2));
                lst.Add(new VLine(100,56.8));
                lst.Add(new VCurve(98,61.6,0.300000000000011 ,20.696037130137));
                lst.Add(new VCurve(93.2,63.6,-0.300000000000011 ,20.696037130137));
                lst.Add(new VLine(63.6,63.6));
                lst.Add(new VLine(63.6,93.2));
                lst.Add(new VCurve(61.6,98,0.300000000000011 ,20.696037130137));
                lst.Add(new VCurve(56.8,100,-0.300000000000011 ,20.696037130137));
                lst.Add(new VLine(43.2,100));
                lst.Add(new VCurve(38.4,98,0.300000000000011 ,20.696037130137));
                lst.Add(new VCurve(36.4,93.2,-0.300000000000011 ,20.6960371301369));
                lst.Add(new VLine(36.4,63.6));
                lst.Add(new VLine(6.8,63.6));
                lst.Add(new VCurve(2,61.6,0.300000000000011 ,20.6960371301369));
                lst.Add(new VCurve(0,56.8,-0.300000000000011 ,20.6960371301369));
                lst.Add(new VLine(0,43.2));
                lst.Add(new VCurve(2,38.4,0.300000000000011 ,20.6960371301367));
                lst.Add(new VCurve(6.8,36.4,-0.300000000000011 ,20.6960371301368));
                lst.Add(new VLine(36.4,36.4));
                lst.Add(new VLine(36.4,6.8));
                lst.Add(new VCurve(38.4,2,0.300000000000011 ,20.6960371301368));
                lst.Add(new VCurve(43.2,0,-0.300000000000011 ,20.6960371301368));
                lst.Add(new VLine(56.8,0));
                lst.Add(new VCurve(61.6,2,0.300000000000011 ,20.6960371301368));
                lst.Add(new VCurve(63.6,6.8,-0.300000000000011 ,20.7));
                lst.Add(new VLine(63.6,36.4));
                lst.Add(new VLine(93.2,36.4));
                lst.Add(new VCurve(98,38.4,0.300000000000011 ,20.6960371301369));
                lst.Add(new VCurve(100,43.2,-0.300000000000011 ,20.6960371301369));
                lst.Add(new VClose());
                    break;
            }
            return lst;
        }

        /// <summary>
        /// One path, matching the single case label in Vectors.
        /// </summary>
        public override int Count { get { return 1; } }
    }
}
