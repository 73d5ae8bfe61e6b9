/*
 * Supplies the MarsDouble symbol, filed under GenderIcons, as four outlines selected by Index.
 * Vectors creates a fresh list on each call. Index 0 to 3 each fill it with a VMove, VLine and
 * VCurve segments and a VClose, and any other Index leaves it empty. Count reports 4, matching the
 * four case labels. Index 1 is point-symmetric about roughly (43.55, 56.05), and Index 3 is Index
 * 2 turned half a turn about that same point.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;


namespace SolbeRia.Art.VSymbols
{
  public class MarsDoubleSymbol : AVSymbol
  {
    public override SymbolCategories Category
    {
      get { return SymbolCategories.GenderIcons; }
    }

    
    public override Symbols Name
    {
      get { return Symbols.MarsDouble; }
    }

    
    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
    {
      List<IVElement> items = new List<IVElement>();
      switch (Index)
      {
        // The large outline starts and ends at (80.1, 24.5). It has two runs of mostly straight
        // segments: one spans x 80.1 to 100 and y 22.8 to 42.8, the other x 53.5 to 73.4 and y 2.9
        // to 22.8. These runs join the curved part through lines ending at (80.2, 47.4) and (53.6,
        // 27.5).
        case 0:
        items.Add(new VMove(80.1, 24.5));
        items.Add(new VCurve(80.5, 23.3, 2.8, 20.7));
        items.Add(new VCurve(81.7, 22.8, -2.8, 20.7));
        items.Add(new VLine(96.7, 22.8));
        items.Add(new VCurve(99, 23.8, -1, 20.7));
        items.Add(new VCurve(100, 26.2, 1, 20.7));
        items.Add(new VLine(100, 41.1));
        items.Add(new VCurve(99.5, 42.3, 2.8, 20.7));
        items.Add(new VCurve(98.3, 42.8, -2.8, 20.7));
        items.Add(new VLine(95, 42.8));
        items.Add(new VCurve(93.8, 42.3, 2.8, 20.7));
        items.Add(new VCurve(93.4, 41.1, -2.8, 20.7));
        items.Add(new VLine(93.4, 34.1));
        items.Add(new VLine(80.2, 47.4));
        items.Add(new VCurve(85.8, 58.5, -0.3, 10.6));
        items.Add(new VCurve(86.2, 71.3, -1.4, 10.9));
        items.Add(new VCurve(77.6, 87.5, -0.4, 16.4));
        items.Add(new VCurve(61.1, 95.6, 0.4, 16.2));
        items.Add(new VCurve(41.2, 91.4, 0.8, 18.1));
        items.Add(new VCurve(28.6, 75.9, 0.5, 17.5));
        items.Add(new VCurve(17.2, 72.9, 0.2, 10.4));
        items.Add(new VCurve(8, 66, 1.4, 9.5));
        items.Add(new VCurve(2.1, 56, -1.9, 9.8));
        items.Add(new VCurve(0.4, 44.1, -0.3, 10.5));
        items.Add(new VCurve(4.5, 31, -0.1, 11.9));
        items.Add(new VCurve(13.9, 21, 0.1, 11.6));
        items.Add(new VCurve(26.8, 16.4, -0.1, 12));
        items.Add(new VCurve(38.6, 17.4, 1, 10.4));
        items.Add(new VCurve(48.9, 22.7, 0.3, 9.5));
        items.Add(new VLine(62.1, 9.5));
        items.Add(new VLine(55.2, 9.5));
        items.Add(new VCurve(54, 9.1, 2.8, 20.7));
        items.Add(new VCurve(53.5, 7.9, -2.8, 20.7));
        items.Add(new VLine(53.5, 4.6));
        items.Add(new VCurve(54, 3.4, 2.8, 20.7));
        items.Add(new VCurve(55.2, 2.9, -2.8, 20.7));
        items.Add(new VLine(70.1, 2.9));
        items.Add(new VCurve(72.4, 3.9, -1, 20.7));
        items.Add(new VCurve(73.4, 6.2, 1, 20.7));
        items.Add(new VLine(73.4, 21.2));
        items.Add(new VCurve(73, 22.4, 2.8, 20.7));
        items.Add(new VCurve(71.8, 22.8, -2.8, 20.7));
        items.Add(new VLine(68.4, 22.8));
        items.Add(new VCurve(67.3, 22.4, 2.8, 20.7));
        items.Add(new VCurve(66.8, 21.2, -2.8, 20.7));
        items.Add(new VLine(66.8, 14.2));
        items.Add(new VLine(53.6, 27.5));
        items.Add(new VCurve(58.4, 36.2, -1.6, 8.3));
        items.Add(new VCurve(75.5, 42.7, -0.5, 16));
        items.Add(new VLine(88.7, 29.5));
        items.Add(new VLine(81.7, 29.5));
        items.Add(new VCurve(80.5, 29, 2.8, 20.7));
        items.Add(new VCurve(80.1, 27.8, -2.8, 20.7));
        items.Add(new VLine(80.1, 24.5));
        items.Add(new VClose());
        break;
        
        case 1:
        // A narrow lens between (53.5, 46.1) and (33.6, 66). Opposite points sum to about (87.1,
        // 112.1), for example (53.3, 43.1) with (33.8, 69), so the lens is symmetric about their
        // midpoint.
        items.Add(new VMove(53.5, 46.1));
        items.Add(new VCurve(53.3, 43.1, -15.7, -2.4));
        items.Add(new VCurve(39.2, 50.9, -0.3, -18.3));
        items.Add(new VCurve(33.6, 66, -0.2, -18.7));
        items.Add(new VCurve(33.8, 69, -15.7, -2.4));
        items.Add(new VCurve(47.8, 61.2, -0.3, -18.3));
        items.Add(new VCurve(53.5, 46.1, -0.2, -18.7));
        items.Add(new VClose());
        break;
        
        case 2:
        // Traced from (7, 46.1) round through (51.5, 36.6) and back to the start.
        items.Add(new VMove(7, 46.1));
        items.Add(new VCurve(12.8, 61.3, 0, -18.9));
        items.Add(new VCurve(27.1, 69.1, 0.2, -18.5));
        items.Add(new VCurve(26.9, 66, -0.7, 2.6));
        items.Add(new VCurve(33.9, 46.8, 0.1, 18.3));
        items.Add(new VCurve(51.5, 36.6, 0.4, 17.9));
        items.Add(new VCurve(43, 26.6, -0.3, -14.7));
        items.Add(new VCurve(30.3, 22.8, -0.5, -15));
        items.Add(new VCurve(13.8, 29.7, -0.2, -20.7));
        items.Add(new VCurve(7, 46.1, 0.2, -20.7));
        items.Add(new VClose());
        break;
        
        case 3:
        // Each point here is an index 2 point turned half a turn about (43.55, 56.05), to within
        // 0.1. For example, (56.8, 89.3) pairs with (30.3, 22.8), and (80.1, 66) pairs with (7,
        // 46.1); each pair sums to (87.1, 112.1).
        items.Add(new VMove(56.8, 89.3));
        items.Add(new VCurve(73.2, 82.4, -0.2, -20.7));
        items.Add(new VCurve(80.1, 66, 0.2, -20.7));
        items.Add(new VCurve(74.3, 50.8, 0, -18.9));
        items.Add(new VCurve(60, 43, 0.2, -18.5));
        items.Add(new VCurve(60.1, 46.1, -0.7, 2.6));
        items.Add(new VCurve(53.1, 65.3, 0.1, 18.3));
        items.Add(new VCurve(35.6, 75.5, 0.4, 17.9));
        items.Add(new VCurve(44.1, 85.5, -0.3, -14.7));
        items.Add(new VCurve(56.8, 89.3, -0.5, -15));
        items.Add(new VClose());
        break;
        

      }

      return items;
    }

    
    public override int Count
    {
      get { return 4; }
    }
  }

}
