/*
 * Supplies the single outline of a tech-icon symbol. Vectors fills a new list only for Index 0 and
 * returns an empty list for any other index, and Count reports one layer.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
  public class MousePointerSymbol : AVSymbol {
    public override SymbolCategories Category {
      get { return SymbolCategories.TechIcons; }
    }
    public override Symbols Name {
      get { return Symbols.MousePointer; }
    }

    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
      List<IVElement> L = new List<IVElement>();
      if (Index == 0) {
        // The outline starts at (80.7, 58.0) and runs through a stem that reaches y 99.4. It comes
        // back in to (41.0, 72.4), follows the x = 17.6 edge up to the tip at (21.2, 0.0), and
        // then VClose ends the path.
        L.Add(new VMove(80.7, 58.0));
        L.Add(new VCurve(81.4, 61.9, 0.5, 34.7));
        L.Add(new VCurve(78.2, 64.1, 1.2, 33.1));
        L.Add(new VLine(56.9, 64.1));
        L.Add(new VLine(68.1, 90.6));
        L.Add(new VCurve(68.1, 93.3, 1.0, 20.4));
        L.Add(new VCurve(66.2, 95.3, -0.4, 19.6));
        L.Add(new VLine(56.3, 99.4));
        L.Add(new VCurve(53.6, 99.4, 1.0, 20.4));
        L.Add(new VCurve(51.7, 97.6, -0.4, 19.6));
        L.Add(new VLine(41.0, 72.4));
        L.Add(new VLine(23.7, 89.8));
        L.Add(new VCurve(21.2, 90.8, 1.0, 20.7));
        L.Add(new VCurve(19.8, 90.5, -2.1, 10.0));
        L.Add(new VCurve(17.6, 87.3, 1.2, 33.1));
        L.Add(new VLine(17.6, 3.6));
        L.Add(new VCurve(19.8, 0.3, -1.2, 33.1));
        L.Add(new VCurve(21.2, 0.0, 2.1, 10.0));
        L.Add(new VCurve(23.7, 1.1, 0.9, 21.5));
        L.Add(new VClose());

      }
      return L;
    }

    public override int Count {
      get { return 1; }
    }
  }
}
