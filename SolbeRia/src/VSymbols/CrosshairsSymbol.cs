/*
 * Describes an icon as two closed vector paths, an inner notched ring and an outer ring with arms,
 * both symmetric about (50, 50). Vectors picks a path by index and builds it as one VMove, a run
 * of VLine and paired VCurve steps, and a closing VClose in a new list. Count tells how many
 * indices yield a path, and the overrides give the category and enum name.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class CrosshairsSymbol : AVSymbol {
        public override SymbolCategories Category {
            get {
                return SymbolCategories.MiscIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.Crosshairs;
            }
        }

        /// <summary>
        /// Each call returns a new list. An Index other than 0 or 1 matches no case and yields an
        /// empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> _output = new List<IVElement>();
            switch (Index) {
                // The inner shape has four arms, and opposite arm tips mirror across 50: the right
                // tip sits at x 77.9 and the left at 22.1 (77.9 + 22.1 = 100), and the edges 58.3
                // and 41.7 likewise sum to 100.
                case 0:
                    _output.Add((IVElement)new VMove(77.9d, 58.3d));
                    _output.Add((IVElement)new VLine(70.8d, 58.3d));
                    // Every notch corner in this path is a VCurve pair with the third argument −1
                    // then 1 and the fourth 20.7. Keep the pairs together when editing, or a
                    // corner loses one half.
                    _output.Add((IVElement)new VCurve(67.9d, 57.1d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(66.7d, 54.2d, 1d, 20.7d));
                    _output.Add((IVElement)new VLine(66.7d, 45.8d));
                    _output.Add((IVElement)new VCurve(67.9d, 42.9d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(70.8d, 41.7d, 1d, 20.7d));
                    _output.Add((IVElement)new VLine(77.9d, 41.7d));
                    // The arcs joining neighbouring arms use a different pair, −0.3 / 0.3 with the
                    // fourth argument −12.7, and run from one arm's end to the next, for example
                    // from (77.9, 41.7) to (58.3, 22.1).
                    _output.Add((IVElement)new VCurve(70.6d, 29.4d, -0.3d, -12.7d));
                    _output.Add((IVElement)new VCurve(58.3d, 22.1d, 0.3d, -12.7d));
                    _output.Add((IVElement)new VLine(58.3d, 29.2d));
                    _output.Add((IVElement)new VCurve(57.1d, 32.1d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(54.2d, 33.3d, 1d, 20.7d));
                    _output.Add((IVElement)new VLine(45.8d, 33.3d));
                    _output.Add((IVElement)new VCurve(42.9d, 32.1d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(41.7d, 29.2d, 1d, 20.7d));
                    _output.Add((IVElement)new VLine(41.7d, 22.1d));
                    _output.Add((IVElement)new VCurve(29.4d, 29.4d, -0.3d, -12.7d));
                    _output.Add((IVElement)new VCurve(22.1d, 41.7d, 0.3d, -12.7d));
                    _output.Add((IVElement)new VLine(29.2d, 41.7d));
                    _output.Add((IVElement)new VCurve(32.1d, 42.9d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(33.3d, 45.8d, 1d, 20.7d));
                    _output.Add((IVElement)new VLine(33.3d, 54.2d));
                    _output.Add((IVElement)new VCurve(32.1d, 57.1d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(29.2d, 58.3d, 1d, 20.7d));
                    _output.Add((IVElement)new VLine(22.1d, 58.3d));
                    _output.Add((IVElement)new VCurve(29.4d, 70.6d, -0.3d, -12.7d));
                    _output.Add((IVElement)new VCurve(41.7d, 77.9d, 0.3d, -12.7d));
                    _output.Add((IVElement)new VLine(41.7d, 70.8d));
                    _output.Add((IVElement)new VCurve(42.9d, 67.9d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(45.8d, 66.7d, 1d, 20.7d));
                    _output.Add((IVElement)new VLine(54.2d, 66.7d));
                    _output.Add((IVElement)new VCurve(57.1d, 67.9d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(58.3d, 70.8d, 1d, 20.7d));
                    _output.Add((IVElement)new VLine(58.3d, 77.9d));
                    _output.Add((IVElement)new VCurve(70.6d, 70.6d, -0.3d, -12.7d));
                    _output.Add((IVElement)new VCurve(77.9d, 58.3d, 0.3d, -12.7d));
                    _output.Add((IVElement)(new VClose()));
                    break;
                // The outer shape's arms reach the edges at 0 and 100. The arcs between them use
                // the pair −0.2 / 0.2 with 14.4. Arc ends such as 86.5 and 13.5 again sum to 100,
                // keeping the shape centred.
                case 1:
                    _output.Add((IVElement)new VMove(100d, 45.8d));
                    _output.Add((IVElement)new VLine(100d, 54.2d));
                    _output.Add((IVElement)new VCurve(98.8d, 57.1d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(95.8d, 58.3d, 1d, 20.7d));
                    // From (86.5, 58.3) the arc passes (76.5, 76.5) to (58.3, 86.5). The same
                    // three-point pattern repeats in each of the four quadrants with coordinates
                    // swapped or mirrored.
                    _output.Add((IVElement)new VLine(86.5d, 58.3d));
                    _output.Add((IVElement)new VCurve(76.5d, 76.5d, -0.2d, 14.4d));
                    _output.Add((IVElement)new VCurve(58.3d, 86.5d, 0.2d, 14.4d));
                    _output.Add((IVElement)new VLine(58.3d, 95.8d));
                    _output.Add((IVElement)new VCurve(57.1d, 98.8d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(54.2d, 100d, 1d, 20.7d));
                    _output.Add((IVElement)new VLine(45.8d, 100d));
                    _output.Add((IVElement)new VCurve(42.9d, 98.8d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(41.7d, 95.8d, 1d, 20.7d));
                    _output.Add((IVElement)new VLine(41.7d, 86.5d));
                    _output.Add((IVElement)new VCurve(23.5d, 76.5d, -0.2d, 14.4d));
                    _output.Add((IVElement)new VCurve(13.5d, 58.3d, 0.2d, 14.4d));
                    _output.Add((IVElement)new VLine(4.2d, 58.3d));
                    _output.Add((IVElement)new VCurve(1.2d, 57.1d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(0d, 54.2d, 1d, 20.7d));
                    _output.Add((IVElement)new VLine(0d, 45.8d));
                    _output.Add((IVElement)new VCurve(1.2d, 42.9d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(4.2d, 41.7d, 1d, 20.7d));
                    _output.Add((IVElement)new VLine(13.5d, 41.7d));
                    _output.Add((IVElement)new VCurve(23.5d, 23.5d, -0.2d, 14.4d));
                    _output.Add((IVElement)new VCurve(41.7d, 13.5d, 0.2d, 14.4d));
                    _output.Add((IVElement)new VLine(41.7d, 4.2d));
                    _output.Add((IVElement)new VCurve(42.9d, 1.2d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(45.8d, 0d, 1d, 20.7d));
                    _output.Add((IVElement)new VLine(54.2d, 0d));
                    _output.Add((IVElement)new VCurve(57.1d, 1.2d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(58.3d, 4.2d, 1d, 20.7d));
                    _output.Add((IVElement)new VLine(58.3d, 13.5d));
                    _output.Add((IVElement)new VCurve(76.5d, 23.5d, -0.2d, 14.4d));
                    _output.Add((IVElement)new VCurve(86.5d, 41.7d, 0.2d, 14.4d));
                    // The path ends at (100, 45.8), its own start point, just before the close.
                    _output.Add((IVElement)new VLine(95.8d, 41.7d));
                    _output.Add((IVElement)new VCurve(98.8d, 42.9d, -1d, 20.7d));
                    _output.Add((IVElement)new VCurve(100d, 45.8d, 1d, 20.7d));
                    _output.Add((IVElement)(new VClose()));
                    break;
            }
            return _output;
        }

        /// <summary>
        /// Matches the two switch cases. Raising it without adding a case makes the new index
        /// return an empty list.
        /// </summary>
        public override int Count {
            get {
                return 2;
            }
        }
    }
}
