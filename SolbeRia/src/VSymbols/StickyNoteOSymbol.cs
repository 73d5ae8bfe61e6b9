/*
 * Describes the outlined sticky-note icon as three closed subpaths served by index through
 * Vectors, with Count reporting three. Index 2 is the outer edge, index 1 is the inner edge traced
 * the other way round, and index 0 is a small corner piece. Each subpath returns to its start
 * before VClose.
 */
using System;
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols {
    
    public class StickyNoteOSymbol:AVSymbol {
        
        public override SymbolCategories Category { 
            get { return SymbolCategories.MiscIcons; } 
        }
        
        public override Symbols Name { 
            get { return Symbols.StickyNoteO; } 
        }

        /// <summary>
        /// Any index other than 0, 1 or 2 returns an empty list. Every call builds new elements.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> list = new List<IVElement>();
            switch (Index) {
                case 0: {
                    // A small piece inside the lower right, bounded by x = 75, y = 75 and a
                    // diagonal from (77.7, 89.7) to (89.7, 77.7).
                    list.Add(new VMove(91.1, 75));
                    list.Add(new VLine(75, 75));
                    list.Add(new VLine(75, 91.1));
                    list.Add(new VCurve(77.7, 89.7, 15.1, -10.5));
                    list.Add(new VLine(89.7, 77.7));
                    list.Add(new VCurve(91.1, 75, -15.1, -10.5));
                    list.Add(new VClose());
                }
                break;
                case 1: {
                    // The inner edge is the rectangle from 8.3 to 91.7, with its lower right
                    // corner replaced by a notch whose inner corner is rounded between (66.7,
                    // 72.9) and (72.9, 66.7). It runs along the right edge toward smaller y first,
                    // the opposite direction to index 2.
                    list.Add(new VMove(72.9, 66.7));
                    list.Add(new VLine(91.7, 66.7));
                    list.Add(new VLine(91.7, 8.3));
                    list.Add(new VLine(8.3, 8.3));
                    list.Add(new VLine(8.3, 91.7));
                    list.Add(new VLine(66.7, 91.7));
                    list.Add(new VLine(66.7, 72.9));
                    list.Add(new VCurve(68.5, 68.5, 0.3, 20.7));
                    list.Add(new VCurve(72.9, 66.7, -0.3, 20.7));
                    list.Add(new VClose());
                }
                break;
                case 2: {
                    // The outer edge is the 0 to 100 square with its corners rounded over about
                    // 6.2 units. The lower right corner is different: it is cut diagonally from
                    // (100, 72.9) to (72.9, 100).
                    list.Add(new VMove(100, 6.2));
                    list.Add(new VLine(100, 72.9));
                    list.Add(new VCurve(98.7, 78.6, -6.8, 9.8));
                    list.Add(new VCurve(95.6, 83.6, 7, 9.7));
                    list.Add(new VLine(83.6, 95.6));
                    list.Add(new VCurve(78.6, 98.7, -7, 9.7));
                    list.Add(new VCurve(72.9, 100, 6.8, 9.8));
                    list.Add(new VLine(6.3, 100));
                    list.Add(new VCurve(1.8, 98.2, 0.3, 20.7));
                    list.Add(new VCurve(0, 93.7, -0.3, 20.7));
                    list.Add(new VLine(0, 6.2));
                    list.Add(new VCurve(1.8, 1.8, 0.3, 20.7));
                    list.Add(new VCurve(6.3, 0, -0.3, 20.7));
                    list.Add(new VLine(93.7, 0));
                    list.Add(new VCurve(98.2, 1.8, 0.3, 20.7));
                    list.Add(new VCurve(100, 6.2, -0.3, 20.7));
                    list.Add(new VClose());
                }
                break;
            }
            return list;
        }

        /// <summary>
        /// Matches the three cases in Vectors, so callers that loop from 0 to Count - 1 ask for
        /// each subpath once.
        /// </summary>
        public override int Count {
            get { return 3; }
        }



    }
}
