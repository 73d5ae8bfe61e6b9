/*
 * Supplies the MailForward symbol, filed under MailIcons, as one outline built from vector
 * elements. Vectors builds a fresh list on each call. Index 0 fills it with a VMove, a run of
 * VLine and VCurve elements and a closing VClose. Any other Index matches no case, so the list
 * comes back empty. Count reports 1, the number of indexes that produce elements.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;


namespace SolbeRia.Art.VSymbols
{
  public class MailForwardSymbol : AVSymbol
  {
    public override SymbolCategories Category
    {
      get { return SymbolCategories.MailIcons; }
    }

    
    public override Symbols Name
    {
      get { return Symbols.MailForward; }
    }

    
    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
    {
      List<IVElement> items = new List<IVElement>();
      switch (Index)
      {
        // The outline starts and ends at (100, 37.5). Its points are those of MailReplySymbol
        // mirrored across x = 50; for example, (64.3, 51.8) here matches (35.7, 51.8) there, and
        // (12.9, 72.9) matches (87.1, 72.9).
        case 0:
        items.Add(new VMove(100, 37.5));
        items.Add(new VCurve(98.9, 40, -1, 20.7));
        items.Add(new VLine(70.4, 68.6));
        items.Add(new VCurve(67.9, 69.6, 1, 20.7));
        items.Add(new VCurve(65.3, 68.6, -1, 20.7));
        items.Add(new VCurve(64.3, 66.1, 1, 20.7));
        items.Add(new VLine(64.3, 51.8));
        items.Add(new VLine(51.8, 51.8));
        items.Add(new VCurve(42, 52.1, 5.8, -1.9));
        items.Add(new VCurve(33.4, 53.3, -0.1, -3.1));
        items.Add(new VCurve(26, 55.7, 5.6, -6.1));
        items.Add(new VCurve(20.1, 59.6, -0.9, -6.8));
        items.Add(new VCurve(15.6, 65.2, -0.5, -9.3));
        items.Add(new VCurve(12.9, 72.9, -5.4, -6.8));
        items.Add(new VCurve(11.9, 83, -5.3, -5.3));
        items.Add(new VCurve(12.2, 89.9, -5.4, -1.8));
        items.Add(new VCurve(12.4, 91.2, -24.8, -2.7));
        items.Add(new VCurve(12.5, 92.7, 16.3, 3.2));
        items.Add(new VCurve(12, 94.1, 3.8, 18.3));
        items.Add(new VCurve(10.7, 94.6, -4, 23));
        items.Add(new VCurve(9.2, 93.7, -8.2, 25.3));
        items.Add(new VCurve(8.4, 92.5, -5.7, 5.7));
        items.Add(new VCurve(7.7, 90.8, -6.5, 0.4));
        items.Add(new VCurve(7.1, 89.5, 20.9, 0.2));
        items.Add(new VCurve(0, 64.3, 15.9, 9.6));
        items.Add(new VCurve(3, 45.7, 8.3, 9.3));
        items.Add(new VCurve(51.8, 23.2, -17.2, 31));
        items.Add(new VLine(64.3, 23.2));
        items.Add(new VLine(64.3, 8.9));
        items.Add(new VCurve(65.3, 6.4, -1, 20.7));
        items.Add(new VCurve(67.9, 5.4, 1, 20.7));
        items.Add(new VCurve(70.4, 6.4, -1, 20.7));
        items.Add(new VLine(98.9, 35));
        // This last curve ends on the VMove point (100, 37.5), so the outline meets its own start
        // before VClose.
        items.Add(new VCurve(100, 37.5, 1, 20.7));
        items.Add(new VClose());
        break;
        

      }

      return items;
    }

    
    public override int Count
    {
      get { return 1; }
    }
  }

}
