/*
 * Supplies four rounded horizontal bars of the same width for a text-editor symbol, one per layer
 * index. All of them span x 0 to 100, so both ends line up. Vectors returns a new element list for
 * the requested bar, Count reports four layers, and any other index gives an empty list. The bars
 * differ only in their y band: 75.0–89.3, 53.6–67.9, 32.1–46.4 and 10.7–25.0, each 14.3 tall with
 * 7.1-unit gaps.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
  public class AlignJustifySymbol : AVSymbol {
    public override SymbolCategories Category {
      get { return SymbolCategories.TextEditorIcons; }
    }

    public override Symbols Name {
      get { return Symbols.AlignJustify; }
    }

    /// <summary>
    /// Index 0 picks the band with the largest y values and Index 3 the one with the smallest.
    /// </summary>
    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
      List<IVElement> L = new List<IVElement>();
      switch (Index) {
        case 0:
          // Each bar goes along the x = 100 end, across the larger-y edge, along x = 0 and back
          // across the smaller-y edge. Each corner is rounded by two VCurve steps set in by 3.6
          // units, e.g. (0.0, 78.6) → (1.1, 76.1) → (3.6, 75.0).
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
          // This is the same outline as case 0, moved about 21.4 units lower in y, e.g. 89.3 →
          // 67.9. Cases 2 and 3 repeat the shift.
          L.Add(new VMove(100.0, 57.1));
          L.Add(new VLine(100.0, 64.3));
          L.Add(new VCurve(98.9, 66.8, -1.0, 20.7));
          L.Add(new VCurve(96.4, 67.9, 1.0, 20.7));
          L.Add(new VLine(3.6, 67.9));
          L.Add(new VCurve(1.1, 66.8, -1.0, 20.7));
          L.Add(new VCurve(0.0, 64.3, 1.0, 20.7));
          L.Add(new VLine(0.0, 57.1));
          L.Add(new VCurve(1.1, 54.6, -1.0, 20.7));
          L.Add(new VCurve(3.6, 53.6, 1.0, 20.7));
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
          L.Add(new VLine(3.6, 46.4));
          L.Add(new VCurve(1.1, 45.4, -1.0, 20.7));
          L.Add(new VCurve(0.0, 42.9, 1.0, 20.7));
          L.Add(new VLine(0.0, 35.7));
          L.Add(new VCurve(1.1, 33.2, -1.0, 20.7));
          L.Add(new VCurve(3.6, 32.1, 1.0, 20.7));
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
          L.Add(new VLine(3.6, 25.0));
          L.Add(new VCurve(1.1, 23.9, -1.0, 20.7));
          L.Add(new VCurve(0.0, 21.4, 1.0, 20.7));
          L.Add(new VLine(0.0, 14.3));
          L.Add(new VCurve(1.1, 11.8, -1.0, 20.7));
          L.Add(new VCurve(3.6, 10.7, 1.0, 20.7));
          L.Add(new VLine(96.4, 10.7));
          L.Add(new VCurve(98.9, 11.8, -1.0, 20.7));
          L.Add(new VCurve(100.0, 14.3, 1.0, 20.7));
          L.Add(new VClose());
          break;
      }
      return L;
    }

    /// <summary>
    /// Equals the number of filled cases in Vectors.
    /// </summary>
    public override int Count {
      get { return 4; }
    }
  }
}
