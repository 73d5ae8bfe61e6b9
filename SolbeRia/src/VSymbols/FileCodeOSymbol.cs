/*
 * Describes a code-file icon in the file-type-icons category as six closed outlines: the outer
 * page, its folded corner, an inner page, two angle brackets and a slash. Vectors builds a new
 * list for the chosen index and returns an empty list for any index outside 0 to 5. Count reports
 * 6 so callers can loop over every part. Coordinates sit on a 0 to 100 grid.
 */
using SolbeRia;
using SolbeRia.Art;
using System;
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
public class FileCodeOSymbol : AVSymbol {

public override SymbolCategories Category {
  get { return SymbolCategories.FileTypeIcons; }
}

public override Symbols Name {
  get { return Symbols.FileCodeO; }
}

/// <summary>
/// Each case appends a VMove start point, its edges and a VClose for one part.
/// </summary>
public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
  List<IVElement> paths = new List<IVElement>();

  switch (Index) {
    case 0:
       // @file
       paths.Add(new VMove(89.1d, 21.2d));
       paths.Add(new VCurve(91.7d, 25.4d, -7d, 9.7d));
       paths.Add(new VCurve(92.9d, 30.4d, 6.8d, 9.8d));
         paths.Add(new VLine(92.9d, 94.6d));
       paths.Add(new VCurve(91.3d, 98.4d, 0.3d, 20.7d));
       paths.Add(new VCurve(87.5d, 100d, -0.3d, 20.7d));
         paths.Add(new VLine(12.5d, 100d));
       paths.Add(new VCurve(8.7d, 98.4d, 0.3d, 20.7d));
       paths.Add(new VCurve(7.1d, 94.6d, -0.3d, 20.7d));
         paths.Add(new VLine(7.1d, 5.4d));
       paths.Add(new VCurve(8.7d, 1.6d, 0.3d, 20.7d));
       paths.Add(new VCurve(12.5d, 0, -0.3d, 20.7d));
         paths.Add(new VLine(62.5d, 0));
       paths.Add(new VCurve(67.4d, 1.1d, -6.8d, 9.8d));
       paths.Add(new VCurve(71.7d, 3.8d, 7d, 9.7d));
       paths.Add(new VClose());
    break;    
    case 1:
       // @folded-corner
       paths.Add(new VMove(64.3d, 7.6d));
         paths.Add(new VLine(64.3d, 28.6d));
         paths.Add(new VLine(85.3d, 28.6d));
       paths.Add(new VCurve(84d, 26.3d, 15.1d, -10.5d));
         paths.Add(new VLine(66.6d, 8.8d));
       paths.Add(new VCurve(64.3d, 7.6d, -15.1d, -10.5d));
       paths.Add(new VClose());
    break;    
    case 2:
       // @file
       paths.Add(new VMove(85.7d, 92.9d));
         paths.Add(new VLine(85.7d, 35.7d));
         paths.Add(new VLine(62.5d, 35.7d));
       paths.Add(new VCurve(58.7d, 34.2d, 0.3d, 20.7d));
       paths.Add(new VCurve(57.1d, 30.4d, -0.3d, 20.7d));
         paths.Add(new VLine(57.1d, 7.1d));
         paths.Add(new VLine(14.3d, 7.1d));
         paths.Add(new VLine(14.3d, 92.9d));
         paths.Add(new VLine(85.7d, 92.9d));
       paths.Add(new VClose());
    break;    
    case 3:
       // @code-1
       paths.Add(new VMove(33.9d, 42.9d));
       paths.Add(new VCurve(35.1d, 42.2d, 1.2d, 21.9d));
       paths.Add(new VCurve(36.4d, 42.5d, -1.1d, 19.5d));
         paths.Add(new VLine(39.3d, 44.6d));
       paths.Add(new VCurve(40, 45.8d, 1.2d, 21.9d));
       paths.Add(new VCurve(39.6d, 47.2d, -1.1d, 19.5d));
         paths.Add(new VLine(29.5d, 60.7d));
         paths.Add(new VLine(39.6d, 74.3d));
       paths.Add(new VCurve(40, 75.6d, 1.1d, 19.5d));
       paths.Add(new VCurve(39.3d, 76.8d, -1.2d, 21.9d));
         paths.Add(new VLine(36.4d, 78.9d));
       paths.Add(new VCurve(35.1d, 79.3d, 1.1d, 19.5d));
       paths.Add(new VCurve(33.9d, 78.6d, -1.2d, 21.9d));
         paths.Add(new VLine(21.3d, 61.8d));
       paths.Add(new VCurve(21.3d, 59.7d, 0, 36.8d));
       paths.Add(new VClose());
    break;    
    case 4:
       // @code-2
       paths.Add(new VMove(78.7d, 59.7d));
       paths.Add(new VCurve(78.7d, 61.8d, 0, 36.8d));
         paths.Add(new VLine(66.1d, 78.6d));
       paths.Add(new VCurve(64.9d, 79.3d, 1.2d, 21.9d));
       paths.Add(new VCurve(63.6d, 78.9d, -1.1d, 19.5d));
         paths.Add(new VLine(60.7d, 76.8d));
       paths.Add(new VCurve(60d, 75.6d, 1.2d, 21.9d));
       paths.Add(new VCurve(60.4d, 74.3d, -1.1d, 19.5d));
         paths.Add(new VLine(70.5d, 60.7d));
         paths.Add(new VLine(60.4d, 47.2d));
       paths.Add(new VCurve(60d, 45.8d, 1.1d, 19.5d));
       paths.Add(new VCurve(60.7d, 44.6d, -1.2d, 21.9d));
         paths.Add(new VLine(63.6d, 42.5d));
       paths.Add(new VCurve(64.9d, 42.2d, 1.1d, 19.5d));
       paths.Add(new VCurve(66.1d, 42.9d, -1.2d, 21.9d));
       paths.Add(new VClose());
    break;    
    case 5:
       // @slash
       paths.Add(new VMove(44.1d, 85.4d));
       paths.Add(new VCurve(42.9d, 84.7d, -0.4d, 21.7d));
       paths.Add(new VCurve(42.6d, 83.3d, 0.4d, 19.7d));
         paths.Add(new VLine(50.3d, 36.9d));
       paths.Add(new VCurve(51.1d, 35.8d, -0.4d, 21.7d));
       paths.Add(new VCurve(52.4d, 35.5d, 0.4d, 19.7d));
         paths.Add(new VLine(55.9d, 36d));
       paths.Add(new VCurve(57.1d, 36.8d, -0.4d, 21.7d));
       paths.Add(new VCurve(57.4d, 38.1d, 0.4d, 19.7d));
         paths.Add(new VLine(49.7d, 84.5d));
       paths.Add(new VCurve(48.9d, 85.6d, -0.4d, 21.7d));
       paths.Add(new VCurve(47.6d, 85.9d, 0.4d, 19.7d));
       paths.Add(new VClose());
    break;    
  }

    return paths;
} // Vectors

/// <summary>
/// Matches the six cases; raise it with any new case, or Count-driven loops skip the new outline.
/// </summary>
public override int Count {
  get { return 6; }
}

} // class FileCodeOSymbol

} // namespace SolbeRia.Art.VSymbols
