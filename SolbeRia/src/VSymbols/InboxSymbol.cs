/*
 * Describes an icon as two closed paths built from moves, lines and curves. Vectors returns the
 * path for one index, and Count reports how many indexes exist.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class InboxSymbol : AVSymbol
    {
        
        public override SymbolCategories Category
        {
            get { return SymbolCategories.MailIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Inbox; }
        }
        
        /// <summary>
        /// Each call builds a new list, so a caller may change the returned list without affecting
        /// later calls. An index other than 0 or 1 returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> a = new List<IVElement>();
            switch (Index)
            {
                case 0:
                // Part 0 spans x 12.8 to 87.2 and y 20.8 to 66.7. The run through (33.4,54.2),
                // (39.6,66.7) and (60.4,66.7) to (66.6,54.2) forms a notch below the y 54.2 edge.
                a.Add(new VMove(66.6,54.2));
a.Add(new VLine(87.2,54.2));
a.Add(new VCurve(87,53.6,-12.3,0.7));
a.Add(new VCurve(86.8,53.1,12.3,-0.7));
a.Add(new VLine(73,20.8));
a.Add(new VLine(27,20.8));
a.Add(new VLine(13.2,53.1));
a.Add(new VCurve(13,53.6,-23.7,-4.3));
a.Add(new VCurve(12.8,54.2,23.7,4.3));
a.Add(new VLine(33.4,54.2));
a.Add(new VLine(39.6,66.7));
a.Add(new VLine(60.4,66.7));
a.Add(new VClose());
 break;
 case 1:
 // Part 1 is the larger outline, covering the full width 0 to 100 and y 8.3 to 91.7, so part 0
 // sits inside it.
 a.Add(new VMove(100,56.1));
a.Add(new VLine(100,87.5));
a.Add(new VCurve(98.8,90.4,-1,20.7));
a.Add(new VCurve(95.8,91.7,1,20.7));
a.Add(new VLine(4.2,91.7));
a.Add(new VCurve(1.2,90.4,-1,20.7));
a.Add(new VCurve(0,87.5,1,20.7));
a.Add(new VLine(0,56.1));
a.Add(new VCurve(1.6,48.1,-1.6,9.8));
a.Add(new VLine(17.1,12.2));
a.Add(new VCurve(19.5,9.4,-4.3,15.9));
a.Add(new VCurve(22.9,8.3,5.2,14.5));
a.Add(new VLine(77.1,8.3));
a.Add(new VCurve(80.5,9.4,-5.2,14.5));
a.Add(new VCurve(82.9,12.2,4.3,15.9));
a.Add(new VLine(98.4,48.1));
a.Add(new VCurve(100,56.1,1.6,9.8));
a.Add(new VClose());
 break;
            }
            
            return a;
        }

        /// <summary>
        /// Must match the cases in Vectors, 0 and 1.
        /// </summary>
        public override int Count
        {
            get { return 2; }
        }
    }
}
