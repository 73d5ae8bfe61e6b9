/*
 * Describes the SteamSquare brand icon as four closed subpaths that Vectors hands out one at a
 * time by index, with Count telling callers there are four. Every subpath starts with VMove,
 * returns to its starting point and ends with VClose, and each call builds new elements. Indices 0
 * and 3 loop around almost the same centre near (68.2, 33.9), in opposite directions. Index 2 runs
 * the rounded square frame, and on its left edge it detours inward around that same centre.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    
    public class SteamSquareSymbol:AVSymbol {
        
        
        public override SymbolCategories Category { 
            get { return SymbolCategories.BrandIcons; } 
        }
        
        public override Symbols Name { 
            get { return Symbols.SteamSquare; } 
        }

        /// <summary>
        /// Picks the subpath with a switch. An index outside 0 to 3, negative ones included,
        /// matches no case and yields an empty list rather than an exception.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> list = new List<IVElement>();
            switch (Index) {
                case 0: {
                    // This loop spans x 55.7 to 80.9 and y 21.2 to 46.4, about 12.6 out from
                    // (68.2, 33.8). It leaves the rightmost point toward smaller y, which is the
                    // opposite turn to index 3.
                    list.Add(new VMove(80.9, 33.8));
                    list.Add(new VCurve(77.1, 24.9, -0.1, -20.8));
                    list.Add(new VCurve(68.2, 21.2, 0.1, -20.6));
                    list.Add(new VCurve(59.3, 24.9, -0.1, -20.8));
                    list.Add(new VCurve(55.7, 33.8, 0.5, -20.6));
                    list.Add(new VCurve(59.3, 42.7, 0, -20.7));
                    list.Add(new VCurve(68.2, 46.4, 0, -20.7));
                    list.Add(new VCurve(77.1, 42.7, -0.1, -20.6));
                    list.Add(new VCurve(80.9, 33.8, 0.1, -20.8));
                    list.Add(new VClose());
                }
                break;
                case 1: {
                    // A closed shape at the lower left that runs from (41.1, 72.1) out to x 16.9
                    // and back. Its inner edge reaches (25.5, 59.5) by a straight segment.
                    list.Add(new VMove(41.1, 72.1));
                    list.Add(new VCurve(37.4, 81.2, 0.5, 20.8));
                    list.Add(new VCurve(28.3, 85, -0.1, 20.6));
                    list.Add(new VCurve(21.5, 83.1, 0.4, 14.2));
                    list.Add(new VCurve(16.9, 78.1, 0.5, 13.8));
                    list.Add(new VCurve(23.2, 80.7, 2.6, 1.1));
                    list.Add(new VCurve(31.1, 80.6, -0.3, -20.6));
                    list.Add(new VCurve(36.6, 74.9, -0.3, -20.6));
                    list.Add(new VCurve(36.5, 67.1, -0.3, -20.6));
                    list.Add(new VCurve(30.9, 61.7, -0.2, -21));
                    list.Add(new VLine(25.5, 59.5));
                    list.Add(new VCurve(28.3, 59.2, 3, 5.6));
                    list.Add(new VCurve(37.4, 62.9, 0.1, 20.6));
                    list.Add(new VCurve(41.1, 72.1, -0.5, 20.8));
                    list.Add(new VClose());
                }
                break;
                case 2: {
                    // The outer frame is the 0 to 100 square with its corners rounded over about
                    // 18.7 units. At (0, 71.3) the path leaves the left edge, swings right to
                    // (45.7, 73.8) and loops around (68.2, 33.9) at a radius of about 23.5 (x 44.7
                    // to 91.7). It then rejoins the left edge at (0, 49.2), so this one outline
                    // encloses the detour.
                    list.Add(new VMove(100, 18.7));
                    list.Add(new VLine(100, 81.2));
                    list.Add(new VCurve(94.5, 94.5, -0.1, 20.7));
                    list.Add(new VCurve(81.2, 100, 0.1, 20.7));
                    list.Add(new VLine(18.8, 100));
                    list.Add(new VCurve(5.5, 94.5, -0.1, 20.7));
                    list.Add(new VCurve(0, 81.2, 0.1, 20.7));
                    list.Add(new VLine(0, 71.3));
                    list.Add(new VLine(11.2, 75.8));
                    list.Add(new VCurve(17.3, 85.7, -0.2, -17.5));
                    list.Add(new VCurve(28.3, 89.6, 0, -17.8));
                    list.Add(new VCurve(40, 85, 0, -19.3));
                    list.Add(new VCurve(45.7, 73.8, 0.2, -19.3));
                    list.Add(new VLine(68.2, 57.4));
                    list.Add(new VCurve(84.8, 50.5, 0.2, -20.7));
                    list.Add(new VCurve(91.7, 33.9, 0, -20.7));
                    list.Add(new VCurve(84.8, 17.3, 0.2, -20.7));
                    list.Add(new VCurve(68.2, 10.4, -0.2, -20.7));
                    list.Add(new VCurve(51.7, 17.2, 0, -20.6));
                    list.Add(new VCurve(44.7, 33.7, 0, -20.4));
                    list.Add(new VLine(30.1, 54.6));
                    list.Add(new VCurve(28.3, 54.6, -17.8, -2.4));
                    list.Add(new VCurve(19.3, 57, 1, -13.8));
                    list.Add(new VLine(0, 49.2));
                    list.Add(new VLine(0, 18.7));
                    list.Add(new VCurve(5.5, 5.5, -0.1, 20.7));
                    list.Add(new VCurve(18.8, 0, 0.1, 20.7));
                    list.Add(new VLine(81.2, 0));
                    list.Add(new VCurve(94.5, 5.5, -0.1, 20.7));
                    list.Add(new VCurve(100, 18.7, 0.1, 20.7));
                    list.Add(new VClose());
                }
                break;
                case 3: {
                    // A larger loop around (68.2, 33.9), with a radius of about 15.7 (x 52.5 to
                    // 83.9). It starts at the right edge and moves toward larger y first.
                    list.Add(new VMove(83.9, 33.9));
                    list.Add(new VCurve(79.3, 45, 0, 20.8));
                    list.Add(new VCurve(68.2, 49.6, 0, 20.6));
                    list.Add(new VCurve(57.1, 45, 0.1, 20.7));
                    list.Add(new VCurve(52.5, 33.9, -0.1, 20.7));
                    list.Add(new VCurve(57.1, 22.8, 0, 20.6));
                    list.Add(new VCurve(68.2, 18.2, 0, 20.8));
                    list.Add(new VCurve(79.3, 22.8, 0.4, 20.7));
                    list.Add(new VCurve(83.9, 33.9, -0.4, 20.7));
                    list.Add(new VClose());
                }
                break;
            }
            return list;
        }

        /// <summary>
        /// Must match the number of cases in Vectors. If it were raised without adding a case, the
        /// new index would return an empty list.
        /// </summary>
        public override int Count {
            get { return 4; }
        }


    }

}
