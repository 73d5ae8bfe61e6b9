/*
 * Supplies four rounded horizontal bars for a text-editor symbol, one per layer index, each
 * centred on x = 50 so the bars share a vertical axis. Vectors builds a new element list for the
 * requested bar, Count reports four layers, and any other index gives an empty list. Each bar is
 * 14.3 units tall, with 7.1-unit gaps between bars, covering y 10.7 to 89.3 in total.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
  public class AlignCenterSymbol : AVSymbol {
    public override SymbolCategories Category {
      get { return SymbolCategories.TextEditorIcons; }
    }

    public override Symbols Name {
      get { return Symbols.AlignCenter; }
    }

    /// <summary>
    /// Index 0 picks the bar with the largest y values and Index 3 the one with the smallest.
    /// </summary>
    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
      List<IVElement> L = new List<IVElement>();
      switch (Index) {
        case 0:
          // Each case traces the x = 100 end, the y = 89.3 edge, the x = 0 end and the y = 75.0
          // edge in turn. It rounds each corner with two VCurve steps set in by 3.6 units, e.g.
          // (100, 85.7) → (98.9, 88.2) → (96.4, 89.3).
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
          // This bar spans x 21.4 to 78.6. Because 21.4 + 78.6 = 100, it stays centred, and the
          // next two cases follow the same rule (7.1 + 92.9 and 28.6 + 71.4).
          L.Add(new VMove(78.6, 57.1));
          L.Add(new VLine(78.6, 64.3));
          L.Add(new VCurve(77.5, 66.8, -1.0, 20.7));
          L.Add(new VCurve(75.0, 67.9, 1.0, 20.7));
          L.Add(new VLine(25.0, 67.9));
          L.Add(new VCurve(22.5, 66.8, -1.0, 20.7));
          L.Add(new VCurve(21.4, 64.3, 1.0, 20.7));
          L.Add(new VLine(21.4, 57.1));
          L.Add(new VCurve(22.5, 54.6, -1.0, 20.7));
          L.Add(new VCurve(25.0, 53.6, 1.0, 20.7));
          L.Add(new VLine(75.0, 53.6));
          L.Add(new VCurve(77.5, 54.6, -1.0, 20.7));
          L.Add(new VCurve(78.6, 57.1, 1.0, 20.7));
          L.Add(new VClose());
          break;
        case 2:
          L.Add(new VMove(92.9, 35.7));
          L.Add(new VLine(92.9, 42.9));
          L.Add(new VCurve(91.8, 45.4, -1.0, 20.7));
          L.Add(new VCurve(89.3, 46.4, 1.0, 20.7));
          L.Add(new VLine(10.7, 46.4));
          L.Add(new VCurve(8.2, 45.4, -1.0, 20.7));
          L.Add(new VCurve(7.1, 42.9, 1.0, 20.7));
          L.Add(new VLine(7.1, 35.7));
          L.Add(new VCurve(8.2, 33.2, -1.0, 20.7));
          L.Add(new VCurve(10.7, 32.1, 1.0, 20.7));
          L.Add(new VLine(89.3, 32.1));
          L.Add(new VCurve(91.8, 33.2, -1.0, 20.7));
          L.Add(new VCurve(92.9, 35.7, 1.0, 20.7));
          L.Add(new VClose());
          break;
        case 3:
          // The shortest bar, 42.8 units wide, lies between y 10.7 and 25.0.
          L.Add(new VMove(71.4, 14.3));
          L.Add(new VLine(71.4, 21.4));
          L.Add(new VCurve(70.4, 23.9, -1.0, 20.7));
          L.Add(new VCurve(67.9, 25.0, 1.0, 20.7));
          L.Add(new VLine(32.1, 25.0));
          L.Add(new VCurve(29.6, 23.9, -1.0, 20.7));
          L.Add(new VCurve(28.6, 21.4, 1.0, 20.7));
          L.Add(new VLine(28.6, 14.3));
          L.Add(new VCurve(29.6, 11.8, -1.0, 20.7));
          L.Add(new VCurve(32.1, 10.7, 1.0, 20.7));
          L.Add(new VLine(67.9, 10.7));
          L.Add(new VCurve(70.4, 11.8, -1.0, 20.7));
          L.Add(new VCurve(71.4, 14.3, 1.0, 20.7));
          L.Add(new VClose());
          break;
      }
      return L;
    }

    /// <summary>
    /// Matches the four filled cases in Vectors.
    /// </summary>
    public override int Count {
      get { return 4; }
    }
  }
}
