/*
 * Describes an icon as two closed vector paths, an outer arrow-like outline and a smaller inner
 * outline. Vectors builds the requested one into a new list as a VMove, lines and VCurves, then a
 * VClose. Unlike its neighbours, this symbol also overrides Type to return VSymbolTypes.Custom.
 * Count gives the number of paths.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class CursorSymbol : AVSymbol {
        public override Symbols Name {
            get {
                return Symbols.Cursor;
            }
        }

        public override VSymbolTypes Type {
            get {
                return VSymbolTypes.Custom;
            }
        }

        public override SymbolCategories Category {
            get {
                return SymbolCategories.TechIcons;
            }
        }

        /// <summary>
        /// Each call builds a new list. Any Index other than 0 or 1 returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> _output = new List<IVElement>();
            switch (Index) {
                // Outer outline that starts at (87.8, 48.6) and returns to that same point through
                // its last VCurve before the close. Its curves mostly carry a negative fourth
                // argument, for example −35.4 and −33.9.
                case 0:
                    _output.Add((IVElement)new VMove(87.8d, 48.6d));
                    _output.Add((IVElement)new VCurve(86.2d, 45d, 0.3d, -35.4d));
                    _output.Add((IVElement)new VLine(17.8d, 0.8d));
                    _output.Add((IVElement)new VCurve(14.1d, 0.6d, -0.2d, -33.9d));
                    _output.Add((IVElement)new VCurve(12.2d, 3.9d, 0.1d, -32.2d));
                    _output.Add((IVElement)new VLine(12.2d, 82.1d));
                    _output.Add((IVElement)new VCurve(14.2d, 85.4d, -0.2d, -33.2d));
                    _output.Add((IVElement)new VCurve(18d, 85d, -0.2d, -34.2d));
                    _output.Add((IVElement)new VLine(37.4d, 70.5d));
                    // The long edge down to (55.2, 98.3) and the short one at (78.2, 89) bound the
                    // narrow tail. Moving either end changes the tail's width.
                    _output.Add((IVElement)new VLine(55.2d, 98.3d));
                    _output.Add((IVElement)new VCurve(58.3d, 100d, 0.7d, -31.1d));
                    _output.Add((IVElement)new VCurve(60.1d, 99.5d, -0.5d, -14.8d));
                    _output.Add((IVElement)new VLine(78.2d, 89d));
                    _output.Add((IVElement)new VCurve(79.9d, 86.7d, -0.5d, -24.4d));
                    _output.Add((IVElement)new VCurve(79.5d, 83.9d, 0.8d, -25.7d));
                    _output.Add((IVElement)new VLine(62.9d, 57.9d));
                    _output.Add((IVElement)new VLine(85.3d, 51.6d));
                    _output.Add((IVElement)new VCurve(87.8d, 48.6d, 0.2d, -34.6d));
                    _output.Add((IVElement)(new VClose()));
                    break;
                // Inner outline that ends with an explicit VLine back to its start point (56.2,
                // 52.1) before the close. Its points, such as (19.4, 10.6) and (71.1, 84.6), lie
                // inside the bounds of case 0.
                case 1:
                    _output.Add((IVElement)new VMove(56.2d, 52.1d));
                    _output.Add((IVElement)new VCurve(53.7d, 54.3d, 0.1d, -27.2d));
                    _output.Add((IVElement)new VCurve(54d, 57.6d, 0.4d, -28.4d));
                    _output.Add((IVElement)new VLine(71.1d, 84.6d));
                    _output.Add((IVElement)new VLine(59.3d, 91.4d));
                    _output.Add((IVElement)new VLine(41.5d, 63.2d));
                    // Three VCurves round the inner corner near (38.4, 61.5) rather than the two
                    // used elsewhere.
                    _output.Add((IVElement)new VCurve(39d, 61.6d, -0.5d, -25.4d));
                    _output.Add((IVElement)new VCurve(38.4d, 61.5d, 0.4d, -8.1d));
                    _output.Add((IVElement)new VCurve(36.2d, 62.2d, -0.8d, -19.5d));
                    _output.Add((IVElement)new VLine(19.4d, 74.7d));
                    _output.Add((IVElement)new VLine(19.4d, 10.6d));
                    _output.Add((IVElement)new VLine(75.4d, 46.8d));
                    _output.Add((IVElement)new VLine(56.2d, 52.1d));
                    _output.Add((IVElement)(new VClose()));
                    break;
            }
            return _output;
        }

        /// <summary>
        /// Matches the two cases in Vectors.
        /// </summary>
        public override int Count {
            get {
                return 2;
            }
        }
    }
}
