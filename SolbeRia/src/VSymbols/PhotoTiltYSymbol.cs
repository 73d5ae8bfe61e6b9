/*
 * Draws the photo icon as if tipped about a horizontal axis: the top edges of the frame, outer
 * border and mountains stay wide, while the bottom edges draw in toward x 50. Vectors hands back
 * one hard-coded path per index 0–3 (circle, mountains, frame, outer border), and Count returns 4
 * to match.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;


namespace SolbeRia.Art.VSymbols {
  public class PhotoTiltYSymbol : AVSymbol {
    public override Symbols Name {
      get { return Symbols.PhotoTiltY; }
    }

    public override SymbolCategories Category {
      get { return SymbolCategories.ArtIcons; }
    }

    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
      List<IVElement> Result = new List<IVElement>();
      switch (Index) {
        case 0: // Filled Circle
          // The circle keeps PhotoSymbol's y values and remaps x. For example, right 35.15 and
          // left 17.37 give a width of 17.78 instead of 20.
          Result.Add(new VMove(35.15, 33.3));
          Result.Add(new VCurve(33.04, 40.40, 0.3, 20.7));
          Result.Add(new VCurve(27.15, 43.30, -0.3, 20.7));
          Result.Add(new VCurve(20.84, 40.40, 0.3, 20.7));
          Result.Add(new VCurve(17.37, 33.30, -0.3, 20.7));
          Result.Add(new VCurve(19.24, 26.20, 0.3, 20.7));
          Result.Add(new VCurve(25.37, 23.30, -0.3, 20.7));
          Result.Add(new VCurve(32.11, 26.20, 0.3, 20.7));
          Result.Add(new VCurve(35.15, 33.30, -0.3, 20.7));
          Result.Add(new VClose());
          break;
        case 1: // Mountains (Core)
          // Mountain x values are pulled toward the centre more at the bottom: the base runs from
          // 22.68 to 77.32, where the flat icon uses 13.3 to 86.7.
          Result.Add(new VMove(80.18, 53.3));
          Result.Add(new VLine(77.32, 76.7));
          Result.Add(new VLine(22.68, 76.7));
          Result.Add(new VLine(21.46, 66.7));
          Result.Add(new VLine(33.33, 50));
          Result.Add(new VLine(40.57, 58.3));
          Result.Add(new VLine(63.42, 31.7));
          Result.Add(new VClose());
          break;
        case 2: // Frame Path
          // The top edge at y 16.7 runs from 10.62 to 89.38 (78.76 wide), and the bottom edge at y
          // 83.3 runs from 19.88 to 80.12 (60.24 wide). The slanted sides join corners built from
          // the same two-curve pattern as the X-tilted frame.
          Result.Add(new VMove(89.38, 16.7));
          Result.Add(new VLine(10.62, 16.7));
          Result.Add(new VCurve(9.65, 17.20, -1, -20.7));
          Result.Add(new VCurve(9.34, 18.3, 1, -20.7));
          Result.Add(new VLine(18.49, 81.7));
          Result.Add(new VCurve(19.01, 82.80, -1, -20.7));
          Result.Add(new VCurve(19.88, 83.3, 1, -20.7));
          Result.Add(new VLine(80.12, 83.3));
          Result.Add(new VCurve(80.99, 82.80, -1, -20.7));
          Result.Add(new VCurve(81.51, 81.7, 1, -20.7));
          Result.Add(new VLine(90.66, 18.3));
          Result.Add(new VCurve(90.35, 17.2, -1, -20.7));
          Result.Add(new VCurve(89.38, 16.7, 1, -20.7));
          Result.Add(new VClose());
          break;
        case 3: // Outer Path
          // The outer border repeats the taper, running 9.69 to 90.31 along y 10 and 20.81 to
          // 79.19 along y 90.
          Result.Add(new VMove(96.95, 18.3));
          Result.Add(new VLine(86.38, 81.7));
          Result.Add(new VCurve(83.7,  87.6, -0.2, 20.7));
          Result.Add(new VCurve(79.19, 90, 0.2, 20.7));
          Result.Add(new VLine(20.81, 90));
          Result.Add(new VCurve(16.3,  87.6, -0.2, 20.7));
          Result.Add(new VCurve(13.62, 81.7, 0.2, 20.7));
          Result.Add(new VLine(3.05, 18.3));
          Result.Add(new VCurve(4.37, 12.4, -0.2, 20.7));
          Result.Add(new VCurve(9.69, 10, 0.2, 20.7));
          Result.Add(new VLine(90.31, 10));
          Result.Add(new VCurve(95.63, 12.4, -0.2, 20.7));
          Result.Add(new VCurve(96.95, 18.3, 0.2, 20.7));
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
