/*
 * Supplies a solid rounded square with a plus cut out of it, as two closed vector paths on a 0–100
 * grid. Callers read Count and request each index from 0 to Count-1 through Vectors. Vectors
 * builds a new list on every call, from a VMove to a VClose. Index 0 is the plus and index 1 is
 * the square around it.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class PlusSquareSymbol : AVSymbol
    {
        /// <summary>
        /// Grouped under MedicalIcons, while the outlined PlusSquareOSymbol is grouped under
        /// FormControlIcons.
        /// </summary>
        public override SymbolCategories Category { get { return SymbolCategories.MedicalIcons; } }

        public override Symbols Name { get { return Symbols.PlusSquare; } }
  
        /// <summary>
        /// Any index other than 0 or 1 matches no case and returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> lst = new List<IVElement>();
            switch (Index)
            {
                // Plus with arms from 16.7 to 83.3, 16.6 units thick (41.7 to 58.3). It runs along
                // x=83.3 toward smaller y, which is the opposite direction to the square at index
                // 1. Under a nonzero-winding fill, this leaves a plus-shaped hole in the square
                // instead of adding to it.
                case 0:
                lst.Add(new VMove(83.3,54.2));
                lst.Add(new VLine(83.3,45.8));
                lst.Add(new VCurve(82.1,42.9,-1 ,-20.6960371301371));
                lst.Add(new VCurve(79.2,41.7,1 ,-20.6960371301371));
                lst.Add(new VLine(58.3,41.7));
                lst.Add(new VLine(58.3,20.8));
                lst.Add(new VCurve(57.1,17.9,-1 ,-20.6960371301368));
                lst.Add(new VCurve(54.2,16.7,1 ,-20.6960371301368));
                lst.Add(new VLine(45.8,16.7));
                lst.Add(new VCurve(42.9,17.9,-1 ,-20.6960371301368));
                lst.Add(new VCurve(41.7,20.8,1 ,-20.6960371301368));
                lst.Add(new VLine(41.7,41.7));
                lst.Add(new VLine(20.8,41.7));
                lst.Add(new VCurve(17.9,42.9,-1 ,-20.6960371301368));
                lst.Add(new VCurve(16.7,45.8,1 ,-20.6960371301368));
                lst.Add(new VLine(16.7,54.2));
                lst.Add(new VCurve(17.9,57.1,-1 ,-20.6960371301368));
                lst.Add(new VCurve(20.8,58.3,1 ,-20.6960371301368));
                lst.Add(new VLine(41.7,58.3));
                lst.Add(new VLine(41.7,79.2));
                lst.Add(new VCurve(42.9,82.1,-1 ,-20.6960371301368));
                lst.Add(new VCurve(45.8,83.3,1 ,-20.6960371301368));
                lst.Add(new VLine(54.2,83.3));
                lst.Add(new VCurve(57.1,82.1,-1 ,-20.6960371301368));
                lst.Add(new VCurve(58.3,79.2,1 ,-20.6960371301368));
                lst.Add(new VLine(58.3,58.3));
                lst.Add(new VLine(79.2,58.3));
                lst.Add(new VCurve(82.1,57.1,-1 ,-20.6960371301368));
                lst.Add(new VCurve(83.3,54.2,1 ,-20.6960371301368));
                lst.Add(new VClose());
                    break;
                // The square spans 0 to 100. Its corners are rounded from about 18.7 along each
                // side and pass through 5.5,5.5 and 94.5,94.5 at the corners.
                case 1:
                lst.Add(new VMove(100,18.7));
                lst.Add(new VLine(100,81.2));
                lst.Add(new VCurve(94.5,94.5,-0.1 ,20.6960371301369));
                lst.Add(new VCurve(81.2,100,0.1 ,20.6960371301368));
                lst.Add(new VLine(18.8,100));
                lst.Add(new VCurve(5.5,94.5,-0.1 ,20.6960371301371));
                lst.Add(new VCurve(0,81.2,0.1 ,20.6960371301371));
                lst.Add(new VLine(0,18.7));
                lst.Add(new VCurve(5.5,5.5,-0.1 ,20.6960371301371));
                lst.Add(new VCurve(18.8,0,0.1 ,20.6960371301371));
                lst.Add(new VLine(81.2,0));
                lst.Add(new VCurve(94.5,5.5,-0.1 ,20.6960371301368));
                lst.Add(new VCurve(100,18.7,0.1 ,20.6960371301367));
                lst.Add(new VClose());
                    break;
            }
            return lst;
        }

        /// <summary>
        /// Matches the two case labels in Vectors.
        /// </summary>
        public override int Count { get { return 2; } }
    }
}
