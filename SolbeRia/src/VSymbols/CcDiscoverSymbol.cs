/*
 * Describes one payment icon as twelve separate closed outlines. Vectors rebuilds an outline as a
 * fresh list of path elements each time it is called with an index from 0 to 11. A caller reads
 * Count and then requests each index; the outlines share no state, so indexes can be requested in
 * any order or more than once. The first two arguments of every element fall between 0 and 100 on
 * x and between 16.7 and 83.3 on y, the extent of the frame drawn by index 11.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
  /// <summary>
  /// Provides the paths for generating a set of vectors for this symbol.
  /// </summary>
  public class CcDiscoverSymbol : AVSymbol
  {
    /// <summary>
    /// Specifies the category this symbol belongs to.
    /// </summary>
    public override SymbolCategories Category
    {
      // The category is a constant and does not depend on any index or option.
      get { return SymbolCategories.PaymentIcons; } 
    }
    
    /// <summary>
    /// Gets the unique symbol name.
    /// </summary>
    public override Symbols Name
    {
      // The identifier is constant, so every instance of this class reports the same name.
      get { return Symbols.CcDiscover; } 
    }

    /// <summary>
    /// Gets the vectors for the given symbol,
    /// </summary>
    /// <param name="Index">The vectors index for the given symbol.</param>
    /// <param name="Options">Optional symbol vector settings.</param>
    /// <returns>Returns a list of IElements.</returns>
    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) 
    {
      // A new list is created on every call, so a caller that edits the result does not change
      // what later calls return.
      List<IVElement> lst = new List<IVElement>();

      // Each case appends one outline that begins with a VMove and ends with a VClose. An index
      // with no case, such as -1 or 12, adds nothing, and the method returns an empty list instead
      // of throwing.
      switch(Index) 
      {
        case 0:
          // Outline 0 uses four curves and three lines and returns to its starting point
          // 13.6,44.8, so its last element meets its first before VClose.
          lst.Add(new VMove(13.6, 44.8));
          lst.Add(new VCurve(12, 48.5, 1.3, 22));
          lst.Add(new VCurve(8.2, 49.6, -12.1, 18.1));
          lst.Add(new VLine(7.4, 49.6));
          lst.Add(new VLine(7.4, 40.1));
          lst.Add(new VLine(8.2, 40.1));
          lst.Add(new VCurve(12, 41.2, 12.8, 19));
          lst.Add(new VCurve(13.6, 44.8, -2.7, 22.9));
          lst.Add(new VClose());
          break;
        case 1:
          // Outline 1 is a short closed path between x 87.1 and 90.7. Its straight edge runs along
          // x 87.1 from y 44.3 to 39.9.
          lst.Add(new VMove(90.7, 42));
          lst.Add(new VCurve(87.9, 44.3, -10.2, 48.9));
          lst.Add(new VLine(87.1, 44.3));
          lst.Add(new VLine(87.1, 39.9));
          lst.Add(new VLine(87.9, 39.9));
          lst.Add(new VCurve(90.7, 42, 12.3, 48.5));
          lst.Add(new VClose());
          break;
        case 2:
          // Outline 2 spans x 4.6 to 16.5 and y 37.6 to 52. Its straight edge lies on x 4.6 and is
          // 14.4 tall.
          lst.Add(new VMove(16.5, 44.8));
          lst.Add(new VCurve(14.3, 39.6, 2.4, -21.7));
          lst.Add(new VCurve(8.7, 37.6, -4.2, -19.5));
          lst.Add(new VLine(4.6, 37.6));
          lst.Add(new VLine(4.6, 52));
          lst.Add(new VLine(8.7, 52));
          lst.Add(new VCurve(13.9, 50.4, 6.4, -18));
          lst.Add(new VCurve(16.5, 44.8, 0.7, -23.1));
          lst.Add(new VClose());
          break;
        case 3:
          // Outline 3 uses only lines: a rectangle 2.8 wide (17.8 to 20.6) and 14.4 tall (37.6 to
          // 52).
          lst.Add(new VMove(17.8, 52));
          lst.Add(new VLine(20.6, 52));
          lst.Add(new VLine(20.6, 37.6));
          lst.Add(new VLine(17.8, 37.6));
          lst.Add(new VLine(17.8, 52));
          lst.Add(new VClose());
          break;
        case 4:
          // Outline 4 is the longest outline in this class, with 22 segments after the VMove. Two
          // VLine steps, to 31.2,39 and to 21.7,49.7, split the curve runs, and the path closes
          // back at 31.7,47.7.
          lst.Add(new VMove(31.7, 47.7));
          lst.Add(new VCurve(30.8, 45, 8.2, -19.2));
          lst.Add(new VCurve(27.5, 43.1, -16.9, -10.7));
          lst.Add(new VCurve(25.8, 42.3, 19.5, 8.1));
          lst.Add(new VCurve(25.3, 41.3, -0.4, 23));
          lst.Add(new VCurve(25.9, 40.2, -2.1, 24.4));
          lst.Add(new VCurve(27.4, 39.7, -5.7, 17));
          lst.Add(new VCurve(29.7, 40.9, -6.6, 22.1));
          lst.Add(new VLine(31.2, 39));
          lst.Add(new VCurve(27, 37.4, -0.9, -19.2));
          lst.Add(new VCurve(23.7, 38.6, 2.2, -19.4));
          lst.Add(new VCurve(22.4, 41.5, 0.5, -22));
          lst.Add(new VCurve(23.2, 43.9, 7.1, -18.5));
          lst.Add(new VCurve(26, 45.5, -15, -12.1));
          lst.Add(new VCurve(28, 46.3, 30.1, 4.9));
          lst.Add(new VCurve(28.8, 47.8, 0.7, 27.6));
          lst.Add(new VCurve(28.2, 49.2, 0.8, 21.2));
          lst.Add(new VCurve(26.6, 49.8, -3.6, 20.1));
          lst.Add(new VCurve(23.5, 47.9, -1.2, 30.3));
          lst.Add(new VLine(21.7, 49.7));
          lst.Add(new VCurve(26.7, 52.4, 2.9, -26.2));
          lst.Add(new VCurve(30.3, 51.1, 4.1, -19.9));
          lst.Add(new VCurve(31.7, 47.7, -3, -21.4));
          lst.Add(new VClose());
          break;
        case 5:
          // Outline 5 starts and ends at 43.8,51.6 and lies between x 32.6 and 43.8. Its vertical
          // lines at x 43.8 (51.6 to 48.2 and 41.5 to 38.2) break the runs of curves.
          lst.Add(new VMove(43.8, 51.6));
          lst.Add(new VLine(43.8, 48.2));
          lst.Add(new VCurve(40.4, 49.8, 7.1, 20.4));
          lst.Add(new VCurve(36.9, 48.4, 2.3, 21.1));
          lst.Add(new VCurve(35.5, 44.8, -2.9, 20.2));
          lst.Add(new VCurve(36.9, 41.3, 1.2, 19.8));
          lst.Add(new VCurve(40.2, 39.8, 0, 21.6));
          lst.Add(new VCurve(43.8, 41.5, -6.5, 20.4));
          lst.Add(new VLine(43.8, 38.2));
          lst.Add(new VCurve(40.3, 37.3, 2.9, -11.8));
          lst.Add(new VCurve(34.8, 39.5, 0.7, -20.4));
          lst.Add(new VCurve(32.6, 44.8, -0.4, -21));
          lst.Add(new VCurve(34.8, 50.2, 0.5, -20.9));
          lst.Add(new VCurve(40.2, 52.4, -0.9, -20.6));
          lst.Add(new VCurve(43.8, 51.6, -0.9, -11.5));
          lst.Add(new VClose());
          break;
        case 6:
          // Outline 6 leaves 97.2,77.8 by a line to 97.2,54.9 and then curves across to 26.3,80.6.
          // Its longest straight edge is the line at y 80.6 from x 26.3 to 94.4.
          lst.Add(new VMove(97.2, 77.8));
          lst.Add(new VLine(97.2, 54.9));
          lst.Add(new VCurve(91, 58.6, -4.4, 1.1));
          lst.Add(new VCurve(80.6, 63.6, -15.7, 1.6));
          lst.Add(new VCurve(66.3, 69.6, -1.3, 1.8));
          lst.Add(new VCurve(48.2, 75.4, -8.3, 2));
          lst.Add(new VCurve(26.3, 80.6, -0.6, 2.3));
          lst.Add(new VLine(94.4, 80.6));
          lst.Add(new VCurve(96.4, 79.7, -1, -20.7));
          lst.Add(new VCurve(97.2, 77.8, 1, -20.7));
          lst.Add(new VClose());
          break;
        case 7:
          // Outline 7 is eight curves that all pass 0 and -20.7 as their last two arguments and
          // end back at 60.3,44.9. Its extent is 15.7 on both axes: x 44.6 to 60.3 and y 37.1 to
          // 52.8.
          lst.Add(new VMove(60.3, 44.9));
          lst.Add(new VCurve(58, 39.4, 0, -20.7));
          lst.Add(new VCurve(52.4, 37.1, 0, -20.7));
          lst.Add(new VCurve(46.9, 39.4, 0, -20.7));
          lst.Add(new VCurve(44.6, 44.9, 0, -20.7));
          lst.Add(new VCurve(46.9, 50.5, 0, -20.7));
          lst.Add(new VCurve(52.4, 52.8, 0, -20.7));
          lst.Add(new VCurve(58, 50.5, 0, -20.7));
          lst.Add(new VCurve(60.3, 44.9, 0, -20.7));
          lst.Add(new VClose());
          break;
        case 8:
          // Outline 8 uses lines only and spans x 59.2 to 73.1 and y 37.6 to 52.4, with an inner
          // vertex at 66.1,47.3.
          lst.Add(new VMove(66.9, 52.4));
          lst.Add(new VLine(73.1, 37.6));
          lst.Add(new VLine(70.1, 37.6));
          lst.Add(new VLine(66.1, 47.3));
          lst.Add(new VLine(62.3, 37.6));
          lst.Add(new VLine(59.2, 37.6));
          lst.Add(new VLine(65.4, 52.4));
          lst.Add(new VLine(66.9, 52.4));
          lst.Add(new VClose());
          break;
        case 9:
          // Outline 9 uses lines only. It steps between x 74.4, 77.2 and 82.2 or 82.4 over y 37.6
          // to 52.
          lst.Add(new VMove(74.4, 52));
          lst.Add(new VLine(82.4, 52));
          lst.Add(new VLine(82.4, 49.6));
          lst.Add(new VLine(77.2, 49.6));
          lst.Add(new VLine(77.2, 45.7));
          lst.Add(new VLine(82.2, 45.7));
          lst.Add(new VLine(82.2, 43.3));
          lst.Add(new VLine(77.2, 43.3));
          lst.Add(new VLine(77.2, 40.1));
          lst.Add(new VLine(82.4, 40.1));
          lst.Add(new VLine(82.4, 37.6));
          lst.Add(new VLine(74.4, 37.6));
          lst.Add(new VLine(74.4, 52));
          lst.Add(new VClose());
          break;
        case 10:
          // Outline 10 mixes lines and curves between x 84.2 and 94.8. Its last element ends at
          // 87.5,46.3, not at the VMove point 91.4,52.
          lst.Add(new VMove(91.4, 52));
          lst.Add(new VLine(94.8, 52));
          lst.Add(new VLine(90.3, 46));
          lst.Add(new VCurve(93.6, 41.9, -0.2, -40.6));
          lst.Add(new VCurve(92.2, 38.7, 4.5, -23.2));
          lst.Add(new VCurve(88.5, 37.6, -9.1, -17.7));
          lst.Add(new VLine(84.2, 37.6));
          lst.Add(new VLine(84.2, 52));
          lst.Add(new VLine(87.1, 52));
          lst.Add(new VLine(87.1, 46.3));
          lst.Add(new VLine(87.5, 46.3));
          lst.Add(new VClose());
          break;
        case 11:
          // Outline 11 is the frame spanning the full 0 to 100 width and y 16.7 to 83.3. Its
          // straight sides are joined by a pair of curves at each corner, and its horizontal edges
          // run from x 5.7 to 94.3.
          lst.Add(new VMove(100, 22.5));
          lst.Add(new VLine(100, 77.5));
          lst.Add(new VCurve(98.3, 81.6, 0.6, 20.5));
          lst.Add(new VCurve(94.3, 83.3, -0.1, 20.9));
          lst.Add(new VLine(5.7, 83.3));
          lst.Add(new VCurve(1.7, 81.6, 0.1, 20.9));
          lst.Add(new VCurve(0, 77.5, -0.6, 20.5));
          lst.Add(new VLine(0, 22.5));
          lst.Add(new VCurve(1.7, 18.4, 0.6, 20.5));
          lst.Add(new VCurve(5.7, 16.7, -0.1, 20.9));
          lst.Add(new VLine(94.3, 16.7));
          lst.Add(new VCurve(98.3, 18.4, 0.1, 20.9));
          lst.Add(new VCurve(100, 22.5, -0.6, 20.5));
          lst.Add(new VClose());
          break;
      }
      
      // The list is returned even when no case matched, so the result is never null.
      return lst;
    }

    /// <summary>
    /// Get the total elements count for this symbol.
    /// </summary>
    public override int Count
    {
      // This value must equal the number of cases in Vectors (0 to 11). If they drift apart, a
      // loop bounded by Count either skips an outline or receives an empty list.
      get { return 12; }
    }
  }
}
