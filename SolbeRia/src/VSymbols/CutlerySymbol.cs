/*
 * Describes an icon as two closed vector paths that sit side by side without overlapping: one
 * spans x 10.7 to 46.4, the other x 53.6 to 89.3. Vectors returns the path for the given index in
 * a new list, built from a VMove, VLines and VCurves, and a closing VClose. Count reports the
 * number of paths, and the overrides supply the category and enum name.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class CutlerySymbol : AVSymbol {

        public override SymbolCategories Category {
            get {
                return SymbolCategories.FoodIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.Cutlery;
            }
        }

        /// <summary>
        /// An Index with no matching case, anything but 0 or 1, leaves the list empty.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> _output = new List<IVElement>();
            switch (Index) {
                // Left shape: a base running from y 49.4 down to 100, topped by four upright
                // points at y 0 with three gaps between them. It starts and ends at (46.4, 3.6).
                case 0:
                    _output.Add((IVElement)new VMove(46.4d, 3.6d));
                    _output.Add((IVElement)new VLine(46.4d, 39.3d));
                    _output.Add((IVElement)new VCurve(44.4d, 45.5d, -0.1d, 15.9d));
                    _output.Add((IVElement)new VCurve(39.3d, 49.4d, 0.4d, 15.9d));
                    _output.Add((IVElement)new VLine(39.3d, 92.9d));
                    _output.Add((IVElement)new VCurve(37.2d, 97.9d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(32.1d, 100d, 1d, 20.7d));
                    _output.Add((IVElement)new VLine(25d, 100d));
                    _output.Add((IVElement)new VCurve(20d, 97.9d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(17.9d, 92.9d, 1d, 20.7d));
                    _output.Add((IVElement)new VLine(17.9d, 49.4d));
                    _output.Add((IVElement)new VCurve(12.7d, 45.5d, -0.4d, 15.9d));
                    _output.Add((IVElement)new VCurve(10.7d, 39.3d, 0.1d, 15.9d));
                    _output.Add((IVElement)new VLine(10.7d, 3.6d));
                    // Each rounded top point is four VCurves whose fourth argument is 20.7, for
                    // example around (14.3, 0) between x 11.8 and 16.8.
                    _output.Add((IVElement)new VCurve(11.8d, 1.1d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(14.3d, 0d, 1d, 20.7d));
                    _output.Add((IVElement)new VCurve(16.8d, 1.1d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(17.9d, 3.6d, 1d, 20.7d));
                    _output.Add((IVElement)new VLine(17.9d, 26.8d));
                    // The bottoms of the gaps use the same VCurve pattern but with the fourth
                    // argument −20.7. This sign is the only difference from the tops, so swapping
                    // it would flip a gap's rounding.
                    _output.Add((IVElement)new VCurve(18.9d, 29.3d, -1d, -20.7d));
                    _output.Add((IVElement)new VCurve(21.4d, 30.4d, 1d, -20.7d));
                    _output.Add((IVElement)new VCurve(23.9d, 29.3d, -1d, -20.7d));
                    _output.Add((IVElement)new VCurve(25d, 26.8d, 1d, -20.7d));
                    _output.Add((IVElement)new VLine(25d, 3.6d));
                    _output.Add((IVElement)new VCurve(26.1d, 1.1d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(28.6d, 0d, 1d, 20.7d));
                    _output.Add((IVElement)new VCurve(31.1d, 1.1d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(32.1d, 3.6d, 1d, 20.7d));
                    _output.Add((IVElement)new VLine(32.1d, 26.8d));
                    _output.Add((IVElement)new VCurve(33.2d, 29.3d, -1d, -20.7d));
                    _output.Add((IVElement)new VCurve(35.7d, 30.4d, 1d, -20.7d));
                    _output.Add((IVElement)new VCurve(38.2d, 29.3d, -1d, -20.7d));
                    _output.Add((IVElement)new VCurve(39.3d, 26.8d, 1d, -20.7d));
                    _output.Add((IVElement)new VLine(39.3d, 3.6d));
                    _output.Add((IVElement)new VCurve(40.3d, 1.1d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(42.9d, 0d, 1d, 20.7d));
                    _output.Add((IVElement)new VCurve(45.4d, 1.1d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(46.4d, 3.6d, 1d, 20.7d));
                    _output.Add((IVElement)(new VClose()));
                    break;
                // Right shape: a straight right side at x 89.3, a narrow lower part from x 67.9 to
                // 89.3, and a wider upper part that steps out to x 53.6 at y 64.3. It starts and
                // ends at (89.3, 3.6).
                case 1:
                    _output.Add((IVElement)new VMove(89.3d, 3.6d));
                    _output.Add((IVElement)new VLine(89.3d, 92.9d));
                    _output.Add((IVElement)new VCurve(87.2d, 97.9d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(82.1d, 100d, 1d, 20.7d));
                    _output.Add((IVElement)new VLine(75d, 100d));
                    _output.Add((IVElement)new VCurve(70d, 97.9d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(67.9d, 92.9d, 1d, 20.7d));
                    _output.Add((IVElement)new VLine(67.9d, 64.3d));
                    _output.Add((IVElement)new VLine(55.4d, 64.3d));
                    _output.Add((IVElement)new VCurve(54.1d, 63.8d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(53.6d, 62.5d, 1d, 20.7d));
                    _output.Add((IVElement)new VLine(53.6d, 17.9d));
                    // The long curve from (53.6, 17.9) up to (71.4, 0) uses the small −0.2 / 0.2
                    // pair with 20.7 and forms the sweeping top-left edge.
                    _output.Add((IVElement)new VCurve(58.8d, 5.2d, -0.2d, 20.7d));
                    _output.Add((IVElement)new VCurve(71.4d, 0d, 0.2d, 20.7d));
                    _output.Add((IVElement)new VLine(85.7d, 0d));
                    _output.Add((IVElement)new VCurve(88.2d, 1.1d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(89.3d, 3.6d, 1d, 20.7d));
                    _output.Add((IVElement)(new VClose()));
                    break;
            }
            return _output;
        }

        /// <summary>
        /// Two paths, matching cases 0 and 1.
        /// </summary>
        public override int Count {
            get {
                return 2;
            }
        }
    }
}
