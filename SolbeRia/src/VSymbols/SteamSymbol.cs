/*
 * Describes the Steam brand icon as four closed subpaths served by index through Vectors, with
 * Count reporting four. Each call builds new elements, and every subpath returns to its start
 * point before VClose. Indices 0 and 2 are loops around nearly the same point near (74.7, 32.5),
 * traced in opposite directions. Index 3 is the large outline, and its upper right also follows a
 * circle around that point.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    
     public class SteamSymbol:AVSymbol {
        
        public override SymbolCategories Category { 
            get { return SymbolCategories.BrandIcons; } 
        }
        
        public override Symbols Name { 
            get { return Symbols.Steam; } 
        }

        /// <summary>
        /// Switches on the index. Values outside 0 to 3 fall through every case and return the
        /// empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> list = new List<IVElement>();
            switch (Index) {
                case 0: {
                    // The smaller loop spans x 61 to 88.3 and y 18.9 to 46.1, about 13.7 out from
                    // (74.7, 32.5). It leaves the rightmost point toward larger y.
                    list.Add(new VMove(88.3, 32.5));
                    list.Add(new VCurve(84.3, 42.1, 0, 20.7));
                    list.Add(new VCurve(74.7, 46.1, 0, 20.7));
                    list.Add(new VCurve(65, 42.1, 0, 20.7));
                    list.Add(new VCurve(61, 32.5, 0, 20.7));
                    list.Add(new VCurve(65, 22.9, 0, 20.7));
                    list.Add(new VCurve(74.7, 18.9, 0, 20.7));
                    list.Add(new VCurve(84.3, 22.9, 0, 20.7));
                    list.Add(new VCurve(88.3, 32.5, 0, 20.7));
                    list.Add(new VClose());
                }
                break;
                case 1: {
                    // A piece near the lower left. From (45.3, 73.9) it curves round to (28.3,
                    // 60.3) and runs straight to (34.2, 62.6). It then follows an inner arc down
                    // to (19, 80.4) and returns to the start along the outer arc.
                    list.Add(new VMove(45.3, 73.9));
                    list.Add(new VCurve(41.2, 64, 0.2, -20.7));
                    list.Add(new VCurve(31.4, 59.9, -0.2, -20.7));
                    list.Add(new VCurve(28.3, 60.3, -0.6, -5.5));
                    list.Add(new VLine(34.2, 62.6));
                    list.Add(new VCurve(40.3, 68.6, 0.3, 20.6));
                    list.Add(new VCurve(40.3, 77, 0, 21));
                    list.Add(new VCurve(34.4, 83.1, 0.2, 20.8));
                    list.Add(new VCurve(25.9, 83.1, 0.1, 20.7));
                    list.Add(new VCurve(22.4, 81.8, -16.3, 0.4));
                    list.Add(new VCurve(19, 80.4, 17.2, 0));
                    list.Add(new VCurve(24.1, 85.8, -0.5, -13.5));
                    list.Add(new VCurve(31.4, 87.8, -0.6, -14.2));
                    list.Add(new VCurve(41.2, 83.8, 0.2, -20.7));
                    list.Add(new VCurve(45.3, 73.9, -0.2, -20.7));
                    list.Add(new VClose());
                }
                break;
                case 2: {
                    // The wider loop spans x 57.5 to 91.6, about 17 out from (74.6, 32.5). It is
                    // traced from the rightmost point toward smaller y, the opposite direction to
                    // index 0.
                    list.Add(new VMove(91.6, 32.5));
                    list.Add(new VCurve(86.6, 20.5, -0.1, -20.7));
                    list.Add(new VCurve(74.6, 15.5, 0.1, -20.7));
                    list.Add(new VCurve(62.5, 20.5, 0.1, -20.7));
                    list.Add(new VCurve(57.5, 32.5, 0.1, -20.7));
                    list.Add(new VCurve(62.5, 44.6, 0.2, -20.8));
                    list.Add(new VCurve(74.6, 49.6, -0.2, -20.6));
                    list.Add(new VCurve(86.6, 44.6, -0.1, -20.6));
                    list.Add(new VCurve(91.6, 32.5, -0.2, -20.8));
                    list.Add(new VClose());
                }
                break;
                case 3: {
                    // Outer body. From (100, 32.5) the path circles the lower right of (74.6,
                    // 32.5), runs down and left to (50.2, 75.7), and rounds the bottom near (31.4,
                    // 92.9). It then follows the left edge from (0, 72.8) to (0, 48.8), climbs
                    // back through (49.2, 32.3) and passes over the top of the circle to its
                    // start.
                    list.Add(new VMove(100, 32.5));
                    list.Add(new VCurve(92.6, 50.5, 0.1, 20.8));
                    list.Add(new VCurve(74.6, 57.9, 0.1, 20.7));
                    list.Add(new VLine(50.2, 75.7));
                    list.Add(new VCurve(44.1, 87.9, -0.5, 19.3));
                    list.Add(new VCurve(31.4, 92.9, -0.1, 19.5));
                    list.Add(new VCurve(19.4, 88.6, 0.2, 17.8));
                    list.Add(new VCurve(12.8, 77.9, 0.3, 17.5));
                    list.Add(new VLine(0, 72.8));
                    list.Add(new VLine(0, 48.8));
                    list.Add(new VLine(21.7, 57.6));
                    list.Add(new VCurve(31.4, 54.9, -0.5, 14));
                    list.Add(new VCurve(33.3, 55, -13, 2.1));
                    list.Add(new VLine(49.2, 32.3));
                    list.Add(new VCurve(56.7, 14.5, -0.1, 20.6));
                    list.Add(new VCurve(74.6, 7.1, 0.1, 20.5));
                    list.Add(new VCurve(92.6, 14.6, -0.1, 20.7));
                    list.Add(new VCurve(100, 32.5, 0.1, 20.7));
                    list.Add(new VClose());
                }
                break;
            }
            return list;
        }

        /// <summary>
        /// Matches the four cases in Vectors. Callers that loop up to Count would get an empty list
        /// for any extra index.
        /// </summary>
        public override int Count {
            get { return 4; }
        }


    

    }

}
