/*
 * Supplies the FastBackward symbol in the VideoPlayerIcons category as one element list of 33
 * elements, counting VClose. The list is rebuilt for Index 0 on each Vectors call, and any other
 * index returns an empty list. Its first two arguments are FastForwardSymbol's rotated through the
 * centre: element for element, (x, y) here equals (100 - x, 100 - y) there, as with (97.5, 7.9)
 * against (2.5, 92.1). The last two arguments do not all follow that rule.
 */
#region Using

using System;
using System.Collections.Generic;

#endregion

namespace SolbeRia.Art.VSymbols {
    public class FastBackwardSymbol : AVSymbol {
        #region elements
        public override SymbolCategories Category {
            get { return SymbolCategories.VideoPlayerIcons; }
        }

        public override SolbeRia.Art.Symbols Name {
            get { return Symbols.FastBackward; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            var Descriptors = new List<IVElement>();
            switch(Index) {
                case 0: {
                        // Starts at (97.5, 7.9). The last element before VClose ends at (57.9,
                        // 47.5), not back at this point.
                        Descriptors.Add(new VMove(97.5, 7.9));
                        Descriptors.Add(new VCurve(99.3, 7.1, 21.7, 30.3));
                        Descriptors.Add(new VCurve(100, 8.9, -19.7, 28.3));
                        Descriptors.Add(new VLine(100, 91.1));
		                Descriptors.Add(new VCurve(99.3, 92.9, 19.7, 28.3));
		                Descriptors.Add(new VCurve(97.5, 92.1, -21.7, 30.3));
		                // The runs down to the vertical edges at x = 57.1 and x = 14.3 repeat the
		                // same shape 42.8 apart, through (57.9, 52.5) and (15, 52.5).
		                Descriptors.Add(new VLine(57.9, 52.5));
		                Descriptors.Add(new VCurve(57.1, 51.5, 4.3, 10.2));
		                Descriptors.Add(new VLine(57.1, 91.1));
		                Descriptors.Add(new VCurve(56.4, 92.9, 19.7, 28.3));
		                Descriptors.Add(new VCurve(54.6, 92.1, -21.7, 30.3));
		                Descriptors.Add(new VLine(15, 52.5));
		                Descriptors.Add(new VCurve(14.3, 51.5, 4.3, 10.2));
		                // The block between x = 0 and x = 14.3 spans y from 7.1 to 92.9. Each of
		                // its corners is formed by two VCurves covering 3.6 on both axes, for
		                // example (14.3, 89.3) to (13.2, 91.8) to (10.7, 92.9).
		                Descriptors.Add(new VLine(14.3, 89.3));
		                Descriptors.Add(new VCurve(13.2, 91.8, -1, 20.7));
		                Descriptors.Add(new VCurve(10.7, 92.9, 1, 20.7));
		                Descriptors.Add(new VLine(3.6, 92.9));
		                Descriptors.Add(new VCurve(1.1, 91.8, -1, 20.7));
		                Descriptors.Add(new VCurve(0, 89.3, 1, 20.7));
		                Descriptors.Add(new VLine(0, 10.7));
		                Descriptors.Add(new VCurve(1.1, 8.2, -1, 20.7));
		                Descriptors.Add(new VCurve(3.6, 7.1, 1, 20.7));
		                Descriptors.Add(new VLine(10.7, 7.1));
		                Descriptors.Add(new VCurve(13.2, 8.2, -1, 20.7));
		                Descriptors.Add(new VCurve(14.3, 10.7, 1, 20.7));
		                Descriptors.Add(new VLine(14.3, 48.5));
		                Descriptors.Add(new VCurve(15, 47.5, -0.8, 12.6));
		                Descriptors.Add(new VLine(54.6, 7.9));
		                Descriptors.Add(new VCurve(56.4, 7.1, 21.7, 30.3));
		                Descriptors.Add(new VCurve(57.1, 8.9, -19.7, 28.3));
		                Descriptors.Add(new VLine(57.1, 48.5));
		                Descriptors.Add(new VCurve(57.9, 47.5, -0.8, 12.6));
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
