/*
 * Describes a female-figure icon in the people-icons category as two closed outlines: index 0 is
 * the body with arms, skirt and legs, and index 1 is the head. Vectors returns a new list for the
 * requested index, or an empty one for anything other than 0 or 1. Count reports 2, so a loop from
 * 0 to Count-1 gets both.
 */
using SolbeRia;
using SolbeRia.Art;
using System;
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
public class FemaleSymbol : AVSymbol {

public override SymbolCategories Category {
  get { return SymbolCategories.PeopleIcons; }
}

public override Symbols Name {
  get { return Symbols.Female; }
}

public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
  List<IVElement> paths = new List<IVElement>();

  switch (Index) {
    case 0:
       // @female
       paths.Add(new VMove(86.4d, 58.2d));
       paths.Add(new VCurve(84.8d, 62d, 0.3d, 20.7d));
       paths.Add(new VCurve(80.9d, 63.6d, -0.3d, 20.7d));
       paths.Add(new VCurve(76.4d, 61.2d, -0.5d, 26.6d));
         // From the arm tip the edge returns to 63.5,41.8 under the shoulder, then the skirt
         // flares from 60.9,49.3 out to 74.9,72.7.
         paths.Add(new VLine(63.5d, 41.8d));
         paths.Add(new VLine(60.9d, 41.8d));
         paths.Add(new VLine(60.9d, 49.3d));
         paths.Add(new VLine(74.9d, 72.7d));
       paths.Add(new VCurve(75.5d, 74.5d, -0.8d, 13.8d));
       paths.Add(new VCurve(74.4d, 77.1d, -1d, 20.7d));
       paths.Add(new VCurve(71.8d, 78.2d, 1d, 20.7d));
         // The legs form one block from x 39.1 to 60.9, running from the skirt hem at y 78.2 to
         // the bottom edge at 100.
         paths.Add(new VLine(60.9d, 78.2d));
         paths.Add(new VLine(60.9d, 93.6d));
       paths.Add(new VCurve(59d, 98.1d, -0.4d, 20.7d));
       paths.Add(new VCurve(54.5d, 100d, 0.4d, 20.7d));
         paths.Add(new VLine(45.5d, 100d));
       paths.Add(new VCurve(41d, 98.1d, -0.4d, 20.7d));
       paths.Add(new VCurve(39.1d, 93.6d, 0.4d, 20.7d));
         paths.Add(new VLine(39.1d, 78.2d));
         paths.Add(new VLine(28.2d, 78.2d));
       paths.Add(new VCurve(25.6d, 77.1d, -1d, 20.7d));
       paths.Add(new VCurve(24.5d, 74.5d, 1d, 20.7d));
       paths.Add(new VCurve(25.1d, 72.7d, 0.8d, 13.8d));
         paths.Add(new VLine(39.1d, 49.3d));
         paths.Add(new VLine(39.1d, 41.8d));
         paths.Add(new VLine(36.5d, 41.8d));
         paths.Add(new VLine(23.6d, 61.2d));
       paths.Add(new VCurve(19.1d, 63.6d, 0.5d, 26.6d));
       paths.Add(new VCurve(15.2d, 62d, 0.3d, 20.7d));
       paths.Add(new VCurve(13.6d, 58.2d, -0.3d, 20.7d));
       paths.Add(new VCurve(14.5d, 55.2d, 0.1d, 15.1d));
         paths.Add(new VLine(29.1d, 33.4d));
       paths.Add(new VCurve(39.1d, 27.3d, 7.3d, 26d));
         paths.Add(new VLine(60.9d, 27.3d));
       paths.Add(new VCurve(70.9d, 33.4d, -7.3d, 26d));
         paths.Add(new VLine(85.5d, 55.2d));
       paths.Add(new VCurve(86.4d, 58.2d, -0.1d, 15.1d));
       paths.Add(new VClose());
    break;    
    case 1:
       // @female
       paths.Add(new VMove(62.7d, 12.7d));
       paths.Add(new VCurve(59d, 21.7d, 0.1d, 20.7d));
       paths.Add(new VCurve(50d, 25.5d, -0.1d, 20.7d));
       paths.Add(new VCurve(41d, 21.7d, 0.1d, 20.7d));
       paths.Add(new VCurve(37.3d, 12.7d, -0.1d, 20.7d));
       paths.Add(new VCurve(41d, 3.7d, 0.1d, 20.7d));
       paths.Add(new VCurve(50d, 0, -0.1d, 20.7d));
       paths.Add(new VCurve(59d, 3.7d, 0.1d, 20.7d));
       paths.Add(new VCurve(62.7d, 12.7d, -0.1d, 20.7d));
       paths.Add(new VClose());
    break;    
  }

    return paths;
} // Vectors

/// <summary>
/// Two switch cases, so 2; a third outline needs both a case 2 and this raised to 3.
/// </summary>
public override int Count {
  get { return 2; }
}

} // class FemaleSymbol

} // namespace SolbeRia.Art.VSymbols
