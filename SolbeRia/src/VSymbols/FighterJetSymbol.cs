/*
 * Describes a fighter-jet icon in the transportation-icons category as a single closed outline,
 * with the nose at 100,50 and the tail along x = 0. Only index 0 produces points, and any other
 * index returns an empty list, which matches a Count of 1.
 */
using SolbeRia;
using SolbeRia.Art;
using System;
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
public class FighterJetSymbol : AVSymbol {

public override SymbolCategories Category {
  get { return SymbolCategories.TransportationIcons; }
}

public override Symbols Name {
  get { return Symbols.FighterJet; }
}

public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
  List<IVElement> paths = new List<IVElement>();

  switch (Index) {
    case 0:
       // @plane
       paths.Add(new VMove(100d, 50d));
       paths.Add(new VCurve(85d, 55d, -46.4d, 9.9d));
         paths.Add(new VLine(66.7d, 56.7d));
         // Integer literals such as 55, 40 and 10 convert implicitly to double, so they behave
         // exactly like 55d.
         paths.Add(new VLine(55, 60d));
         paths.Add(new VLine(51.7d, 60d));
         paths.Add(new VLine(36.4d, 78.3d));
         paths.Add(new VLine(40, 78.3d));
       // Four curves round the wing tip, bulging to x 43.3 between y 78.3 and 80. The other wing
       // repeats this between y 20 and 21.7.
       paths.Add(new VCurve(42.3d, 78.6d, 7.2d, 5.7d));
       paths.Add(new VCurve(43.3d, 79.2d, 33.7d, 27d));
       paths.Add(new VCurve(42.3d, 79.8d, -33.7d, 27d));
       paths.Add(new VCurve(40, 80d, -7.2d, 5.7d));
         paths.Add(new VLine(35d, 80d));
         paths.Add(new VLine(26.7d, 80d));
         paths.Add(new VLine(23.3d, 80d));
         paths.Add(new VLine(23.3d, 78.3d));
         paths.Add(new VLine(26.7d, 78.3d));
         paths.Add(new VLine(26.7d, 56.7d));
         paths.Add(new VLine(18.3d, 56.7d));
         paths.Add(new VLine(8.3d, 68.3d));
         paths.Add(new VLine(3.3d, 68.3d));
         paths.Add(new VLine(1.7d, 66.7d));
         paths.Add(new VLine(1.7d, 56.7d));
         paths.Add(new VLine(3.3d, 56.7d));
         paths.Add(new VLine(3.3d, 55d));
         paths.Add(new VLine(10, 55d));
         paths.Add(new VLine(10, 54.6d));
         // The only stretch on the left edge: the tail drops straight along x 0 from y 53.3 to
         // 46.7.
         paths.Add(new VLine(0, 53.3d));
         paths.Add(new VLine(0, 46.7d));
         paths.Add(new VLine(10, 45.4d));
         paths.Add(new VLine(10, 45d));
         paths.Add(new VLine(3.3d, 45d));
         paths.Add(new VLine(3.3d, 43.3d));
         paths.Add(new VLine(1.7d, 43.3d));
         paths.Add(new VLine(1.7d, 33.3d));
         paths.Add(new VLine(3.3d, 31.7d));
         paths.Add(new VLine(8.3d, 31.7d));
         paths.Add(new VLine(18.3d, 43.3d));
         paths.Add(new VLine(26.7d, 43.3d));
         paths.Add(new VLine(26.7d, 21.7d));
         paths.Add(new VLine(23.3d, 21.7d));
         paths.Add(new VLine(23.3d, 20d));
         paths.Add(new VLine(26.7d, 20d));
         paths.Add(new VLine(35d, 20d));
         paths.Add(new VLine(40, 20d));
       paths.Add(new VCurve(42.3d, 20.2d, 7.2d, 5.7d));
       paths.Add(new VCurve(43.3d, 20.8d, 33.7d, 27d));
       paths.Add(new VCurve(42.3d, 21.4d, -33.7d, 27d));
       paths.Add(new VCurve(40, 21.7d, -7.2d, 5.7d));
         paths.Add(new VLine(36.4d, 21.7d));
         paths.Add(new VLine(51.7d, 40d));
         paths.Add(new VLine(55, 40d));
         paths.Add(new VLine(66.7d, 43.3d));
         paths.Add(new VLine(85d, 45d));
       paths.Add(new VCurve(99.9d, 49.8d, 38.2d, 8.4d));
       paths.Add(new VClose());
    break;    
  }

    return paths;
} // Vectors

/// <summary>
/// One case exists, so 1.
/// </summary>
public override int Count {
  get { return 1; }
}

} // class FighterJetSymbol

} // namespace SolbeRia.Art.VSymbols
