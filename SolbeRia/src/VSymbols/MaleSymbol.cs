/*
 * Supplies the Male symbol, filed under PeopleIcons, as two outlines. Index 0 gives a tall outline
 * spanning y 27.3 to 100, and Index 1 gives a near-circle spanning y 0 to 25.5. Vectors returns a
 * fresh list on each call, empty for any Index other than 0 or 1. Count reports 2 to match.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;


namespace SolbeRia.Art.VSymbols
{
  public class MaleSymbol : AVSymbol
  {
    public override SymbolCategories Category
    {
      get { return SymbolCategories.PeopleIcons; }
    }

    
    public override Symbols Name
    {
      get { return Symbols.Male; }
    }

    
    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
    {
      List<IVElement> items = new List<IVElement>();
      switch (Index)
      {
        // This outline is symmetric about x = 50: each x on one side pairs with 100 − x on the
        // other. For example, 79.1 pairs with 20.9, 68.2 with 31.8, 64.5 with 35.5 and 51.8 with
        // 48.2.
        case 0:
        items.Add(new VMove(79.1, 38.2));
        items.Add(new VLine(79.1, 61.8));
        items.Add(new VCurve(77.5, 65.7, 0.3, 20.7));
        items.Add(new VCurve(73.6, 67.3, -0.3, 20.7));
        items.Add(new VCurve(69.8, 65.7, 0.3, 20.7));
        items.Add(new VCurve(68.2, 61.8, -0.3, 20.7));
        items.Add(new VLine(68.2, 41.8));
        items.Add(new VLine(64.5, 41.8));
        items.Add(new VLine(64.5, 93.6));
        items.Add(new VCurve(62.7, 98.1, -0.4, 20.7));
        items.Add(new VCurve(58.2, 100, 0.4, 20.7));
        items.Add(new VCurve(53.7, 98.1, -0.4, 20.7));
        items.Add(new VCurve(51.8, 93.6, 0.4, 20.7));
        // The short edge from (51.8, 67.3) to (48.2, 67.3) joins the two lower runs that each
        // reach y = 100. It leaves a gap 3.6 wide between them.
        items.Add(new VLine(51.8, 67.3));
        items.Add(new VLine(48.2, 67.3));
        items.Add(new VLine(48.2, 93.6));
        items.Add(new VCurve(46.3, 98.1, -0.4, 20.7));
        items.Add(new VCurve(41.8, 100, 0.4, 20.7));
        items.Add(new VCurve(37.3, 98.1, -0.4, 20.7));
        items.Add(new VCurve(35.5, 93.6, 0.4, 20.7));
        items.Add(new VLine(35.5, 41.8));
        items.Add(new VLine(31.8, 41.8));
        items.Add(new VLine(31.8, 61.8));
        items.Add(new VCurve(30.2, 65.7, 0.3, 20.7));
        items.Add(new VCurve(26.4, 67.3, -0.3, 20.7));
        items.Add(new VCurve(22.5, 65.7, 0.3, 20.7));
        items.Add(new VCurve(20.9, 61.8, -0.3, 20.7));
        items.Add(new VLine(20.9, 38.2));
        items.Add(new VCurve(24.1, 30.5, 0.3, 20.7));
        items.Add(new VCurve(31.8, 27.3, -0.3, 20.7));
        items.Add(new VLine(68.2, 27.3));
        items.Add(new VCurve(75.9, 30.5, 0.3, 20.7));
        items.Add(new VCurve(79.1, 38.2, -0.3, 20.7));
        items.Add(new VClose());
        break;
        
        case 1:
        // This shape is centred near (50, 12.7), about 12.7 across and 12.75 down from the centre.
        // It therefore ends at y 25.5, 1.8 short of the index 0 outline's edge at y 27.3.
        items.Add(new VMove(62.7, 12.7));
        items.Add(new VCurve(59, 21.7, 0.1, 20.7));
        items.Add(new VCurve(50, 25.5, -0.1, 20.7));
        items.Add(new VCurve(41, 21.7, 0.1, 20.7));
        items.Add(new VCurve(37.3, 12.7, -0.1, 20.7));
        items.Add(new VCurve(41, 3.7, 0.1, 20.7));
        items.Add(new VCurve(50, 0, -0.1, 20.7));
        items.Add(new VCurve(59, 3.7, 0.1, 20.7));
        items.Add(new VCurve(62.7, 12.7, -0.1, 20.7));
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
