/*
 * Supplies the Eyedropper symbol in the ArtIcons category as two element lists, built freshly on
 * each Vectors call for the index requested. Index 0 yields one long sequence that mixes VLine and
 * VCurve elements. Index 1 yields a small sequence made only of VLine elements. Count reports two,
 * so callers request both.
 */
#region Using

using System;
using System.Collections.Generic;

#endregion

namespace SolbeRia.Art.VSymbols {
    public class EyedropperSymbol : AVSymbol {
        #region elements
        public override SymbolCategories Category {
            get { return SymbolCategories.ArtIcons; }
        }

        public override SolbeRia.Art.Symbols Name {
            get { return Symbols.Eyedropper; }
        }

        /// <summary>
        /// Any Index other than 0 or 1 returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            var Descriptors = new List<IVElement>();
            switch(Index) {
                // Case 0 starts at (94.8, 5.2), and its last VCurve returns there. Its first two
                // arguments touch all four edges of the 0 to 100 range: (100, 17.9), (82.1, 0),
                // (0, 96.4) and (3.6, 100).
                case 0: {
                        Descriptors.Add(new VMove(94.8, 5.2));
                        Descriptors.Add(new VCurve(100, 17.9, 0.1, 20.7));
                        Descriptors.Add(new VCurve(94.8, 30.5, 0.1, 20.9));
                        Descriptors.Add(new VLine(82.2, 42.9));
                        Descriptors.Add(new VLine(88, 48.7));
                        Descriptors.Add(new VCurve(88.6, 50, 2.5, 20.7));
                        Descriptors.Add(new VCurve(88, 51.3, -2.5, 20.7));
                        Descriptors.Add(new VLine(76.3, 63));
                        Descriptors.Add(new VCurve(75, 63.6, 2.5, 20.7));
                        Descriptors.Add(new VCurve(73.7, 63, -2.5, 20.7));
                        Descriptors.Add(new VLine(67.9, 57.1));
                        // This VLine from (67.9, 57.1) to (34.2, 90.8) and the later one from
                        // (9.2, 65.8) to (42.9, 32.1) run parallel. Each moves exactly 33.7 on
                        // both axes.
                        Descriptors.Add(new VLine(34.2, 90.8));
                        Descriptors.Add(new VCurve(29.2, 92.9, -0.4, 20.7));
                        Descriptors.Add(new VLine(17.9, 92.9));
                        Descriptors.Add(new VLine(3.6, 100));
                        Descriptors.Add(new VLine(0, 96.4));
                        Descriptors.Add(new VLine(7.1, 82.1));
                        Descriptors.Add(new VLine(7.1, 70.8));
                        Descriptors.Add(new VCurve(9.2, 65.8, 0.4, 20.7));
                        Descriptors.Add(new VLine(42.9, 32.1));
                        Descriptors.Add(new VLine(37, 26.3));
                        Descriptors.Add(new VCurve(36.4, 25, 2.5, 20.7));
                        Descriptors.Add(new VCurve(37, 23.7, -2.5, 20.7));
                        Descriptors.Add(new VLine(48.7, 12));
                        Descriptors.Add(new VCurve(50, 11.4, 2.5, 20.7));
                        Descriptors.Add(new VCurve(51.3, 12, -2.5, 20.7));
                        Descriptors.Add(new VLine(57.1, 17.8));
                        Descriptors.Add(new VLine(69.5, 5.2));
                        Descriptors.Add(new VCurve(82.1, 0, -0.1, 20.9));
                        Descriptors.Add(new VCurve(94.8, 5.2, -0.1, 20.7));
                        Descriptors.Add(new VClose());
                        break;
                    }
                // Case 1 uses five VLines to walk from (28.6, 82.1) to (60.7, 50), then (50,
                // 39.3), then (17.9, 71.4), then (17.9, 82.1), landing back on the VMove point
                // before VClose.
                case 1: {
                        Descriptors.Add(new VMove(28.6, 82.1));
                        Descriptors.Add(new VLine(60.7, 50));
                        Descriptors.Add(new VLine(50, 39.3));
                        Descriptors.Add(new VLine(17.9, 71.4));
                        Descriptors.Add(new VLine(17.9, 82.1));
                        Descriptors.Add(new VLine(28.6, 82.1));
                        Descriptors.Add(new VClose());
                        break;
                    }
            }
            return Descriptors;
        }

        /// <summary>
        /// Two matches case labels 0 and 1.
        /// </summary>
        public override int Count {
            get { return 2; }
        }
        #endregion
    }
}
