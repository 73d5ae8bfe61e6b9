/*
 * Supplies four rounded horizontal bars for a text-editor symbol, one per layer index. All bars
 * end at x = 100, so their right ends line up while their left ends vary. Vectors returns a new
 * element list for the requested bar, Count reports four layers, and any other index gives an
 * empty list. The bar heights and y bands are the same as in the other alignment symbols: 14.3
 * tall with 7.1-unit gaps.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
  public class AlignRightSymbol : AVSymbol {
    public override SymbolCategories Category {
      get { return SymbolCategories.TextEditorIcons; }
    }

    public override Symbols Name {
      get { return Symbols.AlignRight; }
    }

    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
      List<IVElement> L = new List<IVElement>();
      switch (Index) {
        case 0:
          // Each outline goes along the x = 100 end, the larger-y edge, the left end and the
          // smaller-y edge. Each corner is rounded by two VCurve steps set in by 3.6 units.
          L.Add(new VMove(100.0, 78.6));
          L.Add(new VLine(100.0, 85.7));
          L.Add(new VCurve(98.9, 88.2, -1.0, 20.7));
          L.Add(new VCurve(96.4, 89.3, 1.0, 20.7));
          L.Add(new VLine(3.6, 89.3));
          L.Add(new VCurve(1.1, 88.2, -1.0, 20.7));
          L.Add(new VCurve(0.0, 85.7, 1.0, 20.7));
          L.Add(new VLine(0.0, 78.6));
          L.Add(new VCurve(1.1, 76.1, -1.0, 20.7));
          L.Add(new VCurve(3.6, 75.0, 1.0, 20.7));
          L.Add(new VLine(96.4, 75.0));
          L.Add(new VCurve(98.9, 76.1, -1.0, 20.7));
          L.Add(new VCurve(100.0, 78.6, 1.0, 20.7));
          L.Add(new VClose());
          break;
        case 1:
          // Between cases only the left-end x values change: 0.0, 21.4, 7.1 and 28.6. The corner
          // points move by the same 3.6 inset, e.g. 21.4 + 3.6 = 25.0 for this bar.
          L.Add(new VMove(100.0, 57.1));
          L.Add(new VLine(100.0, 64.3));
          L.Add(new VCurve(98.9, 66.8, -1.0, 20.7));
          L.Add(new VCurve(96.4, 67.9, 1.0, 20.7));
          L.Add(new VLine(25.0, 67.9));
          L.Add(new VCurve(22.5, 66.8, -1.0, 20.7));
          L.Add(new VCurve(21.4, 64.3, 1.0, 20.7));
          L.Add(new VLine(21.4, 57.1));
          L.Add(new VCurve(22.5, 54.6, -1.0, 20.7));
          L.Add(new VCurve(25.0, 53.6, 1.0, 20.7));
          L.Add(new VLine(96.4, 53.6));
          L.Add(new VCurve(98.9, 54.6, -1.0, 20.7));
          L.Add(new VCurve(100.0, 57.1, 1.0, 20.7));
          L.Add(new VClose());
          break;
        case 2:
          L.Add(new VMove(100.0, 35.7));
          L.Add(new VLine(100.0, 42.9));
          L.Add(new VCurve(98.9, 45.4, -1.0, 20.7));
          L.Add(new VCurve(96.4, 46.4, 1.0, 20.7));
          L.Add(new VLine(10.7, 46.4));
          L.Add(new VCurve(8.2, 45.4, -1.0, 20.7));
          L.Add(new VCurve(7.1, 42.9, 1.0, 20.7));
          L.Add(new VLine(7.1, 35.7));
          L.Add(new VCurve(8.2, 33.2, -1.0, 20.7));
          L.Add(new VCurve(10.7, 32.1, 1.0, 20.7));
          // In every case the right corner points stay at x 96.4, 98.9 and 100.0, which keeps the
          // right ends flush.
          L.Add(new VLine(96.4, 32.1));
          L.Add(new VCurve(98.9, 33.2, -1.0, 20.7));
          L.Add(new VCurve(100.0, 35.7, 1.0, 20.7));
          L.Add(new VClose());
          break;
        case 3:
          L.Add(new VMove(100.0, 14.3));
          L.Add(new VLine(100.0, 21.4));
          L.Add(new VCurve(98.9, 23.9, -1.0, 20.7));
          L.Add(new VCurve(96.4, 25.0, 1.0, 20.7));
          L.Add(new VLine(32.1, 25.0));
          L.Add(new VCurve(29.6, 23.9, -1.0, 20.7));
          L.Add(new VCurve(28.6, 21.4, 1.0, 20.7));
          L.Add(new VLine(28.6, 14.3));
          L.Add(new VCurve(29.6, 11.8, -1.0, 20.7));
          L.Add(new VCurve(32.1, 10.7, 1.0, 20.7));
          L.Add(new VLine(96.4, 10.7));
          L.Add(new VCurve(98.9, 11.8, -1.0, 20.7));
          L.Add(new VCurve(100.0, 14.3, 1.0, 20.7));
          L.Add(new VClose());
          break;
      }
      return L;
    }

    /// <summary>
    /// Matches the four filled cases.
    /// </summary>
    public override int Count {
      get { return 4; }
    }
  }
}
