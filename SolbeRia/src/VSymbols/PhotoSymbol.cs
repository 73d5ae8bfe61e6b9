/*
 * Describes a flat photo icon as four paths, each fetched by index through Vectors: a hand-plotted
 * circle, a mountain silhouette, and the frame and outer rounded rectangles shared with
 * PhotoFrameSymbol. Indices outside 0–3 return an empty list.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;


namespace SolbeRia.Art.VSymbols {
  public class PhotoSymbol : AVSymbol {
    public override SymbolCategories Category {
      get { return SymbolCategories.ArtIcons; }
    }

    public override Symbols Name {
      get { return Symbols.Photo; }
    }

    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
      List<IVElement> Result = new List<IVElement>();
      switch (Index) {
        case 0: // Filled Circle
          // Eight curves pass through the circle's extremes (33.3,33.3), (23.3,43.3), (13.3,33.3)
          // and (23.3,23.3), which puts its centre at (23.3,33.3) with radius 10. The third curve
          // argument alternates between 0.3 and -0.3.
          Result.Add(new VMove(33.3, 33.3));
          Result.Add(new VCurve(30.40, 40.40, 0.3, 20.7));
          Result.Add(new VCurve(23.30, 43.30, -0.3, 20.7));
          Result.Add(new VCurve(16.30, 40.40, 0.3, 20.7));
          Result.Add(new VCurve(13.30, 33.30, -0.3, 20.7));
          Result.Add(new VCurve(16.30, 26.20, 0.3, 20.7));
          Result.Add(new VCurve(23.30, 23.30, -0.3, 20.7));
          Result.Add(new VCurve(30.40, 26.20, 0.3, 20.7));
          Result.Add(new VCurve(33.30, 33.30, -0.3, 20.7));
          Result.Add(new VClose());
          break;
        case 1: // Mountains (Core)
          // The path runs down the right edge to the base at y 76.7, across to x 13.3, then up
          // over a peak at (30,50), a dip and a higher peak at (65,31.7), and closes back to the
          // start.
          Result.Add(new VMove(86.7, 53.3));
          Result.Add(new VLine(86.7, 76.7));
          Result.Add(new VLine(13.3, 76.7));
          Result.Add(new VLine(13.3, 66.7));
          Result.Add(new VLine(30, 50));
          Result.Add(new VLine(38.3, 58.3));
          Result.Add(new VLine(65, 31.7));
          Result.Add(new VClose());
          break;
        case 2: // Frame Path
          SymbolHelper.RoundedRectangle(Result, new HCRectangleD(7, 17, 86, 66), 5);
          break;
        case 3: // Outer Path
          SymbolHelper.RoundedRectangle(Result, new HCRectangleD(0, 10, 100, 80), 6);
          break;
      }
      return Result;
    }

    public override int Count {
      get { return 4; }
    }
  }
}
