/*
 * Builds one closed path, spanning x 23.0 to 76.6 and y 0 to 100. An if replaces the switch, so
 * any index other than 0 returns an empty list, which agrees with Count of 1.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class FlashSymbol : AVSymbol {
        public override SymbolCategories Category {
            get {
                return SymbolCategories.MiscIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.Flash;
            }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> V = new List<IVElement>();

            // The path zigzags through two inner corners near x 50, at (49.6, 31.4) and (50.8,
            // 48.4). These split it into an upper and a lower section that are joined by straight
            // lines.
            if (Index == 0) {
                V.Add(new VMove(76.2, 26.3));
                V.Add(new VCurve(76.6, 29.0, 0.7, 32.8));
                V.Add(new VLine(44.1, 98.5));
                V.Add(new VCurve(41.6, 100.0, -1.0, 30.3));
                V.Add(new VCurve(40.8, 99.9, -22.0, 4.0));
                V.Add(new VCurve(39.2, 98.7, 2.3, 19.3));
                V.Add(new VCurve(39.0, 96.9, -0.2, 20.9));
                V.Add(new VLine(50.8, 48.4));
                V.Add(new VLine(26.4, 54.4));
                V.Add(new VCurve(25.7, 54.5, -16.2, 5.5));
                V.Add(new VCurve(23.8, 53.8, 1.6, 18.3));
                V.Add(new VCurve(23.0, 51.5, -1.5, 30.0));
                V.Add(new VLine(35.1, 1.9));
                V.Add(new VCurve(36.1, 0.5, -0.8, 16.8));
                V.Add(new VCurve(37.8, 0.0, -1.8, 16.6));
                V.Add(new VLine(57.5, 0.0));
                V.Add(new VCurve(59.4, 0.8, 1.5, 20.1));
                V.Add(new VCurve(60.2, 2.5, 1.7, 21.3));
                V.Add(new VCurve(59.9, 3.6, -8.7, 11.5));
                V.Add(new VLine(49.6, 31.4));
                V.Add(new VLine(73.4, 25.5));
                V.Add(new VCurve(74.1, 25.4, 17.6, 5.4));
                V.Add(new VCurve(76.2, 26.3, -3.2, 20.6));
                V.Add(new VClose());
            }


            return V;
        }
        /// <summary>
        /// Must stay 1 while Vectors only answers index 0. A caller looping to Count - 1 then never
        /// asks for a part that comes back empty.
        /// </summary>
        public override int Count {
            get {
                return 1;
            }
        }
    }
}
