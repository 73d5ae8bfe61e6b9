/*
 * Supplies the MailReplyAll symbol, filed under MailIcons, as two separate outlines chosen by
 * Index. Vectors returns a new list on each call. Index 0 and Index 1 each fill it with a VMove,
 * VLine and VCurve segments and a VClose, while any other Index returns it empty. Count reports 2
 * to match the two case labels, so every index from 0 to Count - 1 produces a shape.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;


namespace SolbeRia.Art.VSymbols
{
  public class MailReplyAllSymbol : AVSymbol
  {
    public override SymbolCategories Category
    {
      get { return SymbolCategories.MailIcons; }
    }

    
    public override Symbols Name
    {
      get { return Symbols.MailReplyAll; }
    }

    
    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
    {
      List<IVElement> items = new List<IVElement>();
      switch (Index)
      {
        // A narrow outline kept within x 0 to 35.7. Its inner edge runs from (35.7, 13.1) to
        // (13.6, 35.3), then curves through (12.5, 37.8) to (13.6, 40.3) before closing.
        case 0:
        items.Add(new VMove(35.7, 62.5));
        items.Add(new VLine(35.7, 66.4));
        items.Add(new VCurve(33.5, 69.7, -0.5, 32.7));
        items.Add(new VCurve(32.1, 70, 3.8, 9.2));
        items.Add(new VCurve(29.6, 68.9, 0.9, 21.5));
        items.Add(new VLine(1.1, 40.3));
        items.Add(new VCurve(0, 37.8, 1, 20.7));
        items.Add(new VCurve(1.1, 35.3, -1, 20.7));
        items.Add(new VLine(29.6, 6.8));
        items.Add(new VCurve(33.5, 6, -1.6, 34.6));
        items.Add(new VCurve(35.7, 9.3, 0.5, 32.7));
        items.Add(new VLine(35.7, 13.1));
        items.Add(new VLine(13.6, 35.3));
        items.Add(new VCurve(12.5, 37.8, 1, -20.7));
        items.Add(new VCurve(13.6, 40.3, -1, -20.7));
        items.Add(new VClose());
        break;
        
        // The left part of this outline repeats the index 0 shape shifted right by about 21.4. For
        // example, (1.1, 40.3) becomes (22.5, 40.3) and (35.7, 66.4) becomes (57.1, 66.4). The
        // outline then extends out to x = 100 and returns to its start at (100, 64.6).
        case 1:
        items.Add(new VMove(100, 64.6));
        items.Add(new VCurve(99.1, 72.1, -7.2, 5.4));
        items.Add(new VCurve(96.9, 79.8, 3.9, 2.7));
        items.Add(new VCurve(94.2, 86.7, -0.7, 1.7));
        items.Add(new VCurve(92, 91.8, 18.5, 1.4));
        items.Add(new VLine(90.8, 94));
        items.Add(new VCurve(89.3, 95, -2.2, 31.7));
        items.Add(new VCurve(88.8, 94.9, 15.9, 7.3));
        items.Add(new VCurve(87.5, 93, 0.3, 39.5));
        items.Add(new VCurve(81.6, 61.5, 17, -20.2));
        items.Add(new VCurve(72.1, 55.3, -4.6, -12.2));
        items.Add(new VCurve(57.1, 52.4, -8.9, -6.7));
        items.Add(new VLine(57.1, 66.4));
        items.Add(new VCurve(55, 69.7, -0.5, 32.7));
        items.Add(new VCurve(53.6, 70, 3.8, 9.2));
        items.Add(new VCurve(51.1, 68.9, 0.9, 21.5));
        items.Add(new VLine(22.5, 40.3));
        items.Add(new VCurve(21.4, 37.8, 1, 20.7));
        items.Add(new VCurve(22.5, 35.3, -1, 20.7));
        items.Add(new VLine(51.1, 6.8));
        items.Add(new VCurve(55, 6, -1.6, 34.6));
        items.Add(new VCurve(57.1, 9.3, 0.5, 32.7));
        items.Add(new VLine(57.1, 23.9));
        items.Add(new VCurve(90.6, 36.2, 11.9, 18.2));
        items.Add(new VCurve(100, 64.6, -9.5, 19.7));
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
