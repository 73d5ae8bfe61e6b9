/*
 * Supplies one vector icon as two closed outlines whose coordinates stay between 0 and 100.
 * Callers read Count for the number of parts, then call Vectors once per index from 0 to Count
 * minus 1 to get each part's move, line and close elements.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class Html5Symbol : AVSymbol
    {
        
        public override SymbolCategories Category
        {
            get { return SymbolCategories.BrandIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Html5; }
        }
        
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> a = new List<IVElement>();
            // An index with no matching case falls through the switch and yields an empty list
            // rather than throwing.
            switch (Index)
            {
                case 0:
                a.Add(new VMove(76.6,29.3));
a.Add(new VLine(77.6,18.4));
a.Add(new VLine(22.4,18.4));
a.Add(new VLine(25.3,51.8));
a.Add(new VLine(63.6,51.8));
a.Add(new VLine(62.2,66));
a.Add(new VLine(49.9,69.3));
a.Add(new VLine(37.6,66));
a.Add(new VLine(36.8,57.3));
a.Add(new VLine(25.9,57.3));
a.Add(new VLine(27.3,74.6));
a.Add(new VLine(49.9,80.9));
a.Add(new VLine(50.1,80.9));
a.Add(new VLine(50.1,80.8));
a.Add(new VLine(72.6,74.6));
a.Add(new VLine(75.7,40.6));
a.Add(new VLine(35.4,40.6));
a.Add(new VLine(34.5,29.3));
a.Add(new VLine(76.6,29.3));
a.Add(new VClose());
 break;
 case 1:
 // Part 1 is the widest outline, spanning x 6 to 94 and y 0 to 100, and every point of part 0 lies
 // inside that range.
 a.Add(new VMove(6,0));
a.Add(new VLine(94,0));
a.Add(new VLine(86,89.9));
a.Add(new VLine(49.9,100));
a.Add(new VLine(14,89.9));
a.Add(new VClose());
 break;
            }
            
            return a;
        }

        /// <summary>
        /// Must equal the number of cases in Vectors, here 0 and 1.
        /// </summary>
        public override int Count
        {
            get { return 2; }
        }
    }
}
