/*
 * Describes the stethoscope medical icon as two closed subpaths chosen by index in Vectors, with
 * Count reporting two. Index 0 is a small loop. Index 1 is the rest of the outline and ends in a
 * larger loop around the same point (83.3, 37.5), traced the other way round. Every subpath
 * returns to its start before VClose, and each call builds new elements.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    
    public class StethoscopeSymbol:AVSymbol {
        
        
        public override SymbolCategories Category { 
            get { return SymbolCategories.MedicalIcons; } 
        }
        
        public override Symbols Name { 
            get { return Symbols.Stethoscope; } 
        }

        /// <summary>
        /// Indices other than 0 and 1 match no case and return an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> list = new List<IVElement>();
            switch (Index) {
                case 0: {
                    // The small loop spans x 79.2 to 87.5 and y 33.3 to 41.7, a radius of about
                    // 4.2 around (83.3, 37.5). It leaves the rightmost point toward smaller y.
                    list.Add(new VMove(87.5, 37.5));
                    list.Add(new VCurve(86.3, 34.6, -1, -20.7));
                    list.Add(new VCurve(83.3, 33.3, 1, -20.7));
                    list.Add(new VCurve(80.4, 34.6, -1, -20.7));
                    list.Add(new VCurve(79.2, 37.5, 1, -20.7));
                    list.Add(new VCurve(80.4, 40.4, -1, -20.7));
                    list.Add(new VCurve(83.3, 41.7, 1, -20.7));
                    list.Add(new VCurve(86.3, 40.4, -1, -20.7));
                    list.Add(new VCurve(87.5, 37.5, 1, -20.7));
                    list.Add(new VClose());
                }
                break;
                case 1: {
                    // From the right of the large loop, the path drops to (87.5, 49.3) and runs
                    // down the tube at x 87.5 to y 75. It then curves through (58.3, 100) to the
                    // left tube at x 29.2.
                    list.Add(new VMove(95.8, 37.5));
                    list.Add(new VCurve(93.5, 44.7, 0.7, 16.2));
                    list.Add(new VCurve(87.5, 49.3, -0.1, 15.2));
                    list.Add(new VLine(87.5, 75));
                    list.Add(new VCurve(78.9, 92.7, -2.6, 23));
                    list.Add(new VCurve(58.3, 100, -1.9, 18.4));
                    list.Add(new VCurve(37.7, 92.7, 1.9, 18.4));
                    list.Add(new VCurve(29.2, 75, 2.6, 23));
                    list.Add(new VLine(29.2, 66.4));
                    // The outer side of the U-shaped part widens out to x 4.2, rises to y 8.3 and
                    // rounds a tip of radius about 8.3 centred near (16.7, 8.3).
                    list.Add(new VCurve(11.3, 58.1, 1.9, 17));
                    list.Add(new VCurve(4.2, 41.7, 2, 21));
                    list.Add(new VLine(4.2, 8.3));
                    list.Add(new VCurve(5.4, 5.4, -1, 20.7));
                    list.Add(new VCurve(8.3, 4.2, 1, 20.7));
                    list.Add(new VCurve(9.4, 4.3, -13.1, 4.6));
                    list.Add(new VCurve(12.4, 1.2, -0.4, 13.2));
                    list.Add(new VCurve(16.7, 0, 0, 13.8));
                    list.Add(new VCurve(22.6, 2.4, 0, 20.7));
                    list.Add(new VCurve(25, 8.3, 0, 20.7));
                    list.Add(new VCurve(22.6, 14.2, 0, 20.7));
                    list.Add(new VCurve(16.7, 16.7, 0, 20.7));
                    list.Add(new VCurve(12.5, 15.5, -2.2, 13.4));
                    // The inner edge dips from x 12.5 down to (33.3, 58.3) and rises to x 54.2,
                    // forming the inside of the U between the two tips.
                    list.Add(new VLine(12.5, 41.7));
                    list.Add(new VCurve(18.6, 53.5, -3.9, -24));
                    list.Add(new VCurve(33.3, 58.3, -2.6, -17.5));
                    list.Add(new VCurve(48, 53.5, 2.6, -17.5));
                    list.Add(new VCurve(54.2, 41.7, 3.9, -24));
                    list.Add(new VLine(54.2, 15.5));
                    // The second tip is a round end centred near (50, 8.3), nearly mirroring the
                    // first about x 33.3.
                    list.Add(new VCurve(50, 16.7, 2.2, 13.4));
                    list.Add(new VCurve(44.1, 14.2, 0, 20.7));
                    list.Add(new VCurve(41.7, 8.3, 0, 20.7));
                    list.Add(new VCurve(44.1, 2.4, 0, 20.7));
                    list.Add(new VCurve(50, 0, 0, 20.7));
                    list.Add(new VCurve(54.2, 1.2, 0, 13.8));
                    list.Add(new VCurve(57.3, 4.3, 0.4, 13.2));
                    list.Add(new VCurve(58.3, 4.2, 13.1, 4.6));
                    list.Add(new VCurve(61.3, 5.4, -1, 20.7));
                    list.Add(new VCurve(62.5, 8.3, 1, 20.7));
                    // The outer right side of the U runs back down to (37.5, 66.4). The inner side
                    // of the tube then goes down to (58.3, 91.7) and back up to (79.2, 49.3).
                    list.Add(new VLine(62.5, 41.7));
                    list.Add(new VCurve(55.3, 58.1, -2, 21));
                    list.Add(new VCurve(37.5, 66.4, -1.9, 17));
                    list.Add(new VLine(37.5, 75));
                    list.Add(new VCurve(43.6, 86.8, -3.9, -24));
                    list.Add(new VCurve(58.3, 91.7, -2.6, -17.5));
                    list.Add(new VCurve(73, 86.8, 2.6, -17.5));
                    list.Add(new VCurve(79.2, 75, 3.9, -24));
                    list.Add(new VLine(79.2, 49.3));
                    // Finishes over the top of the large loop, x 70.8 to 95.8 and radius 12.5
                    // around (83.3, 37.5). It runs from the leftmost point toward smaller y and
                    // back to the start at (95.8, 37.5), the opposite turn to index 0.
                    list.Add(new VCurve(73.1, 44.7, 0.1, 15.2));
                    list.Add(new VCurve(70.8, 37.5, -0.7, 16.2));
                    list.Add(new VCurve(74.5, 28.6, 0.3, 20.7));
                    list.Add(new VCurve(83.3, 25, -0.3, 20.7));
                    list.Add(new VCurve(92.2, 28.6, 0.3, 20.7));
                    list.Add(new VCurve(95.8, 37.5, -0.3, 20.7));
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
