/*
 * Builds a photo icon from four paths, each requested by index: a circle, a mountain outline, and
 * the same frame and outer rounded rectangles that PhotoFrameSymbol uses. Each Vectors call fills
 * a fresh list for one index from 0 to 3, matching Count.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;

using SolbeRia.Art;

namespace SolbeRia.Art.VSymbols {
  public class PhotoOSymbol : AVSymbol {
    public override Symbols Name {
      get { return Symbols.PhotoO; }
    }

    public override VSymbolTypes Type {
      get { return VSymbolTypes.Custom; }
    }

    public override SymbolCategories Category {
      get { return SymbolCategories.ArtIcons; }
    }

    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
      List<IVElement> Result = new List<IVElement>();
      switch (Index) {
        case 0: // Filled Circle
          HCPointD Point = ArtHelper.GetRadiusPoint(0, 23.3, 33.3, 14);
          Result.Add(new VMove(Point.X, Point.Y));
          // The first GetRadiusPoint argument steps 30, 60, … 360, so twelve curves follow the
          // opening move. Each curve is given FastArcAdjust(30) to match that 30 step. The start
          // point came from the same call with 0.
          for (int Object = 30; Object <= 360; Object += 30) {
            Point = ArtHelper.GetRadiusPoint(Object, 23.3, 33.3, 14);
            Result.Add(new VCurve(Point.X, Point.Y, 0, ArtHelper.FastArcAdjust(30)));
          }
          Result.Add(new VClose());
          break;
        case 1: // Mountains (Core)
          Result.Add(new VMove(89.7, 52.3));
          Result.Add(new VLine(89.7, 79.7));
          Result.Add(new VLine(10.3, 79.7));
          Result.Add(new VLine(10.3, 65.7));
          Result.Add(new VLine(30, 45.5));
          Result.Add(new VLine(38.3, 53.8));
          Result.Add(new VLine(65, 27.2));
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
