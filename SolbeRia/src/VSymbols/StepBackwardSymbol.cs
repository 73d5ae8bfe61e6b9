/*
 * Describes the step-backward button, in the video-player category, as a single closed path that
 * Vectors returns for index 0. Count is 1, and any other index returns an empty list.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    
     public class StepBackwardSymbol:AVSymbol {
        
        public override SymbolCategories Category { 
            get { return SymbolCategories.VideoPlayerIcons; } 
        }
        
        public override Symbols Name { 
            get { return Symbols.StepBackward; } 
        }

        /// <summary>
        /// Each call builds a new list and new elements.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> list = new List<IVElement>();
            if (Index == 0) {
                // Starts at the wedge's upper right tip and runs down the edge at x 83.1 from y
                // 2.5 to 97.5. It slants back to the bar at (34.3, 52.9), then traces the bar
                // between x 16.9 and 33.5 over y 0.4 to 99.6 with rounded corners, and rejoins the
                // wedge at (34.3, 47.1). The last point differs from the start, so VClose supplies
                // the closing segment back to (80.2, 1.2).
                list.Add(new VMove(80.2, 1.2));
                list.Add(new VCurve(82.2, 0.4, 21.7, 30.3));
                list.Add(new VCurve(83.1, 2.5, -19.7, 28.3));
                list.Add(new VLine(83.1, 97.5));
                list.Add(new VCurve(82.2, 99.6, 19.7, 28.3));
                list.Add(new VCurve(80.2, 98.8, -21.7, 30.3));
                list.Add(new VLine(34.3, 52.9));
                list.Add(new VCurve(33.5, 51.7, 4.3, 10.2));
                list.Add(new VLine(33.5, 95.5));
                list.Add(new VCurve(32.2, 98.4, -1, 20.7));
                list.Add(new VCurve(29.3, 99.6, 1, 20.7));
                list.Add(new VLine(21.1, 99.6));
                list.Add(new VCurve(18.2, 98.4, -1, 20.7));
                list.Add(new VCurve(16.9, 95.5, 1, 20.7));
                list.Add(new VLine(16.9, 4.5));
                list.Add(new VCurve(18.2, 1.6, -1, 20.7));
                list.Add(new VCurve(21.1, 0.4, 1, 20.7));
                list.Add(new VLine(29.3, 0.4));
                list.Add(new VCurve(32.2, 1.6, -1, 20.7));
                list.Add(new VCurve(33.5, 4.5, 1, 20.7));
                list.Add(new VLine(33.5, 48.3));
                list.Add(new VCurve(34.3, 47.1, -0.8, 12.6));
                list.Add(new VClose());
            }
            return list;
        }

        public override int Count {
            get { return 1; }
        }

    }

}
