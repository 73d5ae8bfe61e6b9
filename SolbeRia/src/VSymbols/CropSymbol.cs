/*
 * Describes an icon as three closed vector paths whose move and line points all lie between 0 and
 * 100, handed out one path per index. Vectors switches on the index and fills a new list in a
 * fixed order: one VMove, then VLine and VCurve steps, then a VClose. Count reports how many
 * indices produce a path. The Category and Name overrides tag the symbol.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class CropSymbol : AVSymbol {
        public override SymbolCategories Category {
            get {
                return SymbolCategories.ArtIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.Crop;
            }
        }

        /// <summary>
        /// A fresh list is built on every call, so nothing is shared between calls. An Index with
        /// no case, whether negative or 3 and above, falls through the switch and returns an empty
        /// list instead of throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> _output = new List<IVElement>();
            switch (Index) {
                // Right-angled triangle with its corner at (69.2, 69.2). It is the point
                // reflection of case 1 through (50, 50): for example, 100 − 33.5 = 66.5 and 100 −
                // 69.2 = 30.8.
                case 0:
                    _output.Add((IVElement)new VMove(33.5d, 69.2d));
                    _output.Add((IVElement)new VLine(69.2d, 69.2d));
                    _output.Add((IVElement)new VLine(69.2d, 33.5d));
                    _output.Add((IVElement)(new VClose()));
                    break;
                case 1:
                    _output.Add((IVElement)new VMove(30.8d, 66.5d));
                    _output.Add((IVElement)new VLine(66.5d, 30.8d));
                    // Unlike case 0, this path draws an explicit line back to its start point
                    // (30.8, 66.5) before the close.
                    _output.Add((IVElement)new VLine(30.8d, 30.8d));
                    _output.Add((IVElement)new VLine(30.8d, 66.5d));
                    _output.Add((IVElement)(new VClose()));
                    break;
                // Outline that starts and ends at (100, 71.2). Each rounded corner is a pair of
                // VCurves whose third argument flips from 2.8 to −2.8 while the fourth stays at
                // 20.7.
                case 2:
                    _output.Add((IVElement)new VMove(100d, 71.2d));
                    _output.Add((IVElement)new VLine(100d, 82.7d));
                    _output.Add((IVElement)new VCurve(99.5d, 84.1d, 2.8d, 20.7d));
                    _output.Add((IVElement)new VCurve(98.1d, 84.6d, -2.8d, 20.7d));
                    _output.Add((IVElement)new VLine(84.6d, 84.6d));
                    _output.Add((IVElement)new VLine(84.6d, 98.1d));
                    _output.Add((IVElement)new VCurve(84.1d, 99.5d, 2.8d, 20.7d));
                    _output.Add((IVElement)new VCurve(82.7d, 100d, -2.8d, 20.7d));
                    _output.Add((IVElement)new VLine(71.2d, 100d));
                    _output.Add((IVElement)new VCurve(69.8d, 99.5d, 2.8d, 20.7d));
                    _output.Add((IVElement)new VCurve(69.2d, 98.1d, -2.8d, 20.7d));
                    _output.Add((IVElement)new VLine(69.2d, 84.6d));
                    _output.Add((IVElement)new VLine(17.3d, 84.6d));
                    _output.Add((IVElement)new VCurve(15.9d, 84.1d, 2.8d, 20.7d));
                    _output.Add((IVElement)new VCurve(15.4d, 82.7d, -2.8d, 20.7d));
                    _output.Add((IVElement)new VLine(15.4d, 30.8d));
                    _output.Add((IVElement)new VLine(1.9d, 30.8d));
                    _output.Add((IVElement)new VCurve(0.5d, 30.2d, 2.8d, 20.7d));
                    _output.Add((IVElement)new VCurve(0d, 28.8d, -2.8d, 20.7d));
                    _output.Add((IVElement)new VLine(0d, 17.3d));
                    _output.Add((IVElement)new VCurve(0.5d, 15.9d, 2.8d, 20.7d));
                    _output.Add((IVElement)new VCurve(1.9d, 15.4d, -2.8d, 20.7d));
                    _output.Add((IVElement)new VLine(15.4d, 15.4d));
                    _output.Add((IVElement)new VLine(15.4d, 1.9d));
                    _output.Add((IVElement)new VCurve(15.9d, 0.5d, 2.8d, 20.7d));
                    _output.Add((IVElement)new VCurve(17.3d, 0d, -2.8d, 20.7d));
                    _output.Add((IVElement)new VLine(28.8d, 0d));
                    _output.Add((IVElement)new VCurve(30.2d, 0.5d, 2.8d, 20.7d));
                    _output.Add((IVElement)new VCurve(30.8d, 1.9d, -2.8d, 20.7d));
                    _output.Add((IVElement)new VLine(30.8d, 15.4d));
                    _output.Add((IVElement)new VLine(81.9d, 15.4d));
                    // The diagonal edge runs up to the top-right corner here. Its tip around (100,
                    // 1.9) is rounded by four VCurves using the smaller 1 / 19.2 values instead of
                    // 2.8 / 20.7.
                    _output.Add((IVElement)new VLine(96.7d, 0.5d));
                    _output.Add((IVElement)new VCurve(98.1d, 0d, 1d, 19.2d));
                    _output.Add((IVElement)new VCurve(99.5d, 0.5d, -1d, 19.2d));
                    _output.Add((IVElement)new VCurve(100d, 1.9d, 1d, 19.2d));
                    _output.Add((IVElement)new VCurve(99.5d, 3.3d, -1d, 19.2d));
                    _output.Add((IVElement)new VLine(84.6d, 18.1d));
                    _output.Add((IVElement)new VLine(84.6d, 69.2d));
                    _output.Add((IVElement)new VLine(98.1d, 69.2d));
                    _output.Add((IVElement)new VCurve(99.5d, 69.8d, 2.8d, 20.7d));
                    _output.Add((IVElement)new VCurve(100d, 71.2d, -2.8d, 20.7d));
                    _output.Add((IVElement)(new VClose()));
                    break;
            }
            return _output;
        }

        /// <summary>
        /// Must equal the number of switch cases (0, 1 and 2), so every Index from 0 to Count − 1
        /// returns a non-empty path.
        /// </summary>
        public override int Count {
            get {
                return 3;
            }
        }
    }
}
