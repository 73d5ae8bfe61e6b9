/*
 * Describes the filled sticky-note icon as two closed subpaths served by index through Vectors.
 * Count reports two, any other index gets an empty list, and each call builds new elements.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    
    public class StickyNoteSymbol:AVSymbol {
        
        
        public override SymbolCategories Category { 
            get { return SymbolCategories.MiscIcons; } 
        }
        
        public override Symbols Name { 
            get { return Symbols.StickyNote; } 
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> list = new List<IVElement>();
            switch (Index) {
                case 0: {
                    // The main body is the 0 to 100 square with rounded corners, minus the region
                    // beyond x 66.7 and y 66.7 at the lower right. The notch's inner corner is
                    // rounded between (72.9, 66.7) and (66.7, 72.9), and the path ends back at its
                    // start.
                    list.Add(new VMove(66.7, 72.9));
                    list.Add(new VLine(66.7, 100));
                    list.Add(new VLine(6.3, 100));
                    list.Add(new VCurve(1.8, 98.2, 0.3, 20.7));
                    list.Add(new VCurve(0, 93.7, -0.3, 20.7));
                    list.Add(new VLine(0, 6.2));
                    list.Add(new VCurve(1.8, 1.8, 0.3, 20.7));
                    list.Add(new VCurve(6.3, 0, -0.3, 20.7));
                    list.Add(new VLine(93.7, 0));
                    list.Add(new VCurve(98.2, 1.8, 0.3, 20.7));
                    list.Add(new VCurve(100, 6.2, -0.3, 20.7));
                    list.Add(new VLine(100, 66.7));
                    list.Add(new VLine(72.9, 66.7));
                    list.Add(new VCurve(68.5, 68.5, 0.3, -20.7));
                    list.Add(new VCurve(66.7, 72.9, -0.3, -20.7));
                    list.Add(new VClose());
                }
                break;
                case 1: {
                    // A corner flap that starts at (75, 75), leaving a gap of about 8.3 from the
                    // body's notch edges. It runs to (99.8, 75), follows a diagonal down to (75,
                    // 99.8) and returns to (75, 75) before VClose.
                    list.Add(new VMove(75, 75));
                    list.Add(new VLine(99.8, 75));
                    list.Add(new VCurve(95.6, 83.6, 4.5, 15.5));
                    list.Add(new VLine(83.6, 95.6));
                    list.Add(new VCurve(75, 99.8, -4.5, 15.5));
                    list.Add(new VLine(75, 75));
                    list.Add(new VClose());
                }
                break;
            }
            return list;
        }

        public override int Count {
            get { return 2; }
        }


    }

}
