/*
 * Supplies the Star symbol, in the rating-icon category, as one closed outline that Vectors
 * returns for index 0. Count is 1, so callers that walk indices from 0 to Count - 1 ask only for
 * index 0; any other index gets an empty list.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    
    public class StarSymbol:AVSymbol {
        

        public override SymbolCategories Category {
            get { return SymbolCategories.RatingIcons; }
        }

        public override Symbols Name {
            get { return Symbols.Star; }
        }

        /// <summary>
        /// Builds a new list and new elements on every call, so a caller may change the result
        /// without affecting later calls.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> list = new List<IVElement>();
            if (Index == 0) {
                // Traces five outer tips and five inner corners, nearly mirrored about x = 50. The
                // top tip is near (50, 2.3), the side tips are at (0, 39.3) and (100, 39.3), and
                // the inner corner below the middle is at (50, 82.8). The path ends back at (100,
                // 39.3) before VClose.
                list.Add(new VMove(100, 39.3));
                list.Add(new VCurve(98.4, 42.2, -14.6, 19.2));
                list.Add(new VLine(76.6, 63.4));
                list.Add(new VLine(81.8, 93.5));
                list.Add(new VCurve(81.9, 94.7, -14.8, 3.2));
                list.Add(new VCurve(81.2, 96.8, 4.4, 16.1));
                list.Add(new VCurve(79.4, 97.7, -3.5, 25.4));
                list.Add(new VCurve(77, 97, -6.4, 13.1));
                list.Add(new VLine(50, 82.8));
                list.Add(new VLine(23, 97));
                list.Add(new VCurve(20.6, 97.7, 8.7, 12.4));
                list.Add(new VCurve(18.7, 96.8, 5, 25.3));
                list.Add(new VCurve(18.1, 94.7, -4.4, 16.1));
                list.Add(new VCurve(18.2, 93.5, -20.3, 3));
                list.Add(new VLine(23.4, 63.4));
                list.Add(new VLine(1.5, 42.2));
                list.Add(new VCurve(0, 39.3, 15.6, 17.9));
                list.Add(new VCurve(3.4, 36.5, -17.6, 39.5));
                list.Add(new VLine(33.5, 32.1));
                list.Add(new VLine(47.1, 4.8));
                list.Add(new VCurve(50, 2.3, 14, 30.1));
                list.Add(new VCurve(52.9, 4.8, -14, 30.1));
                list.Add(new VLine(66.5, 32.1));
                list.Add(new VLine(96.6, 36.5));
                list.Add(new VCurve(100, 39.3, 17.6, 39.5));
                list.Add(new VClose());
            }
            return list;
        }

        public override int Count {
            get { return 1; }
        }


    }

}
