/*
 * Supplies the MapMarker symbol, filed under MapIcons, as two outlines that share the centre (50,
 * 33.3). Vectors returns a new list per call, filled for Index 0 or 1 and empty for any other
 * Index. Count reports 2.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;


namespace SolbeRia.Art.VSymbols
{
  public class MapMarkerSymbol : AVSymbol
  {
    public override SymbolCategories Category
    {
      get { return SymbolCategories.MapIcons; }
    }

    
    public override Symbols Name
    {
      get { return Symbols.MapMarker; }
    }

    
    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
    {
      List<IVElement> items = new List<IVElement>();
      switch (Index)
      {
        // A circle of radius about 16.7 around (50, 33.3), traced through eight points such as
        // (66.7, 33.3), (50, 16.7) and (33.3, 33.3).
        case 0:
        items.Add(new VMove(66.7, 33.3));
        items.Add(new VCurve(61.8, 21.5, 0, -20.7));
        items.Add(new VCurve(50, 16.7, 0, -20.7));
        items.Add(new VCurve(38.2, 21.5, 0, -20.7));
        items.Add(new VCurve(33.3, 33.3, 0, -20.7));
        items.Add(new VCurve(38.2, 45.1, 0, -20.7));
        items.Add(new VCurve(50, 50, 0, -20.7));
        items.Add(new VCurve(61.8, 45.1, 0, -20.7));
        items.Add(new VCurve(66.7, 33.3, 0, -20.7));
        items.Add(new VClose());
        break;
        
        case 1:
        // This outer shape follows a radius of about 33.3 around the same centre, from (83.3,
        // 33.3) via (50, 0). The lines to (57.5, 95.4) and from (42.6, 95.4) narrow it to a point
        // at (50, 100).
        items.Add(new VMove(83.3, 33.3));
        items.Add(new VCurve(81.2, 45, 8.9, 10.9));
        items.Add(new VLine(57.5, 95.4));
        items.Add(new VCurve(54.4, 98.8, -0.1, 14.8));
        items.Add(new VCurve(50, 100, 0.6, 13.9));
        items.Add(new VCurve(45.6, 98.8, -0.6, 13.9));
        items.Add(new VCurve(42.6, 95.4, 0.4, 15.5));
        items.Add(new VLine(18.8, 45));
        items.Add(new VCurve(16.7, 33.3, -8.9, 10.9));
        items.Add(new VCurve(26.4, 9.8, 0, 20.7));
        items.Add(new VCurve(50, 0, 0, 20.7));
        items.Add(new VCurve(73.6, 9.8, 0, 20.7));
        items.Add(new VCurve(83.3, 33.3, 0, 20.7));
        items.Add(new VClose());
        break;
        

      }

      return items;
    }

    
    public override int Count
    {
      get { return 2; }
    }
  }

}
