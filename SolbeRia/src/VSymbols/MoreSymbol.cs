/*
 * Draws three round dots for a form-control symbol, one per layer index. The dots are spaced along
 * y = 50 at x = 20, 50 and 80. Vectors fills a new list through AddCircle, and Count reports three
 * layers.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
  public class MoreSymbol : AVSymbol {
    public override Symbols Name {
      get { return Symbols.More; }
    }

    public override VSymbolTypes Type {
      get { return VSymbolTypes.Custom; }
    }

    public override SymbolCategories Category {
      get { return SymbolCategories.FormControlIcons; }
    }

    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
      List<IVElement> L = new List<IVElement>();
      switch (Index) {
        case 0: AddCircle(L, 20); break;
        case 1: AddCircle(L, 50); break;
        case 2: AddCircle(L, 80); break;
      }
      return L;
    }

    /// <summary>
    /// Takes 13 points from ArtHelper.GetRadiusPoint, at 0 and then every 30 up to 360, and joins
    /// them with twelve VCurve steps. FastArcAdjust gets the same 30 as the loop step.
    /// </summary>
    private void AddCircle(List<IVElement> L, int X) {
      HCPointD P = ArtHelper.GetRadiusPoint(0.0, X, 50.0, 10.0);
      L.Add(new VMove(P.X, P.Y));
      for (int i = 30; i <= 360; i += 30) {
        P = ArtHelper.GetRadiusPoint(i, X, 50.0, 10.0);
        L.Add(new VCurve(P.X, P.Y, 0.0, ArtHelper.FastArcAdjust(30)));
      }
      L.Add(new VClose());
    }

    public override int Count {
      get { return 3; }
    }
  }
}
