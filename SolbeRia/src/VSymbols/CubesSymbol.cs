/*
 * Describes an icon as seven closed vector paths: three pairs of face-and-diamond shapes plus one
 * outline spanning 0–100 on both axes. Vectors returns one path per index, each built as a VMove,
 * then lines or curves, then a VClose in a new list. Count must stay equal to the number of cases
 * so that every index below it returns a path.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class CubesSymbol : AVSymbol {
        public override SymbolCategories Category {
            get {
                return SymbolCategories.MiscIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.Cubes;
            }
        }

        /// <summary>
        /// An Index outside 0–6 falls through the switch and returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> _output = new List<IVElement>();
            switch (Index) {
                // Left face of the lower-left group, with its vertical edges at x 29.4 and 47.1.
                case 0:
                    _output.Add((IVElement)new VMove(29.4d, 83.8d));
                    _output.Add((IVElement)new VLine(47.1d, 75d));
                    _output.Add((IVElement)new VLine(47.1d, 60.6d));
                    _output.Add((IVElement)new VLine(29.4d, 68.1d));
                    _output.Add((IVElement)new VLine(29.4d, 83.8d));
                    _output.Add((IVElement)(new VClose()));
                    break;
                case 1:
                    _output.Add((IVElement)new VMove(26.5d, 63d));
                    _output.Add((IVElement)new VLine(45d, 55d));
                    _output.Add((IVElement)new VLine(26.5d, 47.1d));
                    _output.Add((IVElement)new VLine(7.9d, 55d));
                    _output.Add((IVElement)(new VClose()));
                    break;
                // Same quad as case 0 shifted right by 47.1: 29.4 + 47.1 = 76.5 and 47.1 + 47.1 =
                // 94.2, stored as 94.1. The y values are identical.
                case 2:
                    _output.Add((IVElement)new VMove(76.5d, 83.8d));
                    _output.Add((IVElement)new VLine(94.1d, 75d));
                    _output.Add((IVElement)new VLine(94.1d, 60.6d));
                    _output.Add((IVElement)new VLine(76.5d, 68.1d));
                    _output.Add((IVElement)new VLine(76.5d, 83.8d));
                    _output.Add((IVElement)(new VClose()));
                    break;
                // Counterpart of case 1, shifted right by about 47 (26.5 → 73.5, 7.9 → 55), with
                // the y values unchanged.
                case 3:
                    _output.Add((IVElement)new VMove(73.5d, 63d));
                    _output.Add((IVElement)new VLine(92.1d, 55d));
                    _output.Add((IVElement)new VLine(73.5d, 47.1d));
                    _output.Add((IVElement)new VLine(55d, 55d));
                    _output.Add((IVElement)(new VClose()));
                    break;
                // Face of the upper group. It has the same four-point shape as cases 0 and 2 but
                // sits higher, at y 29.7 to 49.5.
                case 4:
                    _output.Add((IVElement)new VMove(52.9d, 49.5d));
                    _output.Add((IVElement)new VLine(70.6d, 41.9d));
                    _output.Add((IVElement)new VLine(70.6d, 29.7d));
                    _output.Add((IVElement)new VLine(52.9d, 37.2d));
                    _output.Add((IVElement)new VLine(52.9d, 49.5d));
                    _output.Add((IVElement)(new VClose()));
                    break;
                // Diamond of the upper group, symmetric about x 50: 29.7 and 70.3 sum to 100.
                case 5:
                    _output.Add((IVElement)new VMove(50d, 32.1d));
                    _output.Add((IVElement)new VLine(70.3d, 23.4d));
                    _output.Add((IVElement)new VLine(50d, 14.7d));
                    _output.Add((IVElement)new VLine(29.7d, 23.4d));
                    _output.Add((IVElement)(new VClose()));
                    break;
                // Outline around all three groups, starting and ending at (100, 55.9). Where the
                // two lower groups meet at (50, 80.1), the VCurve pair uses the large 16.2 / −16.2
                // with 9.2, which makes that joint a shallow dip.
                case 6:
                    _output.Add((IVElement)new VMove(100d, 55.9d));
                    _output.Add((IVElement)new VLine(100d, 75d));
                    _output.Add((IVElement)new VCurve(99.1d, 78.1d, -0.3d, 14.1d));
                    _output.Add((IVElement)new VCurve(96.7d, 80.2d, -0.2d, 14.6d));
                    _output.Add((IVElement)new VLine(76.1d, 90.5d));
                    _output.Add((IVElement)new VCurve(73.5d, 91.2d, -2.9d, 13d));
                    _output.Add((IVElement)new VCurve(70.9d, 90.5d, 2.9d, 13d));
                    _output.Add((IVElement)new VLine(50.3d, 80.2d));
                    _output.Add((IVElement)new VCurve(50d, 80.1d, 16.2d, 9.2d));
                    _output.Add((IVElement)new VCurve(49.7d, 80.2d, -16.2d, 9.2d));
                    _output.Add((IVElement)new VLine(29.1d, 90.5d));
                    _output.Add((IVElement)new VCurve(26.5d, 91.2d, -2.9d, 13d));
                    _output.Add((IVElement)new VCurve(23.9d, 90.5d, 2.9d, 13d));
                    _output.Add((IVElement)new VLine(3.3d, 80.2d));
                    _output.Add((IVElement)new VCurve(0.9d, 78.1d, 0.2d, 14.6d));
                    _output.Add((IVElement)new VCurve(0d, 75d, 0.3d, 14.1d));
                    _output.Add((IVElement)new VLine(0d, 55.9d));
                    _output.Add((IVElement)new VCurve(1d, 52.7d, -0.4d, 15.2d));
                    _output.Add((IVElement)new VCurve(3.6d, 50.5d, 0d, 14.1d));
                    // The outline steps up from the lower-left group to the upper group here,
                    // climbing straight from (23.5, 41.9) to (23.5, 23.5). Its mirror, from (76.5,
                    // 23.5) down to (76.5, 41.9), follows further on.
                    _output.Add((IVElement)new VLine(23.5d, 41.9d));
                    _output.Add((IVElement)new VLine(23.5d, 23.5d));
                    _output.Add((IVElement)new VCurve(24.5d, 20.3d, -0.4d, 15.2d));
                    _output.Add((IVElement)new VCurve(27.1d, 18.1d, 0d, 14.1d));
                    _output.Add((IVElement)new VLine(47.7d, 9.3d));
                    _output.Add((IVElement)new VCurve(50d, 8.8d, -1.9d, 10.4d));
                    _output.Add((IVElement)new VCurve(52.3d, 9.3d, 1.9d, 10.4d));
                    _output.Add((IVElement)new VLine(72.9d, 18.1d));
                    _output.Add((IVElement)new VCurve(75.5d, 20.3d, 0d, 14.1d));
                    _output.Add((IVElement)new VCurve(76.5d, 23.5d, 0.4d, 15.2d));
                    _output.Add((IVElement)new VLine(76.5d, 41.9d));
                    _output.Add((IVElement)new VLine(96.4d, 50.5d));
                    _output.Add((IVElement)new VCurve(99d, 52.7d, 0.8d, 14.7d));
                    _output.Add((IVElement)new VCurve(100d, 55.9d, 0.2d, 14.9d));
                    _output.Add((IVElement)(new VClose()));
                    break;
            }
            return _output;
        }

        /// <summary>
        /// Seven paths, one per case 0 through 6.
        /// </summary>
        public override int Count {
            get {
                return 7;
            }
        }
    }
}
