/*
 * Describes the step-forward button, in the video-player category, as one closed path handed out
 * for index 0. Count is 1, and any other index gets an empty list.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    
        

    public class StepForwardSymbol:AVSymbol {
        
        public override SymbolCategories Category { 
            get { return SymbolCategories.VideoPlayerIcons; } 
        }
        
        public override Symbols Name { 
            get { return Symbols.StepForward; } 
        }

        /// <summary>
        /// The first two numbers of every element equal 100 minus the matching ones in
        /// StepBackwardSymbol, which is a half-turn about (50, 50). So the bar sits between x 66.5
        /// and 83.1, and the wedge's wide edge lies at x 16.9. The other two numbers match as well,
        /// except in the two curves where the path meets the bar near y 50.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> list = new List<IVElement>();
            if (Index == 0) {
                list.Add(new VMove(19.8, 98.8));
                list.Add(new VCurve(17.8, 99.6, 21.7, 30.3));
                list.Add(new VCurve(16.9, 97.5, -19.7, 28.3));
                list.Add(new VLine(16.9, 2.5));
                list.Add(new VCurve(17.8, 0.4, 19.7, 28.3));
                list.Add(new VCurve(19.8, 1.2, -21.7, 30.3));
                list.Add(new VLine(65.7, 47.1));
                list.Add(new VCurve(66.5, 48.3, -1.7, 9.1));
                list.Add(new VLine(66.5, 4.5));
                list.Add(new VCurve(67.8, 1.6, -1, 20.7));
                list.Add(new VCurve(70.7, 0.4, 1, 20.7));
                list.Add(new VLine(78.9, 0.4));
                list.Add(new VCurve(81.8, 1.6, -1, 20.7));
                list.Add(new VCurve(83.1, 4.5, 1, 20.7));
                list.Add(new VLine(83.1, 95.5));
                list.Add(new VCurve(81.8, 98.4, -1, 20.7));
                list.Add(new VCurve(78.9, 99.6, 1, 20.7));
                list.Add(new VLine(70.7, 99.6));
                list.Add(new VCurve(67.8, 98.4, -1, 20.7));
                list.Add(new VCurve(66.5, 95.5, 1, 20.7));
                list.Add(new VLine(66.5, 51.7));
                list.Add(new VCurve(65.7, 52.9, -1.9, 6.6));
                // The path ends at (65.7, 52.9), not at its start, so this VClose draws the last
                // segment back to (19.8, 98.8).
                list.Add(new VClose());
            }
            return list;
        }

        public override int Count {
            get { return 1; }
        }


    }

}
