/*
 * Supplies a plus sign inside a rounded square frame as three closed vector paths on a 0–100 grid.
 * A caller reads Count, then calls Vectors once for each index from 0 to Count-1. Each call builds
 * a new list that starts with a VMove and ends with a VClose. Index 0 is the plus, index 1 is the
 * inner edge of the frame and index 2 is its outer edge, so the frame band is 9.1 units wide on
 * every side (0 to 9.1 and 90.9 to 100).
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class PlusSquareOSymbol : AVSymbol
    {
        /// <summary>
        /// Category and Name are constants, so every instance reports the same pair whichever path
        /// is requested.
        /// </summary>
        public override SymbolCategories Category { get { return SymbolCategories.FormControlIcons; } }

        public override Symbols Name { get { return Symbols.PlusSquareO; } }
  
        /// <summary>
        /// Builds the path for one index from literal coordinates. An index with no case label
        /// matches nothing in the switch and comes back as an empty list rather than an exception.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> lst = new List<IVElement>();
            switch (Index)
            {
                // The plus has arms from 18.2 to 81.8 on both axes, 9 units thick (45.5 to 54.5).
                // Each arm tip is a short straight end with two rounded corners: 81.8,47.7 to
                // 81.8,52.3, then curving through 81.2,53.9 to 79.5,54.5. It runs the same way
                // round as index 2.
                case 0:
                lst.Add(new VMove(81.8,47.7));
                lst.Add(new VLine(81.8,52.3));
                lst.Add(new VCurve(81.2,53.9,2.8023858266649 ,20.6960371301375));
                lst.Add(new VCurve(79.5,54.5,-2.80238582666493 ,20.696037130137));
                lst.Add(new VLine(54.5,54.5));
                lst.Add(new VLine(54.5,79.5));
                lst.Add(new VCurve(53.9,81.2,2.80238582666493 ,20.696037130137));
                lst.Add(new VCurve(52.3,81.8,-2.80238582666456 ,20.696037130137));
                lst.Add(new VLine(47.7,81.8));
                lst.Add(new VCurve(46.1,81.2,2.80238582666456 ,20.696037130137));
                lst.Add(new VCurve(45.5,79.5,-2.80238582666456 ,20.696037130137));
                lst.Add(new VLine(45.5,54.5));
                lst.Add(new VLine(20.5,54.5));
                lst.Add(new VCurve(18.8,53.9,2.8023858266649 ,20.6960371301371));
                lst.Add(new VCurve(18.2,52.3,-2.80238582666493 ,20.6960371301371));
                lst.Add(new VLine(18.2,47.7));
                lst.Add(new VCurve(18.8,46.1,2.8023858266649 ,20.6960371301371));
                lst.Add(new VCurve(20.5,45.5,-2.80238582666493 ,20.6960371301371));
                lst.Add(new VLine(45.5,45.5));
                lst.Add(new VLine(45.5,20.5));
                lst.Add(new VCurve(46.1,18.8,2.80238582666493 ,20.6960371301371));
                lst.Add(new VCurve(47.7,18.2,-2.80238582666456 ,20.6960371301368));
                lst.Add(new VLine(52.3,18.2));
                lst.Add(new VCurve(53.9,18.8,2.8023858266649 ,20.6960371301368));
                lst.Add(new VCurve(54.5,20.5,-2.80238582666493 ,20.6960371301368));
                lst.Add(new VLine(54.5,45.5));
                lst.Add(new VLine(79.5,45.5));
                lst.Add(new VCurve(81.2,46.1,2.8023858266649 ,20.6960371301371));
                lst.Add(new VCurve(81.8,47.7,-2.80238582666493 ,20.6960371301371));
                lst.Add(new VClose());
                    break;
                // Inner edge of the frame, 9.1 to 90.9 with rounded corners. It is traced the
                // opposite way round to index 2: this path goes along x=90.9 toward smaller y,
                // while index 2 goes along x=100 toward larger y. Under a nonzero-winding fill,
                // that reversal is what leaves the inside of this path unfilled, with the plus
                // drawn inside that opening. Reversing this path would fill the whole square.
                case 1:
                lst.Add(new VMove(90.9,79.5));
                lst.Add(new VLine(90.9,20.5));
                lst.Add(new VCurve(87.6,12.4,-0.180000000000092 ,-20.6960371301375));
                lst.Add(new VCurve(79.5,9.1,0.179999999999962 ,-20.6960371301371));
                lst.Add(new VLine(20.5,9.1));
                lst.Add(new VCurve(12.4,12.4,-0.180000000000092 ,-20.6960371301368));
                lst.Add(new VCurve(9.1,20.5,0.180000000000092 ,-20.696037130137));
                lst.Add(new VLine(9.1,79.5));
                lst.Add(new VCurve(12.4,87.6,-0.180000000000092 ,-20.696037130137));
                lst.Add(new VCurve(20.5,90.9,0.180000000000092 ,-20.6960371301369));
                lst.Add(new VLine(79.5,90.9));
                lst.Add(new VCurve(87.6,87.6,-0.180000000000092 ,-20.6960371301368));
                lst.Add(new VCurve(90.9,79.5,0.180000000000092 ,-20.6960371301368));
                lst.Add(new VClose());
                    break;
                // Outer edge covering the full 0–100 square. Each corner is rounded from 20.5
                // along each side, passing through 6,6 or 94,94 at the corner.
                case 2:
                lst.Add(new VMove(100 ,20.5));
                lst.Add(new VLine(100 ,79.5));
                lst.Add(new VCurve(94 ,94 ,-0.0900000000000034 ,20.6960371301368));
                lst.Add(new VCurve(79.5,100 ,0.0900000000000034 ,20.6960371301368));
                lst.Add(new VLine(20.5,100));
                lst.Add(new VCurve(6 ,94 ,-0.0900000000000034 ,20.6960371301369));
                lst.Add(new VCurve(0 ,79.5,0.0900000000000034 ,20.6960371301369));
                lst.Add(new VLine(0 ,20.5));
                lst.Add(new VCurve(6 ,6 ,-0.0900000000000034 ,20.6960371301369));
                lst.Add(new VCurve(20.5,0 ,0.0900000000000034 ,20.6960371301369));
                lst.Add(new VLine(79.5,0));
                lst.Add(new VCurve(94 ,6 ,-0.0900000000000034 ,20.6960371301368));
                lst.Add(new VCurve(100 ,20.5,0.0900000000000034 ,20.6960371301367));
                lst.Add(new VClose());
                    break;
            }
            return lst;
        }

        /// <summary>
        /// Equals the number of case labels in Vectors, so adding or removing a path means changing
        /// both.
        /// </summary>
        public override int Count { get { return 3; } }
    }
}
