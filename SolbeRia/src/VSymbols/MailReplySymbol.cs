/*
 * Supplies the MailReply symbol, filed under MailIcons, as a single outline. Vectors builds a
 * fresh list and fills it only for Index 0, returning an empty list for any other Index. Count
 * reports 1 accordingly.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;


namespace SolbeRia.Art.VSymbols
{
  public class MailReplySymbol : AVSymbol
  {
    public override SymbolCategories Category
    {
      get { return SymbolCategories.MailIcons; }
    }

    
    public override Symbols Name
    {
      get { return Symbols.MailReply; }
    }

    
    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
    {
      List<IVElement> items = new List<IVElement>();
      switch (Index)
      {
        // The points mirror MailForwardSymbol's across x = 50 and run in reverse order. For
        // example, (0, 37.5) here matches the start (100, 37.5) there, and (87.1, 72.9) matches
        // (12.9, 72.9).
        case 0:
        items.Add(new VMove(100, 64.3));
        items.Add(new VCurve(92.9, 89.5, -15.9, 9.6));
        items.Add(new VCurve(92.3, 90.8, -20.9, 0.2));
        items.Add(new VCurve(91.6, 92.5, 6.5, 0.4));
        items.Add(new VCurve(90.8, 93.7, 5.7, 5.7));
        items.Add(new VCurve(89.3, 94.6, 8.2, 25.3));
        items.Add(new VCurve(88, 94.1, 4, 23));
        items.Add(new VCurve(87.5, 92.7, -3.8, 18.3));
        items.Add(new VCurve(87.6, 91.2, -16.3, 3.2));
        items.Add(new VCurve(87.8, 89.9, 24.8, -2.7));
        items.Add(new VCurve(88.1, 83, 5.4, -1.8));
        items.Add(new VCurve(87.1, 72.9, 5.3, -5.3));
        items.Add(new VCurve(84.4, 65.2, 5.4, -6.8));
        items.Add(new VCurve(79.9, 59.6, 0.5, -9.3));
        items.Add(new VCurve(74, 55.7, 0.9, -6.8));
        items.Add(new VCurve(66.6, 53.3, -5.6, -6.1));
        items.Add(new VCurve(58, 52.1, 0.1, -3.1));
        items.Add(new VCurve(48.2, 51.8, -5.8, -1.9));
        // The straight run from (48.2, 51.8) to (35.7, 51.8) and on to (35.7, 66.1) matches the
        // later run from (35.7, 23.2) to (48.2, 23.2). This places the two straight edges 28.6
        // apart in y.
        items.Add(new VLine(35.7, 51.8));
        items.Add(new VLine(35.7, 66.1));
        items.Add(new VCurve(34.7, 68.6, -1, 20.7));
        items.Add(new VCurve(32.1, 69.6, 1, 20.7));
        items.Add(new VCurve(29.6, 68.6, -1, 20.7));
        items.Add(new VLine(1.1, 40));
        items.Add(new VCurve(0, 37.5, 1, 20.7));
        items.Add(new VCurve(1.1, 35, -1, 20.7));
        items.Add(new VLine(29.6, 6.4));
        items.Add(new VCurve(32.1, 5.4, 1, 20.7));
        items.Add(new VCurve(34.7, 6.4, -1, 20.7));
        items.Add(new VCurve(35.7, 8.9, 1, 20.7));
        items.Add(new VLine(35.7, 23.2));
        items.Add(new VLine(48.2, 23.2));
        items.Add(new VCurve(97, 45.7, 17.2, 31));
        items.Add(new VCurve(100, 64.3, -8.3, 9.3));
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
