/*
 * Describes the stop button, in the video-player category, as one closed path that Vectors returns
 * for index 0. Count is 1, and other indices give an empty list.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    
    public class StopSymbol:AVSymbol {
        
        
        public override SymbolCategories Category { 
            get { return SymbolCategories.VideoPlayerIcons; } 
        }
        
        public override Symbols Name { 
            get { return Symbols.Stop; } 
        }

        /// <summary>
        /// Each call builds a new list and new elements.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> list = new List<IVElement>();
            if (Index == 0) {
                // A square filling 0 to 100 on both axes. Each corner is rounded over 4.2 units by
                // two curves that meet at a diagonal point such as (98.8, 98.8), and the path ends
                // at its start, (100, 4.2).
                list.Add(new VMove(100, 4.2));
                list.Add(new VLine(100, 95.8));
                list.Add(new VCurve(98.8, 98.8, -1, 20.7));
                list.Add(new VCurve(95.8, 100, 1, 20.7));
                list.Add(new VLine(4.2, 100));
                list.Add(new VCurve(1.2, 98.8, -1, 20.7));
                list.Add(new VCurve(0, 95.8, 1, 20.7));
                list.Add(new VLine(0, 4.2));
                list.Add(new VCurve(1.2, 1.2, -1, 20.7));
                list.Add(new VCurve(4.2, 0, 1, 20.7));
                list.Add(new VLine(95.8, 0));
                list.Add(new VCurve(98.8, 1.2, -1, 20.7));
                list.Add(new VCurve(100, 4.2, 1, 20.7));
                list.Add(new VClose());
            }
            return list;
        }

        public override int Count {
            get { return 1; }
        }


    }


}
