/*
 * Supplies the outlines of a brand-icon symbol in three layers. Vectors builds a new element list
 * for one layer index, and Count reports how many layers there are. Each filled case starts with a
 * VMove and ends with a VClose.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
  public class AdnSymbol : AVSymbol {
    public override SymbolCategories Category {
      get { return SymbolCategories.BrandIcons; }
    }

    public override Symbols Name {
      get { return Symbols.Adn; }
    }
    
    /// <summary>
    /// Any Index outside 0 to 2 matches no case and returns an empty list.
    /// </summary>
    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
      List<IVElement> L = new List<IVElement>();
      switch (Index) {
        case 0: // small
          // A triangle with corners at (50, 32.2), (63.1, 52.1) and (36.9, 52.1).
          L.Add(new VMove(50.0, 32.2));
          L.Add(new VLine(63.1, 52.1));
          L.Add(new VLine(36.9, 52.1));
          L.Add(new VClose());
          break;
        case 1: // medium
          L.Add(new VMove(73.8, 66.7));
          L.Add(new VLine(79.9, 66.7));
          L.Add(new VLine(50.0, 21.7));
          L.Add(new VLine(20.1, 66.7));
          L.Add(new VLine(26.2, 66.7));
          L.Add(new VLine(33.0, 56.2));
          L.Add(new VLine(67.0, 56.2));
          L.Add(new VClose());
          break;
        case 2: // big
          L.Add(new VMove(100.0, 50));
          // The twelve curve end points step round a circle of radius 50 centred on (50, 50) in
          // 30-degree steps, e.g. 30° gives (50 + 43.3, 50 + 25) ≈ (93.3, 75.1), and the last one
          // returns to (100, 50).
          L.Add(new VCurve(93.3, 75.1, 0.6, 13.5));
          L.Add(new VCurve(75.1, 93.3, 0.0, 13.1));
          L.Add(new VCurve(50.0, 100.0, -0.6, 13.5));
          L.Add(new VCurve(24.9, 93.3, 0.6, 13.5));
          L.Add(new VCurve(6.7, 75.1, 0.0, 13.1));
          L.Add(new VCurve(0.0, 50.0, -0.6, 13.5));
          L.Add(new VCurve(6.7, 24.9, 0.6, 13.5));
          L.Add(new VCurve(24.9, 6.7, 0.0, 13.1));
          L.Add(new VCurve(50.0, 0.0, -0.6, 13.5));
          L.Add(new VCurve(75.1, 6.7, 0.6, 13.5));
          L.Add(new VCurve(93.3, 24.9, 0.0, 13.1));
          L.Add(new VCurve(100.0, 50, -0.6, 13.5));
          L.Add(new VClose());
          break;
      }
      return L;
    }

    public override int Count {
      get { return 3; }
    }
  }
}
