/*
 * Supplies a power symbol as two closed vector paths on a 0–100 grid: an open ring, and a bar that
 * passes through the ring's gap. Callers read Count and call Vectors for each index below it. Each
 * call returns a new list starting with a VMove and ending with a VClose, and any other index
 * returns an empty list. Both parts are laid out around the point 50,53.8, which is the ring's
 * centre and where the bar ends.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class PowerOffSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.TechIcons; } }

        public override Symbols Name { get { return Symbols.PowerOff; } }
  
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> lst = new List<IVElement>();
            switch (Index)
            {
                // Ring with an outer radius of 46.2 and an inner radius of 30.8 around 50,53.8
                // (96.2-50 and 80.8-50). It is drawn as one outline in four stages. First it
                // follows the outer edge from 96.2,53.8 through 50,100 to 22.3,17. A rounded end
                // then takes it to 31.6,29.3. It comes back along the inner edge through 50,84.6
                // to 68.4,29.3. A second rounded end brings it to 77.7,17. This leaves a gap
                // between about x 31.6 and 68.4 for the bar.
                case 0:
                lst.Add(new VMove(96.2,53.8));
                lst.Add(new VCurve(92.5,71.8,0.180000000000001 ,10.3));
                lst.Add(new VCurve(82.6,86.5,1.49999999999999 ,9.60319614233507));
                lst.Add(new VCurve(67.9,96.3,-1.49999999999999 ,9.60319614233513));
                lst.Add(new VCurve(50,100,-0.180000000000001 ,10.3));
                lst.Add(new VCurve(32.1,96.3,0.180000000000001 ,10.3));
                lst.Add(new VCurve(17.4,86.5,1.49999999999999 ,9.60319614233513));
                lst.Add(new VCurve(7.5,71.8,-1.49999999999999 ,9.60319614233513));
                lst.Add(new VCurve(3.8,53.8,-0.179999999999997 ,10.3));
                lst.Add(new VCurve(8.7,33.2,0.300000000000001 ,11.8));
                lst.Add(new VCurve(22.3,17,-0.300000000000001 ,11.9));
                lst.Add(new VCurve(28,15.5,0.300000000000011 ,20.3));
                lst.Add(new VCurve(33.1,18.5,0.0100000000000007 ,21.4999999999999));
                lst.Add(new VCurve(34.5,24.2,-0.100000000000001 ,20.8999999999998));
                lst.Add(new VCurve(31.6,29.3,0.100000000000001 ,20.5));
                lst.Add(new VCurve(22.4,40.1,0.699999999999999 ,-11.7));
                lst.Add(new VCurve(19.2,53.8,-0.300000000000004 ,-11.8));
                lst.Add(new VCurve(21.7,65.8,0.300000000000011 ,-10.3));
                lst.Add(new VCurve(28.2,75.6,1.4 ,-9.60319614233486));
                lst.Add(new VCurve(38.1,82.2,-1.4 ,-9.60319614233474));
                lst.Add(new VCurve(50,84.6,-0.300000000000011 ,-10.3));
                lst.Add(new VCurve(61.9,82.2,0.300000000000011 ,-10.3));
                lst.Add(new VCurve(71.8,75.6,1.4 ,-9.60319614233486));
                lst.Add(new VCurve(78.3,65.8,-1.4 ,-9.60319614233476));
                lst.Add(new VCurve(80.8,53.8,-0.300000000000011 ,-10.3));
                lst.Add(new VCurve(77.6,40.1,0.300000000000011 ,-11.8));
                lst.Add(new VCurve(68.4,29.3,-0.700000000000008 ,-11.7));
                lst.Add(new VCurve(65.5,24.2,-0.100000000000001 ,20.5));
                lst.Add(new VCurve(66.9,18.5,0.100000000000001 ,20.8999999999999));
                lst.Add(new VCurve(72,15.5,-0.300000000000011 ,21.6));
                lst.Add(new VCurve(77.7,17,0.399999999999999 ,20.6));
                lst.Add(new VCurve(91.3,33.2,0.300000000000004 ,11.9));
                lst.Add(new VCurve(96.2,53.8,-0.300000000000004 ,11.8));
                lst.Add(new VClose());
                    break;
                // Bar 15.4 units wide (42.3 to 57.7) with semicircular ends of radius 7.7 centred
                // at 50,7.7 and 50,46.2. It therefore spans y 0 to 53.8, stopping at the ring's
                // centre.
                case 1:
                lst.Add(new VMove(57.7,7.7));
                lst.Add(new VLine(57.7,46.2));
                lst.Add(new VCurve(55.4,51.6,-1 ,20.6960371301367));
                lst.Add(new VCurve(50,53.8,1 ,20.6960371301367));
                lst.Add(new VCurve(44.6,51.6,-1 ,20.6960371301367));
                lst.Add(new VCurve(42.3,46.2,1 ,20.6960371301367));
                lst.Add(new VLine(42.3,7.7));
                lst.Add(new VCurve(44.6,2.3,-1 ,20.6960371301367));
                lst.Add(new VCurve(50,0,1 ,20.6960371301367));
                lst.Add(new VCurve(55.4,2.3,-1 ,20.6960371301367));
                lst.Add(new VCurve(57.7,7.7,1 ,20.6960371301367));
                lst.Add(new VClose());
                    break;
            }
            return lst;
        }

        /// <summary>
        /// Two paths, matching the two case labels in Vectors.
        /// </summary>
        public override int Count { get { return 2; } }
    }
}
