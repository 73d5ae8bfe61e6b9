/*
 * Builds an icon from three closed paths: a large round outline of radius 50 about (50,50), a
 * small block near its top and a taller glyph below that block. Vectors returns the path for one
 * index and returns an empty list for any other index. Count says there are three.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class InfoCircleSymbol : AVSymbol
    {
        
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TextIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.InfoCircle; }
        }
        
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> a = new List<IVElement>();
            switch (Index)
            {
                case 0:
                // Part 0 spans x 33.3 to 66.7 and y 33.3 to 83.3. Its stem runs from x 41.7 to
                // 58.3. It widens left to x 33.3 in its top band up to y 47.9, and to the full
                // width in its bottom band from y 68.7.
                a.Add(new VMove(66.7,81.2));
a.Add(new VLine(66.7,70.8));
a.Add(new VCurve(66.1,69.3,2.8,-20.7));
a.Add(new VCurve(64.6,68.7,-2.8,-20.7));
a.Add(new VLine(58.3,68.7));
a.Add(new VLine(58.3,35.4));
a.Add(new VCurve(57.7,33.9,2.8,-20.7));
a.Add(new VCurve(56.2,33.3,-2.8,-20.7));
a.Add(new VLine(35.4,33.3));
a.Add(new VCurve(33.9,33.9,2.8,-20.7));
a.Add(new VCurve(33.3,35.4,-2.8,-20.7));
a.Add(new VLine(33.3,45.8));
a.Add(new VCurve(33.9,47.3,2.8,-20.7));
a.Add(new VCurve(35.4,47.9,-2.8,-20.7));
a.Add(new VLine(41.7,47.9));
a.Add(new VLine(41.7,68.7));
a.Add(new VLine(35.4,68.7));
a.Add(new VCurve(33.9,69.3,2.8,-20.7));
a.Add(new VCurve(33.3,70.8,-2.8,-20.7));
a.Add(new VLine(33.3,81.2));
a.Add(new VCurve(33.9,82.7,2.8,-20.7));
a.Add(new VCurve(35.4,83.3,-2.8,-20.7));
a.Add(new VLine(64.6,83.3));
a.Add(new VCurve(66.1,82.7,2.8,-20.7));
a.Add(new VCurve(66.7,81.2,-2.8,-20.7));
a.Add(new VClose());
 break;
 case 1:
 // Part 1 is a rounded block from x 41.7 to 58.3 and y 10.4 to 25. It is centred on x 50 and
 // leaves a gap above part 0's top at y 33.3.
 a.Add(new VMove(58.3,22.9));
a.Add(new VLine(58.3,12.5));
a.Add(new VCurve(57.7,11,2.8,-20.7));
a.Add(new VCurve(56.2,10.4,-2.8,-20.7));
a.Add(new VLine(43.8,10.4));
a.Add(new VCurve(42.3,11,2.8,-20.7));
a.Add(new VCurve(41.7,12.5,-2.8,-20.7));
a.Add(new VLine(41.7,22.9));
a.Add(new VCurve(42.3,24.4,2.8,-20.7));
a.Add(new VCurve(43.8,25,-2.8,-20.7));
a.Add(new VLine(56.2,25));
a.Add(new VCurve(57.7,24.4,2.8,-20.7));
a.Add(new VCurve(58.3,22.9,-2.8,-20.7));
a.Add(new VClose());
 break;
 case 2:
 // The twelve VCurve endpoints lie every 30 degrees on a circle of radius 50 about (50,50). At 30
 // degrees, 50 + 50 × cos 30° ≈ 93.3 and 50 + 50 × sin 30° = 75, close to the listed (93.3,75.1).
 a.Add(new VMove(100,50));
a.Add(new VCurve(93.3,75.1,0.6,13.5));
a.Add(new VCurve(75.1,93.3,0,13.1));
a.Add(new VCurve(50,100,-0.6,13.5));
a.Add(new VCurve(24.9,93.3,0.6,13.5));
a.Add(new VCurve(6.7,75.1,0,13.1));
a.Add(new VCurve(0,50,-0.6,13.5));
a.Add(new VCurve(6.7,24.9,0.6,13.5));
a.Add(new VCurve(24.9,6.7,0,13.1));
a.Add(new VCurve(50,0,-0.6,13.5));
a.Add(new VCurve(75.1,6.7,0.6,13.5));
a.Add(new VCurve(93.3,24.9,0,13.1));
a.Add(new VCurve(100,50,-0.6,13.5));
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
