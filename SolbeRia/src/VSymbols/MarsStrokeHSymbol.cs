/*
 * Supplies the MarsStrokeH symbol, filed under GenderIcons, as two outlines. Vectors builds a
 * fresh list per call, filled for Index 0 or 1 and empty for any other Index, and Count reports 2
 * to match. Index 0 is a rounded outer shape with an arm and a cross stroke extending along the x
 * axis to x = 100. Index 1 is a smaller shape sharing its centre near (31.6, 50.1).
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;


namespace SolbeRia.Art.VSymbols
{
  public class MarsStrokeHSymbol : AVSymbol
  {
    public override SymbolCategories Category
    {
      get { return SymbolCategories.GenderIcons; }
    }

    
    public override Symbols Name
    {
      get { return Symbols.MarsStrokeH; }
    }

    
    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
    {
      List<IVElement> items = new List<IVElement>();
      switch (Index)
      {
        case 0:
        // The parts right of x = 62.5 are mirrored about y = 50.1. For example, (99.1, 47.9) pairs
        // with (99.1, 52.3), (89.4, 53.2) with (89.4, 47) and (75.1, 64.1) with (75.1, 36.1).
        items.Add(new VMove(99.1, 47.9));
        items.Add(new VCurve(100, 50.1, 1, 20.7));
        items.Add(new VCurve(99.1, 52.3, -1, 20.7));
        items.Add(new VLine(84.8, 66.6));
        items.Add(new VCurve(83.7, 67.1, -0.1, 22.3));
        items.Add(new VCurve(82.6, 66.6, 0.1, 22.3));
        items.Add(new VLine(80.4, 64.4));
        items.Add(new VCurve(79.9, 63.3, -0.1, 22.3));
        items.Add(new VCurve(80.4, 62.2, 0.1, 22.3));
        items.Add(new VLine(89.4, 53.2));
        // The arm runs from x 62.5 to 89.4 between y 47 and 53.2, a width of 6.2. The cross stroke
        // from x 68.9 to 75.1 has that same 6.2 width and spans y 34.5 to 65.7.
        items.Add(new VLine(75.1, 53.2));
        items.Add(new VLine(75.1, 64.1));
        items.Add(new VCurve(74.7, 65.2, 2.8, 20.7));
        items.Add(new VCurve(73.6, 65.7, -2.8, 20.7));
        items.Add(new VLine(70.4, 65.7));
        items.Add(new VCurve(69.3, 65.2, 2.8, 20.7));
        items.Add(new VCurve(68.9, 64.1, -2.8, 20.7));
        items.Add(new VLine(68.9, 53.2));
        items.Add(new VLine(62.5, 53.2));
        // The curved part reaches x 0.5 and spans y 19 to 81.2, about 31.1 either side of y =
        // 50.1.
        items.Add(new VCurve(59.3, 64.2, -0.2, 9.5));
        items.Add(new VCurve(52.5, 73.1, 1.5, 9));
        items.Add(new VCurve(43, 79, -1.7, 9));
        items.Add(new VCurve(31.6, 81.2, -0.2, 9.6));
        items.Add(new VCurve(15.5, 76.8, 0.6, 13.9));
        items.Add(new VCurve(4.1, 64.8, -0.2, 13.7));
        items.Add(new VCurve(0.5, 48.4, -0.6, 14.1));
        items.Add(new VCurve(5.1, 33.8, -0.1, 13));
        items.Add(new VCurve(16.1, 23.1, 0, 12.4));
        items.Add(new VCurve(30.8, 19, 0.1, 12.8));
        items.Add(new VCurve(45.9, 22.5, 0.5, 12.9));
        items.Add(new VCurve(57.3, 32.6, 0.3, 12.5));
        items.Add(new VCurve(62.5, 47, -0.4, 12.8));
        items.Add(new VLine(68.9, 47));
        items.Add(new VLine(68.9, 36.1));
        items.Add(new VCurve(69.3, 35, 2.8, 20.7));
        items.Add(new VCurve(70.4, 34.5, -2.8, 20.7));
        items.Add(new VLine(73.6, 34.5));
        items.Add(new VCurve(74.7, 35, 2.8, 20.7));
        items.Add(new VCurve(75.1, 36.1, -2.8, 20.7));
        items.Add(new VLine(75.1, 47));
        items.Add(new VLine(89.4, 47));
        items.Add(new VLine(80.4, 38));
        items.Add(new VCurve(79.9, 36.9, -0.1, 22.3));
        items.Add(new VCurve(80.4, 35.8, 0.1, 22.3));
        items.Add(new VLine(82.6, 33.6));
        items.Add(new VCurve(83.7, 33.1, -0.1, 22.3));
        items.Add(new VCurve(84.8, 33.6, 0.1, 22.3));
        items.Add(new VClose());
        break;
        
        case 1:
        // Sixteen points lie at a radius of about 24.9 from (31.6, 50.1), for example (56.4, 50.1)
        // and (31.6, 75). This places the shape about 6.2 inside the outer curve of index 0.
        items.Add(new VMove(31.6, 75));
        items.Add(new VCurve(41.2, 73, 0.3, -10.3));
        items.Add(new VCurve(49.1, 67.7, 1.4, -9.6));
        items.Add(new VCurve(54.5, 59.7, -1.4, -9.6));
        items.Add(new VCurve(56.4, 50.1, -0.3, -10.3));
        items.Add(new VCurve(54.5, 40.4, 0.3, -10.3));
        items.Add(new VCurve(49.1, 32.5, 1.4, -9.6));
        items.Add(new VCurve(41.2, 27.2, -1.4, -9.6));
        items.Add(new VCurve(31.6, 25.2, -0.3, -10.3));
        items.Add(new VCurve(21.9, 27.2, 0.3, -10.3));
        items.Add(new VCurve(14, 32.5, 1.4, -9.6));
        items.Add(new VCurve(8.6, 40.4, -1.4, -9.6));
        items.Add(new VCurve(6.7, 50.1, -0.3, -10.3));
        items.Add(new VCurve(8.6, 59.7, 0.3, -10.3));
        items.Add(new VCurve(14, 67.7, 1.4, -9.6));
        items.Add(new VCurve(21.9, 73, -1.4, -9.6));
        items.Add(new VCurve(31.6, 75, -0.3, -10.3));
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
