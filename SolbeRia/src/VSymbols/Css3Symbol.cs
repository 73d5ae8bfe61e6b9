/*
 * Describes an icon as a single closed polygon of straight lines with x values from 0 to 100 and y
 * from 4.8 to 95.2. Vectors returns it for Index 0 and an empty list otherwise, and Count reports
 * that one path exists.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class Css3Symbol : AVSymbol {
        public override SymbolCategories Category {
            get {
                return SymbolCategories.BrandIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.Css3;
            }
        }

        /// <summary>
        /// Builds the outline with one VMove, fifteen VLines and a VClose. No curves are used, so
        /// every corner is sharp.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> _output = new List<IVElement>();
            switch (Index) {
                case 0:
                    _output.Add((IVElement)new VMove(14.9d, 4.8d));
                    _output.Add((IVElement)new VLine(100d, 4.8d));
                    _output.Add((IVElement)new VLine(85d, 80.1d));
                    _output.Add((IVElement)new VLine(39.5d, 95.2d));
                    _output.Add((IVElement)new VLine(0d, 80.1d));
                    _output.Add((IVElement)new VLine(4d, 60d));
                    _output.Add((IVElement)new VLine(20.8d, 60d));
                    _output.Add((IVElement)new VLine(19.2d, 68.3d));
                    _output.Add((IVElement)new VLine(43d, 77.4d));
                    _output.Add((IVElement)new VLine(70.5d, 68.3d));
                    _output.Add((IVElement)new VLine(74.4d, 49.2d));
                    _output.Add((IVElement)new VLine(6.1d, 49.2d));
                    _output.Add((IVElement)new VLine(9.3d, 32.4d));
                    _output.Add((IVElement)new VLine(77.7d, 32.4d));
                    _output.Add((IVElement)new VLine(79.9d, 21.5d));
                    _output.Add((IVElement)new VLine(11.5d, 21.5d));
                    _output.Add((IVElement)(new VClose()));
                    break;
            }
            return _output;
        }

        /// <summary>
        /// One path, matching the single case in Vectors.
        /// </summary>
        public override int Count {
            get {
                return 1;
            }
        }
    }
}
