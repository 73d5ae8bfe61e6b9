/*
 * Describes an icon as three closed vector paths: a four-sided face, a diamond and an outer
 * outline that spans the full 0–100 range on both axes. Vectors selects a path by index and writes
 * it into a new list as a VMove, lines and curves, then a VClose. Count gives the number of
 * indices that produce a path.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class CubeSymbol : AVSymbol {
        public override SymbolCategories Category {
            get {
                return SymbolCategories.MiscIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.Cube;
            }
        }

        /// <summary>
        /// An Index outside 0–2 has no case and returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> _output = new List<IVElement>();
            switch (Index) {
                // Four-sided face whose vertical edges lie at x 53.8 and 92.3. The last line
                // returns explicitly to the start point (53.8, 90.2) before the close.
                case 0:
                    _output.Add((IVElement)new VMove(53.8d, 90.2d));
                    _output.Add((IVElement)new VLine(92.3d, 69.2d));
                    _output.Add((IVElement)new VLine(92.3d, 31d));
                    _output.Add((IVElement)new VLine(53.8d, 45d));
                    _output.Add((IVElement)new VLine(53.8d, 90.2d));
                    _output.Add((IVElement)(new VClose()));
                    break;
                // Diamond symmetric about x 50: the side points 8.1 and 91.9 sum to 100, and the
                // top and bottom points sit at y 7.7 and 38.2.
                case 1:
                    _output.Add((IVElement)new VMove(50d, 38.2d));
                    _output.Add((IVElement)new VLine(91.9d, 23d));
                    _output.Add((IVElement)new VLine(50d, 7.7d));
                    _output.Add((IVElement)new VLine(8.1d, 23d));
                    _output.Add((IVElement)(new VClose()));
                    break;
                // Outline that starts and ends at (100, 23.1). The top point (50, 0) is rounded by
                // the VCurve pair 1.6 / −1.6 with 8.8, and the bottom point (50, 100) by −0.6 /
                // 0.6 with 13.3.
                case 2:
                    _output.Add((IVElement)new VMove(100d, 23.1d));
                    _output.Add((IVElement)new VLine(100d, 69.2d));
                    _output.Add((IVElement)new VCurve(98.9d, 73.1d, 0d, 13.8d));
                    _output.Add((IVElement)new VCurve(96d, 76d, -0.3d, 13.5d));
                    _output.Add((IVElement)new VLine(53.7d, 99d));
                    _output.Add((IVElement)new VCurve(50d, 100d, -0.6d, 13.3d));
                    _output.Add((IVElement)new VCurve(46.3d, 99d, 0.6d, 13.3d));
                    _output.Add((IVElement)new VLine(4d, 76d));
                    _output.Add((IVElement)new VCurve(1.1d, 73.1d, 0.3d, 13.5d));
                    _output.Add((IVElement)new VCurve(0d, 69.2d, 0d, 13.8d));
                    _output.Add((IVElement)new VLine(0d, 23.1d));
                    _output.Add((IVElement)new VCurve(1.4d, 18.7d, -0.2d, 15.7d));
                    _output.Add((IVElement)new VCurve(5d, 15.9d, -0.2d, 15.7d));
                    _output.Add((IVElement)new VLine(47.4d, 0.5d));
                    _output.Add((IVElement)new VCurve(50d, 0d, 1.6d, 8.8d));
                    _output.Add((IVElement)new VCurve(52.6d, 0.5d, -1.6d, 8.8d));
                    _output.Add((IVElement)new VLine(95d, 15.9d));
                    _output.Add((IVElement)new VCurve(98.6d, 18.7d, 0.2d, 15.7d));
                    _output.Add((IVElement)new VCurve(100d, 23.1d, 0.2d, 15.7d));
                    _output.Add((IVElement)(new VClose()));
                    break;
            }
            return _output;
        }

        /// <summary>
        /// Matches cases 0, 1 and 2 of the switch.
        /// </summary>
        public override int Count {
            get {
                return 3;
            }
        }
    }
}
