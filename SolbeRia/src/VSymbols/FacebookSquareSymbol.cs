/*
 * Supplies the FacebookSquare symbol in the BrandIcons category as one element list, built anew
 * for Index 0 on each Vectors call; any other index gives an empty list. It shares every element
 * from VLine(69, 100) to VLine(53.4, 100) with FacebookOfficialSymbol. The only difference is how
 * far the corner curves reach along each edge.
 */
#region Using

using System;
using System.Collections.Generic;

#endregion

namespace SolbeRia.Art.VSymbols {
    public class FacebookSquareSymbol : AVSymbol {
        #region elements
        public override SymbolCategories Category {
            get { return SymbolCategories.BrandIcons; }
        }

        public override SolbeRia.Art.Symbols Name {
            get { return Symbols.FacebookSquare; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            var Descriptors = new List<IVElement>();
            switch(Index) {
                case 0: {
                        // Corners here cover 18.8 (18.7 on some edges) on each axis instead of
                        // FacebookOfficialSymbol's 5.5: from (81.2, 0), two VCurves reach (100,
                        // 18.7).
                        Descriptors.Add(new VMove(81.2, 0));
		                Descriptors.Add(new VCurve(94.5, 5.5, -0.1, 20.7));
		                Descriptors.Add(new VCurve(100, 18.7, 0.1, 20.7));
		                Descriptors.Add(new VLine(100, 81.2));
		                Descriptors.Add(new VCurve(94.5, 94.5, -0.1, 20.7));
		                Descriptors.Add(new VCurve(81.2, 100, 0.1, 20.7));
		                // From x = 69 on the y = 100 edge, the sequence runs inward and comes back
		                // to y = 100 only at (53.4, 100).
		                Descriptors.Add(new VLine(69, 100));
		                Descriptors.Add(new VLine(69, 61.3));
		                Descriptors.Add(new VLine(82, 61.3));
		                Descriptors.Add(new VLine(83.9, 46.2));
		                Descriptors.Add(new VLine(69, 46.2));
		                Descriptors.Add(new VLine(69, 36.5));
		                Descriptors.Add(new VCurve(70.5, 31.1, 11.8, 17.3));
		                Descriptors.Add(new VCurve(76.5, 29.2, -18, 20.8));
		                Descriptors.Add(new VLine(84.4, 29.2));
		                Descriptors.Add(new VLine(84.4, 15.7));
		                Descriptors.Add(new VCurve(72.9, 15.1, -14.4, -3.3));
		                Descriptors.Add(new VCurve(58.7, 20.3, 5.1, -20.3));
		                Descriptors.Add(new VCurve(53.4, 35, -7.2, -20.6));
		                Descriptors.Add(new VLine(53.4, 46.2));
		                Descriptors.Add(new VLine(40.4, 46.2));
		                Descriptors.Add(new VLine(40.4, 61.3));
		                Descriptors.Add(new VLine(53.4, 61.3));
		                Descriptors.Add(new VLine(53.4, 100));
		                Descriptors.Add(new VLine(18.8, 100));
		                Descriptors.Add(new VCurve(5.5, 94.5, -0.1, 20.7));
		                Descriptors.Add(new VCurve(0, 81.2, 0.1, 20.7));
		                Descriptors.Add(new VLine(0, 18.7));
		                Descriptors.Add(new VCurve(5.5, 5.5, -0.1, 20.7));
		                Descriptors.Add(new VCurve(18.8, 0, 0.1, 20.7));
                        // An explicit VLine back to (81.2, 0) precedes VClose.
                        Descriptors.Add(new VLine(81.2, 0));
                        Descriptors.Add(new VClose());
                        break;
                    }
            }
            return Descriptors;
        }

        /// <summary>
        /// One matches the single case 0 in Vectors.
        /// </summary>
        public override int Count {
            get { return 1; }
        }
        #endregion
    }
}
