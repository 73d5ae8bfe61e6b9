/*
 * Draws the photo icon as if turned about a vertical axis: the left sides of the frame, outer
 * border and mountain base keep nearly full height, while the right sides are squeezed toward y
 * 50. Vectors returns one hard-coded path per index (circle, mountains, frame, outer border) and
 * does not use the rounded-rectangle helper. Count of 4 matches those cases.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;

using SolbeRia.Art;

namespace SolbeRia.Art.VSymbols {
  public class PhotoTiltXSymbol : AVSymbol {
    public override Symbols Name {
      get { return Symbols.PhotoTiltX; }
    }

    public override SymbolCategories Category {
      get { return SymbolCategories.ArtIcons; }
    }

    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
      List<IVElement> Result = new List<IVElement>();
      switch (Index) {
        case 0: // Filled Circle
          // The circle keeps PhotoSymbol's x values but shifts and squeezes its y values. For
          // example, top 25.37 and bottom 43.82 give a height of 18.45, against 20 in the flat
          // icon.
          Result.Add(new VMove(33.3, 35.15));
          Result.Add(new VCurve(30.40, 41.37, 0.3, 20.7));
          Result.Add(new VCurve(23.30, 43.82, -0.3, 20.7));
          Result.Add(new VCurve(16.30, 40.92, 0.3, 20.7));
          Result.Add(new VCurve(13.30, 34.04, -0.3, 20.7));
          Result.Add(new VCurve(16.30, 27.49, 0.3, 20.7));
          Result.Add(new VCurve(23.30, 25.37, -0.3, 20.7));
          Result.Add(new VCurve(30.40, 28.61, 0.3, 20.7));
          Result.Add(new VCurve(33.30, 35.15, -0.3, 20.7));
          Result.Add(new VClose());
          break;
        case 1: // Mountains (Core)
          // The base slopes from y 75.52 at x 13.3 to y 68.98 at x 86.7, following the frame's
          // shorter right side.
          Result.Add(new VMove(86.7, 52.35));
          Result.Add(new VLine(86.7, 68.98));
          Result.Add(new VLine(13.3, 75.52));
          Result.Add(new VLine(13.3, 65.96));
          Result.Add(new VLine(30, 50));
          Result.Add(new VLine(38.3, 57.24));
          Result.Add(new VLine(65, 35.67));
          Result.Add(new VClose());
          break;
        case 2: // Frame Path
          // Each corner is two curves with the ±1, -20.7 arguments. The left edge spans 19.01 to
          // 80.99 (61.98 tall) and the right edge spans 28.16 to 71.84 (43.68 tall), which
          // produces the tilt.
          Result.Add(new VMove(91.7, 26.88));
          Result.Add(new VLine(8.3, 17.62));
          Result.Add(new VCurve(7.2, 17.99, -1, -20.7));
          Result.Add(new VCurve(6.7, 19.01, 1, -20.7));
          Result.Add(new VLine(6.7, 80.99));
          Result.Add(new VCurve(7.2, 82.01, -1, -20.7));
          Result.Add(new VCurve(8.3, 82.38, 1, -20.7));
          Result.Add(new VLine(91.7, 73.12));
          Result.Add(new VCurve(92.8, 72.65, -1, -20.7));
          Result.Add(new VCurve(93.3, 71.84, 1, -20.7));
          Result.Add(new VLine(93.3, 28.16));
          Result.Add(new VCurve(92.8, 27.35, -1, -20.7));
          Result.Add(new VCurve(91.7, 26.88, 1, -20.7));
          Result.Add(new VClose());
          break;
        case 3: // Outer Path
          // The outer border tilts the same way: its right edge runs 28.87 to 71.13, against 18.3
          // to 81.7 on the left.
          Result.Add(new VMove(100, 28.87));
          Result.Add(new VLine(100, 71.13));
          Result.Add(new VCurve(97.6, 75.37, -0.2, 20.7));
          Result.Add(new VCurve(91.7, 77.77, 0.2, 20.7));
          Result.Add(new VLine(8.3, 88.89));
          Result.Add(new VCurve(2.4, 87.3, -0.2, 20.7));
          Result.Add(new VCurve(0, 81.7, 0.2, 20.7));
          Result.Add(new VLine(0, 18.3));
          Result.Add(new VCurve(2.4, 12.7, -0.2, 20.7));
          Result.Add(new VCurve(8.3, 11.11, 0.2, 20.7));
          Result.Add(new VLine(91.7, 22.23));
          Result.Add(new VCurve(97.6, 24.63, -0.2, 20.7));
          Result.Add(new VCurve(100, 28.87, 0.2, 20.7));
          Result.Add(new VClose());
          break;
      }
      return Result;
    }

    public override int Count {
      get { return 4; }
    }
  }
}
