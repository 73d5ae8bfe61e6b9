/*
 * Builds an icon from three closed paths stacked top to bottom: a peaked top, a row of columns and
 * a base slab. Vectors returns one path per index, and Count reports three.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class InstitutionSymbol : AVSymbol
    {
        
        public override SymbolCategories Category
        {
            get { return SymbolCategories.MapIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Institution; }
        }
        
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> a = new List<IVElement>();
            switch (Index)
            {
                case 0:
                // Part 0 rises from the line y 23.3 to a peak at (50,3.3). Below that line it
                // forms a band down to y 33.3, which narrows to x 6.7 through 93.3 below y 30.
                a.Add(new VMove(50,3.3));
a.Add(new VLine(100,23.3));
a.Add(new VLine(100,30));
a.Add(new VLine(93.3,30));
a.Add(new VCurve(92.3,32.3,-2.2,21.8));
a.Add(new VCurve(89.7,33.3,-0.1,19.6));
a.Add(new VLine(10.3,33.3));
a.Add(new VCurve(7.7,32.3,0.1,19.6));
a.Add(new VCurve(6.7,30,2.2,21.8));
a.Add(new VLine(0,30));
a.Add(new VLine(0,23.3));
a.Add(new VClose());
 break;
 case 1:
 // The outline zigzags between y 36.7 and y 76.7. The enclosed area is therefore four columns 13.4
 // wide (13.3 to 26.7, 33.3 to 46.7, 53.3 to 66.7 and 73.3 to 86.7) with gaps of 6.6. A strip from
 // y 76.7 to 83.3 joins the columns.
 a.Add(new VMove(13.3,36.7));
a.Add(new VLine(26.7,36.7));
a.Add(new VLine(26.7,76.7));
a.Add(new VLine(33.3,76.7));
a.Add(new VLine(33.3,36.7));
a.Add(new VLine(46.7,36.7));
a.Add(new VLine(46.7,76.7));
a.Add(new VLine(53.3,76.7));
a.Add(new VLine(53.3,36.7));
a.Add(new VLine(66.7,36.7));
a.Add(new VLine(66.7,76.7));
a.Add(new VLine(73.3,76.7));
a.Add(new VLine(73.3,36.7));
a.Add(new VLine(86.7,36.7));
a.Add(new VLine(86.7,76.7));
a.Add(new VLine(89.7,76.7));
a.Add(new VCurve(92.3,77.7,0.1,19.6));
a.Add(new VCurve(93.3,80,2.2,21.8));
a.Add(new VLine(93.3,83.3));
a.Add(new VLine(6.7,83.3));
a.Add(new VLine(6.7,80));
a.Add(new VCurve(7.7,77.7,-2.2,21.8));
a.Add(new VCurve(10.3,76.7,-0.1,19.6));
a.Add(new VLine(13.3,76.7));
a.Add(new VLine(13.3,36.7));
a.Add(new VClose());
 break;
 case 2:
 // Part 2 is the full-width bottom slab from y 86.7 to 96.7, sitting 3.4 below part 1's lowest
 // edge.
 a.Add(new VMove(96.4,86.7));
a.Add(new VCurve(98.9,87.7,0.1,19.6));
a.Add(new VCurve(100,90,2.2,21.8));
a.Add(new VLine(100,96.7));
a.Add(new VLine(0,96.7));
a.Add(new VLine(0,90));
a.Add(new VCurve(1.1,87.7,-2.2,21.8));
a.Add(new VCurve(3.6,86.7,-0.1,19.6));
a.Add(new VLine(96.4,86.7));
a.Add(new VClose());
 break;
            }
            
            return a;
        }

        /// <summary>
        /// Must match cases 0 to 2 in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 3; }
        }
    }
}
