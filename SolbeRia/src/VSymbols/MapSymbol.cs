/*
 * Supplies three tall panels for a map symbol, one per layer index, placed side by side across x 0
 * to 100. The gaps between them are 3.5 units wide (30.4 to 33.9 and 66.1 to 69.6). Vectors
 * returns a new element list for the requested panel, Count reports three layers, and any other
 * index gives an empty list. The short edges of each panel are slanted diagonal lines rather than
 * horizontal ones.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
  public class MapSymbol : AVSymbol {
    public override SymbolCategories Category {
      get { return SymbolCategories.MapIcons; }
    }
    public override Symbols Name {
      get { return Symbols.Map; }
    }

    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
      List<IVElement> L = new List<IVElement>();
      switch (Index) {
        case 0:
          // In this panel the x = 30.4 side spans y 0 to 85.5 and the x = 0 side spans y 14.5 to
          // 100, joined by diagonal lines.
          L.Add(new VMove(28.6, 0.0));
          L.Add(new VCurve(29.8, 0.5, -1.0, 20.7));
          L.Add(new VCurve(30.4, 1.8, 1.0, 20.7));
          L.Add(new VLine(30.4, 83.9));
          L.Add(new VCurve(29.4, 85.5, 2.2, 31.7));
          L.Add(new VLine(2.6, 99.8));
          L.Add(new VCurve(1.8, 100.0, 0.2, 13.3));
          L.Add(new VCurve(0.5, 99.5, -1.0, 20.7));
          L.Add(new VCurve(0.0, 98.2, 1.0, 20.7));
          L.Add(new VLine(0.0, 16.1));
          L.Add(new VCurve(0.9, 14.5, 2.2, 31.7));
          L.Add(new VLine(27.7, 0.2));
          L.Add(new VCurve(28.6, 0.0, 0.2, 13.3));
          L.Add(new VClose());
          break;
        case 1:
          // This is the same outline as case 0 moved 69.6 units in x, e.g. 28.6 + 69.6 = 98.2 and
          // 30.4 + 69.6 = 100.0.
          L.Add(new VMove(98.2, 0.0));
          L.Add(new VCurve(99.5, 0.5, -1.0, 20.7));
          L.Add(new VCurve(100.0, 1.8, 1.0, 20.7));
          L.Add(new VLine(100.0, 83.9));
          L.Add(new VCurve(99.1, 85.5, 2.2, 31.7));
          L.Add(new VLine(72.3, 99.8));
          L.Add(new VCurve(71.4, 100.0, 0.2, 13.3));
          L.Add(new VCurve(70.2, 99.5, -1.0, 20.7));
          L.Add(new VCurve(69.6, 98.2, 1.0, 20.7));
          L.Add(new VLine(69.6, 16.1));
          L.Add(new VCurve(70.6, 14.5, 2.2, 31.7));
          L.Add(new VLine(97.4, 0.2));
          L.Add(new VCurve(98.2, 0.0, 0.2, 13.3));
          L.Add(new VClose());
          break;
        case 2:
          // The middle panel slants the other way: its lower-x side spans y 0 to 85.5 and its
          // higher-x side spans y 14.5 to 100.
          L.Add(new VMove(35.7, 0.0));
          L.Add(new VCurve(36.5, 0.2, 4.6, 11.7));
          L.Add(new VLine(65.1, 14.5));
          L.Add(new VCurve(66.1, 16.1, 2.7, 29.4));
          L.Add(new VLine(66.1, 98.2));
          L.Add(new VCurve(65.5, 99.5, -1.0, 20.7));
          L.Add(new VCurve(64.3, 100.0, 1.0, 20.7));
          L.Add(new VCurve(63.5, 99.8, 4.6, 11.7));
          L.Add(new VLine(34.9, 85.5));
          L.Add(new VCurve(33.9, 83.9, 2.7, 29.4));
          L.Add(new VLine(33.9, 1.8));
          L.Add(new VCurve(34.5, 0.5, -1.0, 20.7));
          L.Add(new VCurve(35.7, 0.0, 1.0, 20.7));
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
