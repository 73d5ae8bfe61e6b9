/*
 * Builds an icon from four closed paths: a lower frame, a round outline, a small corner block and
 * a rounded square covering the whole 0 to 100 grid. Vectors returns the path for one index and an
 * empty list for any other. Count reports four.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class InstagramSymbol : AVSymbol
    {
        
        public override SymbolCategories Category
        {
            get { return SymbolCategories.BrandIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Instagram; }
        }
        
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> a = new List<IVElement>();
            switch (Index)
            {
                case 0:
                // Part 0 lies between x 11.1 and 88.7 and between y 42.3 and 88.5. Its top edge
                // leaves the straight run at x 79.9 and x 20.3 and bends through (50.1,81), about
                // 11.7 past part 1's lowest point at y 69.3.
                a.Add(new VMove(88.7,84.5));
a.Add(new VLine(88.7,42.3));
a.Add(new VLine(79.9,42.3));
a.Add(new VCurve(81.2,50.8,-0.7,7.7));
a.Add(new VCurve(77,66,0.4,13.9));
a.Add(new VCurve(65.7,77,-0.4,13.2));
a.Add(new VCurve(50.1,81,-0.8,13.1));
a.Add(new VCurve(28.1,72.2,0.3,20.2));
a.Add(new VCurve(19,50.8,0.4,21.2));
a.Add(new VCurve(20.3,42.3,0.7,7.7));
a.Add(new VLine(11.1,42.3));
a.Add(new VLine(11.1,84.5));
a.Add(new VCurve(12.3,87.3,1.4,-20.7));
a.Add(new VCurve(15.1,88.5,-1.4,-20.7));
a.Add(new VLine(84.7,88.5));
a.Add(new VCurve(87.5,87.3,-0.1,-20.3));
a.Add(new VCurve(88.7,84.5,-1,-21.1));
a.Add(new VClose());
 break;
 case 1:
 // Part 1 is a closed curve through eight points about (50.1,49.8). It reaches x 30 and 70.2 and y
 // 30.3 and 69.3, so it stays roughly 20 units from that centre.
 a.Add(new VMove(70.2,49.8));
a.Add(new VCurve(64.3,36,-0.4,-21.2));
a.Add(new VCurve(50.1,30.3,-0.5,-20.2));
a.Add(new VCurve(35.9,36,0.3,-20.2));
a.Add(new VCurve(30,49.8,0.4,-21.2));
a.Add(new VCurve(35.9,63.6,-0.4,-21.2));
a.Add(new VCurve(50.1,69.3,-0.3,-20.2));
a.Add(new VCurve(64.3,63.6,0.5,-20.2));
a.Add(new VCurve(70.2,49.8,0.4,-21.2));
a.Add(new VClose());
 break;
 case 2:
 // Part 2 is a small rounded block from x 68.4 to 88.7 and y 11.1 to 30.9, clear of part 1 and of
 // part 0's top at y 42.3.
 a.Add(new VMove(88.7,26.4));
a.Add(new VLine(88.7,15.6));
a.Add(new VCurve(87.4,12.5,-0.7,-20.3));
a.Add(new VCurve(84.2,11.1,-0.4,-21.1));
a.Add(new VLine(72.9,11.1));
a.Add(new VCurve(69.7,12.5,0.4,-21.1));
a.Add(new VCurve(68.4,15.6,0.7,-20.3));
a.Add(new VLine(68.4,26.4));
a.Add(new VCurve(69.7,29.6,0.7,-20.7));
a.Add(new VCurve(72.9,30.9,-0.7,-20.7));
a.Add(new VLine(84.2,30.9));
a.Add(new VCurve(87.4,29.6,0.7,-20.7));
a.Add(new VCurve(88.7,26.4,-0.7,-20.7));
a.Add(new VClose());
 break;
 case 3:
 // Part 3 is the full 0 to 100 square with each corner replaced by curves that start 12.8 units in
 // from the sides.
 a.Add(new VMove(100,12.8));
a.Add(new VLine(100,87.2));
a.Add(new VCurve(96.2,96.2,-0.4,20.7));
a.Add(new VCurve(87.2,100,0.4,20.7));
a.Add(new VLine(12.8,100));
a.Add(new VCurve(3.8,96.2,-0.4,20.7));
a.Add(new VCurve(0,87.2,0.4,20.7));
a.Add(new VLine(0,12.8));
a.Add(new VCurve(3.8,3.8,-0.4,20.7));
a.Add(new VCurve(12.8,0,0.4,20.7));
a.Add(new VLine(87.2,0));
a.Add(new VCurve(96.2,3.8,-0.4,20.7));
a.Add(new VCurve(100,12.8,0.4,20.7));
a.Add(new VClose());
 break;
            }
            
            return a;
        }

        public override int Count
        {
            get { return 4; }
        }
    }
}
