/*
 * Builds an icon from five closed paths: a pointed shape at the left edge and four horizontal
 * bars. Vectors returns one path per index, and Count reports five. Each rounded corner is drawn
 * as two consecutive VCurve entries.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class IndentSymbol : AVSymbol
    {
        
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TextEditorIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Indent; }
        }
        
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> a = new List<IVElement>();
            switch (Index)
            {
                case 0:
                // Part 0 lies at the left edge, from x 0 to 19.6 and y 32.1 to 67.9. It narrows to
                // its tip at (19.6,50), midway between those y limits.
                a.Add(new VMove(19.6,50));
a.Add(new VCurve(19.1,51.3,2.8,20.7));
a.Add(new VLine(3.1,67.4));
a.Add(new VCurve(1.8,67.9,-2.8,20.7));
a.Add(new VCurve(0.5,67.3,-1,20.7));
a.Add(new VCurve(0,66.1,1,20.7));
a.Add(new VLine(0,33.9));
a.Add(new VCurve(0.5,32.7,-1,20.7));
a.Add(new VCurve(1.8,32.1,1,20.7));
a.Add(new VCurve(3.1,32.6,2.8,20.7));
a.Add(new VLine(19.1,48.7));
a.Add(new VCurve(19.6,50,-2.8,20.7));
a.Add(new VClose());
 break;
 case 1:
 // Parts 1 to 4 are bars 14.3 units tall. Part 1 covers y 75 to 89.3 and part 4 covers y 10.7 to
 // 25, and both run the full width from 0 to 100.
 a.Add(new VMove(100,76.8));
a.Add(new VLine(100,87.5));
a.Add(new VCurve(99.5,88.8,-1,20.7));
a.Add(new VCurve(98.2,89.3,1,20.7));
a.Add(new VLine(1.8,89.3));
a.Add(new VCurve(0.5,88.8,-1,20.7));
a.Add(new VCurve(0,87.5,1,20.7));
a.Add(new VLine(0,76.8));
a.Add(new VCurve(0.5,75.5,-1,20.7));
a.Add(new VCurve(1.8,75,1,20.7));
a.Add(new VLine(98.2,75));
a.Add(new VCurve(99.5,75.5,-1,20.7));
a.Add(new VCurve(100,76.8,1,20.7));
a.Add(new VClose());
 break;
 case 2:
 // Parts 2 and 3 start at x 35.7 instead of 0, so part 0, whose tip is at x 19.6, stays clear of
 // them. Their y ranges, 53.6 to 67.9 and 32.1 to 46.4, keep a step of about 21.4 between bar tops
 // at 10.7, 32.1, 53.6 and 75.
 a.Add(new VMove(100,55.4));
a.Add(new VLine(100,66.1));
a.Add(new VCurve(99.5,67.3,-1,20.7));
a.Add(new VCurve(98.2,67.9,1,20.7));
a.Add(new VLine(37.5,67.9));
a.Add(new VCurve(36.2,67.3,-1,20.7));
a.Add(new VCurve(35.7,66.1,1,20.7));
a.Add(new VLine(35.7,55.4));
a.Add(new VCurve(36.2,54.1,-1,20.7));
a.Add(new VCurve(37.5,53.6,1,20.7));
a.Add(new VLine(98.2,53.6));
a.Add(new VCurve(99.5,54.1,-1,20.7));
a.Add(new VCurve(100,55.4,1,20.7));
a.Add(new VClose());
 break;
 case 3:
 a.Add(new VMove(100,33.9));
a.Add(new VLine(100,44.6));
a.Add(new VCurve(99.5,45.9,-1,20.7));
a.Add(new VCurve(98.2,46.4,1,20.7));
a.Add(new VLine(37.5,46.4));
a.Add(new VCurve(36.2,45.9,-1,20.7));
a.Add(new VCurve(35.7,44.6,1,20.7));
a.Add(new VLine(35.7,33.9));
a.Add(new VCurve(36.2,32.7,-1,20.7));
a.Add(new VCurve(37.5,32.1,1,20.7));
a.Add(new VLine(98.2,32.1));
a.Add(new VCurve(99.5,32.7,-1,20.7));
a.Add(new VCurve(100,33.9,1,20.7));
a.Add(new VClose());
 break;
 case 4:
 a.Add(new VMove(100,12.5));
a.Add(new VLine(100,23.2));
a.Add(new VCurve(99.5,24.5,-1,20.7));
a.Add(new VCurve(98.2,25,1,20.7));
a.Add(new VLine(1.8,25));
a.Add(new VCurve(0.5,24.5,-1,20.7));
a.Add(new VCurve(0,23.2,1,20.7));
a.Add(new VLine(0,12.5));
a.Add(new VCurve(0.5,11.2,-1,20.7));
a.Add(new VCurve(1.8,10.7,1,20.7));
a.Add(new VLine(98.2,10.7));
a.Add(new VCurve(99.5,11.2,-1,20.7));
a.Add(new VCurve(100,12.5,1,20.7));
a.Add(new VClose());
 break;
            }
            
            return a;
        }

        /// <summary>
        /// Must match cases 0 to 4 in Vectors; adding a part means adding a case and raising this
        /// value.
        /// </summary>
        public override int Count
        {
            get { return 5; }
        }
    }
}
