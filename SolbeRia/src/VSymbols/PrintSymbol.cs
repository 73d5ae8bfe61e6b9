/*
 * Supplies a printer icon as four closed vector paths on a 0–100 grid. Callers read Count and call
 * Vectors for each index from 0 to 3. Each call builds a new list from a VMove to a VClose, and
 * any other index returns an empty list. Index 3 is the body outline. Indices 0 to 2 lie inside it
 * and are each traced the opposite way round, so under a nonzero-winding fill they show as
 * openings in the body.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class PrintSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.TechIcons; } }

        public override Symbols Name { get { return Symbols.Print; } }
  
        /// <summary>
        /// Each case is independent, so the order callers draw the paths in does not change any
        /// coordinates, only which path is returned.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> lst = new List<IVElement>();
            switch (Index)
            {
                // Rectangle 53.8 by 15.4 (x 23.1 to 76.9, y 73.1 to 88.5), lying within the part
                // of the body that spans x 15.4 to 84.6. The last VLine returns to the start point
                // explicitly before the VClose.
                case 0:
                lst.Add(new VMove(23.1,88.5));
                lst.Add(new VLine(76.9,88.5));
                lst.Add(new VLine(76.9,73.1));
                lst.Add(new VLine(23.1,73.1));
                lst.Add(new VLine(23.1,88.5));
                lst.Add(new VClose());
                    break;
                // Page area covering x 23.1 to 76.9 and y 11.5 to 50, with one corner stepped in.
                // The edge leaves x 76.9 at y 26.9, turns at 67.3, rounds to 61.5,21.2, and then
                // runs to y 11.5. This step sits just inside the body's cut corner at index 3.
                case 1:
                lst.Add(new VMove(23.1,50));
                lst.Add(new VLine(76.9,50));
                lst.Add(new VLine(76.9,26.9));
                lst.Add(new VLine(67.3,26.9));
                lst.Add(new VCurve(63.2,25.2,0.300000000000004 ,20.6960371301368));
                lst.Add(new VCurve(61.5,21.2,-0.300000000000004 ,20.6960371301369));
                lst.Add(new VLine(61.5,11.5));
                lst.Add(new VLine(23.1,11.5));
                lst.Add(new VLine(23.1,50));
                lst.Add(new VClose());
                    break;
                // Small round dot of radius about 3.9 centred at 88.5,53.8, traced through eight
                // points around it. It sits in the wide part of the body near the x=100 edge.
                case 2:
                lst.Add(new VMove(92.3,53.8));
                lst.Add(new VCurve(91.2,51.1,-1 ,-20.6960371301369));
                lst.Add(new VCurve(88.5,50,1 ,-20.6960371301369));
                lst.Add(new VCurve(85.8,51.1,-1 ,-20.6960371301369));
                lst.Add(new VCurve(84.6,53.8,1 ,-20.6960371301369));
                lst.Add(new VCurve(85.8,56.6,-1 ,-20.6960371301369));
                lst.Add(new VCurve(88.5,57.7,1 ,-20.6960371301369));
                lst.Add(new VCurve(91.2,56.6,-1 ,-20.6960371301369));
                lst.Add(new VCurve(92.3,53.8,1 ,-20.6960371301369));
                lst.Add(new VClose());
                    break;
                // Body outline. It spans the full width from 0 to 100 between y 42.3 and 80.8,
                // with rounded corners. Outside that band it narrows to x 15.4 to 84.6, reaching y
                // 96.2 on one side and y 3.8 on the other. The corner from 61.5,3.8 to 84.6,26.9
                // is cut on a diagonal, running straight from 71.4,7.9 to 80.5,17.1.
                case 3:
                lst.Add(new VMove(100,53.8));
                lst.Add(new VLine(100,78.8));
                lst.Add(new VCurve(99.4,80.2,-1 ,20.6960371301369));
                lst.Add(new VCurve(98.1,80.8,1 ,20.6960371301368));
                lst.Add(new VLine(84.6,80.8));
                lst.Add(new VLine(84.6,90.4));
                lst.Add(new VCurve(82.9,94.5,0.300000000000008 ,20.696037130137));
                lst.Add(new VCurve(78.8,96.2,-0.300000000000008 ,20.6960371301371));
                lst.Add(new VLine(21.2,96.2));
                lst.Add(new VCurve(17.1,94.5,0.300000000000008 ,20.6960371301371));
                lst.Add(new VCurve(15.4,90.4,-0.300000000000008 ,20.6960371301368));
                lst.Add(new VLine(15.4,80.8));
                lst.Add(new VLine(1.9,80.8));
                lst.Add(new VCurve(0.6,80.2,-1 ,20.6960371301368));
                lst.Add(new VCurve(0,78.8,1 ,20.6960371301368));
                lst.Add(new VLine(0,53.8));
                lst.Add(new VCurve(3.4,45.7,-0.300000000000011 ,20.696037130137));
                lst.Add(new VCurve(11.5,42.3,0.300000000000011 ,20.6960371301371));
                lst.Add(new VLine(15.4,42.3));
                lst.Add(new VLine(15.4,9.6));
                lst.Add(new VCurve(17.1,5.5,0.300000000000011 ,20.6960371301368));
                lst.Add(new VCurve(21.2,3.8,-0.300000000000011 ,20.6960371301368));
                lst.Add(new VLine(61.5,3.8));
                lst.Add(new VCurve(66.8,5,-6.79999999999999 ,9.8));
                lst.Add(new VCurve(71.4,7.9,7 ,9.70000000000005));
                lst.Add(new VLine(80.5,17.1));
                lst.Add(new VCurve(83.4,21.6,-7 ,9.70000000000005));
                lst.Add(new VCurve(84.6,26.9,6.8 ,9.8));
                lst.Add(new VLine(84.6,42.3));
                lst.Add(new VLine(88.5,42.3));
                lst.Add(new VCurve(96.6,45.7,-0.300000000000004 ,20.696037130137));
                lst.Add(new VCurve(100,53.8,0.300000000000004 ,20.696037130137));
                lst.Add(new VClose());
                    break;
            }
            return lst;
        }

        /// <summary>
        /// Four paths, matching case labels 0 to 3.
        /// </summary>
        public override int Count { get { return 4; } }
    }
}
