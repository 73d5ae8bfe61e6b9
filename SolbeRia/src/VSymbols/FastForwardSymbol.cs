/*
 * Supplies the FastForward symbol in the VideoPlayerIcons category as one element list of 33
 * elements, counting VClose. The list is built anew for Index 0 on each Vectors call, and any
 * other index returns an empty list. Element for element, its first two arguments are (100 - x,
 * 100 - y) of FastBackwardSymbol's, so the two symbols are rotations of each other through (50,
 * 50). The last two arguments do not all follow that rule.
 */
#region Using

using System;
using System.Collections.Generic;

#endregion

namespace SolbeRia.Art.VSymbols {
    public class FastForwardSymbol : AVSymbol {
        #region elements
        public override SymbolCategories Category {
            get { return SymbolCategories.VideoPlayerIcons; }
        }

        public override SolbeRia.Art.Symbols Name {
            get { return Symbols.FastForward; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            var Descriptors = new List<IVElement>();
            switch(Index) {
                case 0: {
                        // Starts at (2.5, 92.1), which is FastBackwardSymbol's first point (97.5,
                        // 7.9) with each value taken from 100.
                        Descriptors.Add(new VMove(2.5, 92.1));
                        Descriptors.Add(new VCurve(0.7, 92.9, 21.7, 30.3));
                        Descriptors.Add(new VCurve(0, 91.1, -19.7, 28.3));
                        Descriptors.Add(new VLine(0, 8.9));
		                Descriptors.Add(new VCurve(0.7, 7.1, 19.7, 28.3));
		                Descriptors.Add(new VCurve(2.5, 7.9, -21.7, 30.3));
		                // The VLines toward (42.1, 47.5) and (85, 47.5) lead into the vertical
		                // edges at x = 42.9 and x = 85.7, which again stand 42.8 apart.
		                Descriptors.Add(new VLine(42.1, 47.5));
		                Descriptors.Add(new VCurve(42.9, 48.5, -1.7, 9.1));
		                Descriptors.Add(new VLine(42.9, 8.9));
		                Descriptors.Add(new VCurve(43.6, 7.1, 19.7, 28.3));
		                Descriptors.Add(new VCurve(45.4, 7.9, -21.7, 30.3));
		                Descriptors.Add(new VLine(85, 47.5));
		                Descriptors.Add(new VCurve(85.7, 48.5, -1.7, 9.1));
		                // The block between x = 85.7 and x = 100 spans y from 7.1 to 92.9. Each of
		                // its corners is formed by two VCurves covering 3.6 on both axes, for
		                // example (100, 89.3) to (98.9, 91.8) to (96.4, 92.9).
		                Descriptors.Add(new VLine(85.7, 10.7));
		                Descriptors.Add(new VCurve(86.8, 8.2, -1, 20.7));
		                Descriptors.Add(new VCurve(89.3, 7.1, 1, 20.7));
		                Descriptors.Add(new VLine(96.4, 7.1));
		                Descriptors.Add(new VCurve(98.9, 8.2, -1, 20.7));
		                Descriptors.Add(new VCurve(100, 10.7, 1, 20.7));
		                Descriptors.Add(new VLine(100, 89.3));
		                Descriptors.Add(new VCurve(98.9, 91.8, -1, 20.7));
		                Descriptors.Add(new VCurve(96.4, 92.9, 1, 20.7));
		                Descriptors.Add(new VLine(89.3, 92.9));
		                Descriptors.Add(new VCurve(86.8, 91.8, -1, 20.7));
		                Descriptors.Add(new VCurve(85.7, 89.3, 1, 20.7));
		                Descriptors.Add(new VLine(85.7, 51.5));
		                Descriptors.Add(new VCurve(85, 52.5, -1.9, 6.6));
		                Descriptors.Add(new VLine(45.4, 92.1));
		                Descriptors.Add(new VCurve(43.6, 92.9, 21.7, 30.3));
		                Descriptors.Add(new VCurve(42.9, 91.1, -19.7, 28.3));
		                Descriptors.Add(new VLine(42.9, 51.5));
		                // The last element ends at (42.1, 52.5), not at the VMove point, and
		                // VClose follows directly.
		                Descriptors.Add(new VCurve(42.1, 52.5, -1.9, 6.6));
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
