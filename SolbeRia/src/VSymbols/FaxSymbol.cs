/*
 * Describes a fax-machine icon in the tech-icons category as twelve closed outlines, handed out
 * one per index. A caller passes an index to Vectors, and Count reports how many indexes exist.
 * The switch covers exactly 0 through Count-1, so a loop over that range visits every outline.
 * Each call builds a new list of new elements, so a caller can keep or change a result without
 * affecting later calls. All points fall on a 0 to 100 grid in both axes.
 */
using SolbeRia;
using SolbeRia.Art;
using System;
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
/// <summary>
/// Each outline is a VMove to a start point, then VLine and VCurve steps whose first two arguments
/// give the next x,y point, then VClose. New outlines should follow the same start-to-close shape.
/// </summary>
public class FaxSymbol : AVSymbol {

/// <summary>
/// Fixed value that files this symbol under TechIcons, whatever index is later requested.
/// </summary>
public override SymbolCategories Category {
  get { return SymbolCategories.TechIcons; }
}

/// <summary>
/// Fixed enum value Symbols.Fax for this shape.
/// </summary>
public override Symbols Name {
  get { return Symbols.Fax; }
}

/// <summary>
/// Any index outside 0 to 11, negatives included, matches no case and returns an empty list instead
/// of throwing.
/// </summary>
public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
  List<IVElement> paths = new List<IVElement>();

  // Case order sets the order a 0-to-Count loop returns outlines in: left bar, main body, nine
  // keys, then the top slot.
  switch (Index) {
    case 0:
       // @balflet
       paths.Add(new VMove(16.1d, 21.4d));
       paths.Add(new VCurve(22.4d, 24.1d, -0.2d, 20.7d));
       paths.Add(new VCurve(25d, 30.4d, 0.2d, 20.7d));
         paths.Add(new VLine(25d, 91.1d));
       paths.Add(new VCurve(22.4d, 97.4d, -0.2d, 20.7d));
       paths.Add(new VCurve(16.1d, 100d, 0.2d, 20.7d));
         paths.Add(new VLine(8.9d, 100d));
       paths.Add(new VCurve(2.6d, 97.4d, -0.2d, 20.7d));
       paths.Add(new VCurve(0, 91.1d, 0.2d, 20.7d));
         paths.Add(new VLine(0, 30.4d));
       paths.Add(new VCurve(2.6d, 24.1d, -0.2d, 20.7d));
       paths.Add(new VCurve(8.9d, 21.4d, 0.2d, 20.7d));
         paths.Add(new VLine(16.1d, 21.4d));
       paths.Add(new VClose());
    break;    
    case 1:
       // @balfour
       paths.Add(new VMove(92.9d, 30.5d));
       paths.Add(new VCurve(98d, 35.7d, -0.5d, 12.9d));
       paths.Add(new VCurve(100d, 42.9d, -0.2d, 13.7d));
         paths.Add(new VLine(100d, 85.7d));
       paths.Add(new VCurve(95.8d, 95.8d, 0, 20.7d));
       paths.Add(new VCurve(85.7d, 100d, 0, 20.7d));
         paths.Add(new VLine(37.5d, 100d));
       paths.Add(new VCurve(31.2d, 97.4d, -0.2d, 20.7d));
       paths.Add(new VCurve(28.6d, 91.1d, 0.2d, 20.7d));
         paths.Add(new VLine(28.6d, 5.4d));
       paths.Add(new VCurve(30.1d, 1.6d, 0.3d, 20.7d));
       paths.Add(new VCurve(33.9d, 0, -0.3d, 20.7d));
         paths.Add(new VLine(71.4d, 0));
       paths.Add(new VCurve(76.3d, 1.1d, -6.8d, 9.8d));
       paths.Add(new VCurve(80.6d, 3.8d, 7d, 9.7d));
         paths.Add(new VLine(89.1d, 12.3d));
       paths.Add(new VCurve(91.7d, 16.5d, -7d, 9.7d));
       paths.Add(new VCurve(92.9d, 21.4d, 6.8d, 9.8d));
         paths.Add(new VLine(92.9d, 30.5d));
       paths.Add(new VClose());
    break;    
    case 2:
       // @mobile-1
       paths.Add(new VMove(51.8d, 85.7d));
         paths.Add(new VLine(51.8d, 78.6d));
       paths.Add(new VCurve(51.3d, 77.3d, 2.8d, -20.7d));
       paths.Add(new VCurve(50d, 76.8d, -2.8d, -20.7d));
         paths.Add(new VLine(42.9d, 76.8d));
       paths.Add(new VCurve(41.6d, 77.3d, 2.8d, -20.7d));
       paths.Add(new VCurve(41.1d, 78.6d, -2.8d, -20.7d));
         paths.Add(new VLine(41.1d, 85.7d));
       paths.Add(new VCurve(41.6d, 87d, 2.8d, -20.7d));
       paths.Add(new VCurve(42.9d, 87.5d, -2.8d, -20.7d));
         paths.Add(new VLine(50d, 87.5d));
       paths.Add(new VCurve(51.3d, 87d, 2.8d, -20.7d));
       paths.Add(new VCurve(51.8d, 85.7d, -2.8d, -20.7d));
       paths.Add(new VClose());
    break;    
    case 3:
       // @mobile-2
       paths.Add(new VMove(51.8d, 71.4d));
         paths.Add(new VLine(51.8d, 64.3d));
       paths.Add(new VCurve(51.3d, 63d, 2.8d, -20.7d));
       paths.Add(new VCurve(50d, 62.5d, -2.8d, -20.7d));
         paths.Add(new VLine(42.9d, 62.5d));
       paths.Add(new VCurve(41.6d, 63d, 2.8d, -20.7d));
       paths.Add(new VCurve(41.1d, 64.3d, -2.8d, -20.7d));
         paths.Add(new VLine(41.1d, 71.4d));
       paths.Add(new VCurve(41.6d, 72.7d, 2.8d, -20.7d));
       paths.Add(new VCurve(42.9d, 73.2d, -2.8d, -20.7d));
         paths.Add(new VLine(50d, 73.2d));
       paths.Add(new VCurve(51.3d, 72.7d, 2.8d, -20.7d));
       paths.Add(new VCurve(51.8d, 71.4d, -2.8d, -20.7d));
       paths.Add(new VClose());
    break;    
    case 4:
       // @mobile-3
       paths.Add(new VMove(51.8d, 57.1d));
         paths.Add(new VLine(51.8d, 50d));
       paths.Add(new VCurve(51.3d, 48.7d, 2.8d, -20.7d));
       paths.Add(new VCurve(50d, 48.2d, -2.8d, -20.7d));
         paths.Add(new VLine(42.9d, 48.2d));
       paths.Add(new VCurve(41.6d, 48.7d, 2.8d, -20.7d));
       paths.Add(new VCurve(41.1d, 50d, -2.8d, -20.7d));
         paths.Add(new VLine(41.1d, 57.1d));
       paths.Add(new VCurve(41.6d, 58.4d, 2.8d, -20.7d));
       paths.Add(new VCurve(42.9d, 58.9d, -2.8d, -20.7d));
         paths.Add(new VLine(50d, 58.9d));
       paths.Add(new VCurve(51.3d, 58.4d, 2.8d, -20.7d));
       paths.Add(new VCurve(51.8d, 57.1d, -2.8d, -20.7d));
       paths.Add(new VClose());
    break;    
    case 5:
       // @mobile-4
       paths.Add(new VMove(66.1d, 85.7d));
         paths.Add(new VLine(66.1d, 78.6d));
       paths.Add(new VCurve(65.6d, 77.3d, 2.8d, -20.7d));
       paths.Add(new VCurve(64.3d, 76.8d, -2.8d, -20.7d));
         paths.Add(new VLine(57.1d, 76.8d));
       paths.Add(new VCurve(55.9d, 77.3d, 2.8d, -20.7d));
       paths.Add(new VCurve(55.4d, 78.6d, -2.8d, -20.7d));
         paths.Add(new VLine(55.4d, 85.7d));
       paths.Add(new VCurve(55.9d, 87d, 2.8d, -20.7d));
       paths.Add(new VCurve(57.1d, 87.5d, -2.8d, -20.7d));
         paths.Add(new VLine(64.3d, 87.5d));
       paths.Add(new VCurve(65.6d, 87d, 2.8d, -20.7d));
       paths.Add(new VCurve(66.1d, 85.7d, -2.8d, -20.7d));
       paths.Add(new VClose());
    break;    
    case 6:
       // @mobile-5
       paths.Add(new VMove(66.1d, 71.4d));
         paths.Add(new VLine(66.1d, 64.3d));
       paths.Add(new VCurve(65.6d, 63d, 2.8d, -20.7d));
       paths.Add(new VCurve(64.3d, 62.5d, -2.8d, -20.7d));
         paths.Add(new VLine(57.1d, 62.5d));
       paths.Add(new VCurve(55.9d, 63d, 2.8d, -20.7d));
       paths.Add(new VCurve(55.4d, 64.3d, -2.8d, -20.7d));
         paths.Add(new VLine(55.4d, 71.4d));
       paths.Add(new VCurve(55.9d, 72.7d, 2.8d, -20.7d));
       paths.Add(new VCurve(57.1d, 73.2d, -2.8d, -20.7d));
         paths.Add(new VLine(64.3d, 73.2d));
       paths.Add(new VCurve(65.6d, 72.7d, 2.8d, -20.7d));
       paths.Add(new VCurve(66.1d, 71.4d, -2.8d, -20.7d));
       paths.Add(new VClose());
    break;    
    case 7:
       // @mobile-6
       paths.Add(new VMove(66.1d, 57.1d));
         paths.Add(new VLine(66.1d, 50d));
       paths.Add(new VCurve(65.6d, 48.7d, 2.8d, -20.7d));
       paths.Add(new VCurve(64.3d, 48.2d, -2.8d, -20.7d));
         paths.Add(new VLine(57.1d, 48.2d));
       paths.Add(new VCurve(55.9d, 48.7d, 2.8d, -20.7d));
       paths.Add(new VCurve(55.4d, 50d, -2.8d, -20.7d));
         paths.Add(new VLine(55.4d, 57.1d));
       paths.Add(new VCurve(55.9d, 58.4d, 2.8d, -20.7d));
       paths.Add(new VCurve(57.1d, 58.9d, -2.8d, -20.7d));
         paths.Add(new VLine(64.3d, 58.9d));
       paths.Add(new VCurve(65.6d, 58.4d, 2.8d, -20.7d));
       paths.Add(new VCurve(66.1d, 57.1d, -2.8d, -20.7d));
       paths.Add(new VClose());
    break;    
    case 8:
       // @mobile-7
       paths.Add(new VMove(80.4d, 85.7d));
         paths.Add(new VLine(80.4d, 78.6d));
       paths.Add(new VCurve(79.9d, 77.3d, 2.8d, -20.7d));
       paths.Add(new VCurve(78.6d, 76.8d, -2.8d, -20.7d));
         paths.Add(new VLine(71.4d, 76.8d));
       paths.Add(new VCurve(70.1d, 77.3d, 2.8d, -20.7d));
       paths.Add(new VCurve(69.6d, 78.6d, -2.8d, -20.7d));
         paths.Add(new VLine(69.6d, 85.7d));
       paths.Add(new VCurve(70.1d, 87d, 2.8d, -20.7d));
       paths.Add(new VCurve(71.4d, 87.5d, -2.8d, -20.7d));
         paths.Add(new VLine(78.6d, 87.5d));
       paths.Add(new VCurve(79.9d, 87d, 2.8d, -20.7d));
       paths.Add(new VCurve(80.4d, 85.7d, -2.8d, -20.7d));
       paths.Add(new VClose());
    break;    
    case 9:
       // @mobile-8
       paths.Add(new VMove(80.4d, 71.4d));
         paths.Add(new VLine(80.4d, 64.3d));
       paths.Add(new VCurve(79.9d, 63d, 2.8d, -20.7d));
       paths.Add(new VCurve(78.6d, 62.5d, -2.8d, -20.7d));
         paths.Add(new VLine(71.4d, 62.5d));
       paths.Add(new VCurve(70.1d, 63d, 2.8d, -20.7d));
       paths.Add(new VCurve(69.6d, 64.3d, -2.8d, -20.7d));
         paths.Add(new VLine(69.6d, 71.4d));
       paths.Add(new VCurve(70.1d, 72.7d, 2.8d, -20.7d));
       paths.Add(new VCurve(71.4d, 73.2d, -2.8d, -20.7d));
         paths.Add(new VLine(78.6d, 73.2d));
       paths.Add(new VCurve(79.9d, 72.7d, 2.8d, -20.7d));
       paths.Add(new VCurve(80.4d, 71.4d, -2.8d, -20.7d));
       paths.Add(new VClose());
    break;    
    case 10:
       // @mobile-9
       paths.Add(new VMove(80.4d, 57.1d));
         paths.Add(new VLine(80.4d, 50d));
       paths.Add(new VCurve(79.9d, 48.7d, 2.8d, -20.7d));
       paths.Add(new VCurve(78.6d, 48.2d, -2.8d, -20.7d));
         paths.Add(new VLine(71.4d, 48.2d));
       paths.Add(new VCurve(70.1d, 48.7d, 2.8d, -20.7d));
       paths.Add(new VCurve(69.6d, 50d, -2.8d, -20.7d));
         paths.Add(new VLine(69.6d, 57.1d));
       paths.Add(new VCurve(70.1d, 58.4d, 2.8d, -20.7d));
       paths.Add(new VCurve(71.4d, 58.9d, -2.8d, -20.7d));
         paths.Add(new VLine(78.6d, 58.9d));
       paths.Add(new VCurve(79.9d, 58.4d, 2.8d, -20.7d));
       paths.Add(new VCurve(80.4d, 57.1d, -2.8d, -20.7d));
       paths.Add(new VClose());
    break;    
    case 11:
       // @printer-1
       paths.Add(new VMove(85.7d, 35.7d));
         paths.Add(new VLine(85.7d, 21.4d));
         paths.Add(new VLine(76.8d, 21.4d));
       paths.Add(new VCurve(73d, 19.9d, 0.3d, 20.7d));
       paths.Add(new VCurve(71.4d, 16.1d, -0.3d, 20.7d));
         paths.Add(new VLine(71.4d, 7.1d));
         paths.Add(new VLine(35.7d, 7.1d));
         paths.Add(new VLine(35.7d, 35.7d));
         paths.Add(new VLine(85.7d, 35.7d));
       paths.Add(new VClose());
    break;    
  }

    // The list is never null; it is only empty when no case matched.
    return paths;
} // Vectors

/// <summary>
/// Must equal the number of switch cases. A new case without raising this to 13 is never reached by
/// a loop over Count, and lowering it drops the top slot.
/// </summary>
public override int Count {
  get { return 12; }
}

} // class FaxSymbol

} // namespace SolbeRia.Art.VSymbols
