/*
 * Builds an icon from two closed paths, a tall glyph and a block above it, each with corners drawn
 * as pairs of VCurve entries. Vectors returns one path per index, and Count reports two.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class InfoSymbol : AVSymbol
    {
        
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TextIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Info; }
        }
        
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> a = new List<IVElement>();
            switch (Index)
            {
                case 0:
                // Part 0 occupies x 27.3 to 72.7 and y 36.4 to 100. Its stem runs from x 36.4 to
                // 63.6, a ledge reaches out to x 27.3 in its top band down to y 54.5, and a foot
                // spans the full width from y 81.8.
                a.Add(new VMove(72.7,86.4));
a.Add(new VLine(72.7,95.5));
a.Add(new VCurve(71.4,98.7,-1,20.7));
a.Add(new VCurve(68.2,100,1,20.7));
a.Add(new VLine(31.8,100));
a.Add(new VCurve(28.6,98.7,-1,20.7));
a.Add(new VCurve(27.3,95.5,1,20.7));
a.Add(new VLine(27.3,86.4));
a.Add(new VCurve(28.6,83.2,-1,20.7));
a.Add(new VCurve(31.8,81.8,1,20.7));
a.Add(new VLine(36.4,81.8));
a.Add(new VLine(36.4,54.5));
a.Add(new VLine(31.8,54.5));
a.Add(new VCurve(28.6,53.2,-1,20.7));
a.Add(new VCurve(27.3,50,1,20.7));
a.Add(new VLine(27.3,40.9));
a.Add(new VCurve(28.6,37.7,-1,20.7));
a.Add(new VCurve(31.8,36.4,1,20.7));
a.Add(new VLine(59.1,36.4));
a.Add(new VCurve(62.3,37.7,-1,20.7));
a.Add(new VCurve(63.6,40.9,1,20.7));
a.Add(new VLine(63.6,81.8));
a.Add(new VLine(68.2,81.8));
a.Add(new VCurve(71.4,83.2,-1,20.7));
a.Add(new VCurve(72.7,86.4,1,20.7));
a.Add(new VClose());
 break;
 case 1:
 // Part 1 sits above part 0 at x 36.4 to 63.6 and y 0 to 22.7. This leaves a gap of 13.7 between
 // the two parts, from y 22.7 to 36.4.
 a.Add(new VMove(63.6,4.5));
a.Add(new VLine(63.6,18.2));
a.Add(new VCurve(62.3,21.4,-1,20.7));
a.Add(new VCurve(59.1,22.7,1,20.7));
a.Add(new VLine(40.9,22.7));
a.Add(new VCurve(37.7,21.4,-1,20.7));
a.Add(new VCurve(36.4,18.2,1,20.7));
a.Add(new VLine(36.4,4.5));
a.Add(new VCurve(37.7,1.3,-1,20.7));
a.Add(new VCurve(40.9,0,1,20.7));
a.Add(new VLine(59.1,0));
a.Add(new VCurve(62.3,1.3,-1,20.7));
a.Add(new VCurve(63.6,4.5,1,20.7));
a.Add(new VClose());
 break;
            }
            
            return a;
        }

        /// <summary>
        /// Must match cases 0 and 1 in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 2; }
        }
    }
}
