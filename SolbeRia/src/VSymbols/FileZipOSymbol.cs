/*
 * Supplies one icon as nine closed vector paths, built on request from fixed coordinates that lie
 * within a 0 to 100 square. A caller picks a path by index through Vectors, and Count reports how
 * many indices return geometry, while Name and Category only tag the icon. Every path starts with
 * a VMove, chains VLine and VCurve segments whose end points trace its outline, and ends with a
 * VClose. No state is kept between calls.
 */
namespace SolbeRia.Art.VSymbols
{
  public class FileZipOSymbol : AVSymbol
  {
    public override SymbolCategories Category
    {
      get
      {
        return SymbolCategories.FileTypeIcons;
      }
    }

    public override Symbols Name
    {
      get
      {
        return Symbols.FileZipO;
      }
    }

    /// <summary>
    /// Builds a new list on every call, so a caller may change it without affecting later calls,
    /// and the same index always yields the same geometry. An Index outside 0 to 8, negative ones
    /// included, matches no case and returns an empty list rather than throwing.
    /// </summary>
    public override System.Collections.Generic.List<IVElement> Vectors(int Index, IVIconElementOptions Options)
    {
      System.Collections.Generic.List<IVElement> list = new System.Collections.Generic.List<IVElement>();
      switch (Index)
      {
        // Cases 0 to 3 are squares 7.1 units wide. They alternate between the column x 35.7 to
        // 42.9 and the column x 42.9 to 50.0 while stepping y by 7.1, from y 14.3 to y 42.9. Each
        // square shares a corner with the next: case 0 reaches (42.9, 21.4), and case 1 begins
        // there.
        case 0:
          list.Add(new VMove(42.9, 21.4));
          list.Add(new VLine(42.9, 14.3));
          list.Add(new VLine(35.7, 14.3));
          list.Add(new VLine(35.7, 21.4));
          list.Add(new VLine(42.9, 21.4));
          list.Add(new VClose());
          break;
        case 1:
          list.Add(new VMove(50.0, 28.6));
          list.Add(new VLine(50.0, 21.4));
          list.Add(new VLine(42.9, 21.4));
          list.Add(new VLine(42.9, 28.6));
          list.Add(new VLine(50.0, 28.6));
          list.Add(new VClose());
          break;
        case 2:
          list.Add(new VMove(42.9, 35.7));
          list.Add(new VLine(42.9, 28.6));
          list.Add(new VLine(35.7, 28.6));
          list.Add(new VLine(35.7, 35.7));
          list.Add(new VLine(42.9, 35.7));
          list.Add(new VClose());
          break;
        case 3:
          list.Add(new VMove(50.0, 42.9));
          list.Add(new VLine(50.0, 35.7));
          list.Add(new VLine(42.9, 35.7));
          list.Add(new VLine(42.9, 42.9));
          list.Add(new VLine(50.0, 42.9));
          list.Add(new VClose());
          break;
        // Outer outline spanning x 7.1 to 92.9 and y 0 to 100, with paired VCurve steps rounding
        // three corners. The corner near (92.9, 0) is cut instead: the path runs from (71.7, 3.8),
        // and VClose draws the diagonal back to the start point (89.1, 21.2).
        case 4:
          list.Add(new VMove(89.1, 21.2));
          list.Add(new VCurve(91.7, 25.4, -7.0, 9.7));
          list.Add(new VCurve(92.9, 30.4, 6.8, 9.8));
          list.Add(new VLine(92.9, 94.6));
          list.Add(new VCurve(91.3, 98.4, 0.3, 20.7));
          list.Add(new VCurve(87.5, 100.0, -0.3, 20.7));
          list.Add(new VLine(12.5, 100.0));
          list.Add(new VCurve(8.7, 98.4, 0.3, 20.7));
          list.Add(new VCurve(7.1, 94.6, -0.3, 20.7));
          list.Add(new VLine(7.1, 5.4));
          list.Add(new VCurve(8.7, 1.6, 0.3, 20.7));
          list.Add(new VCurve(12.5, 0.0, -0.3, 20.7));
          list.Add(new VLine(62.5, 0.0));
          list.Add(new VCurve(67.4, 1.1, -6.8, 9.8));
          list.Add(new VCurve(71.7, 3.8, 7.0, 9.7));
          list.Add(new VClose());
          break;
        // Small piece set into that cut corner: a right angle at (64.3, 28.6) with legs to (64.3,
        // 7.6) and (85.3, 28.6), joined by a diagonal near the outer cut.
        case 5:
          list.Add(new VMove(64.3, 7.6));
          list.Add(new VLine(64.3, 28.6));
          list.Add(new VLine(85.3, 28.6));
          list.Add(new VCurve(84.0, 26.3, 15.1, -10.5));
          list.Add(new VLine(66.6, 8.8));
          list.Add(new VCurve(64.3, 7.6, -15.1, -10.5));
          list.Add(new VClose());
          break;
        // Inner outline, 7.1 units inside case 4 (x 14.3 to 85.7, y 7.1 to 92.9). Its y 7.1 edge
        // has a notch from x 42.9 to 50.0 reaching to y 14.3, where case 0's square starts. The
        // run from (85.7, 35.7) through (57.1, 30.4) to (57.1, 7.1) steps around the area that
        // holds case 5.
        case 6:
          list.Add(new VMove(85.7, 92.9));
          list.Add(new VLine(85.7, 35.7));
          list.Add(new VLine(62.5, 35.7));
          list.Add(new VCurve(58.7, 34.2, 0.3, 20.7));
          list.Add(new VCurve(57.1, 30.4, -0.3, 20.7));
          list.Add(new VLine(57.1, 7.1));
          list.Add(new VLine(50.0, 7.1));
          list.Add(new VLine(50.0, 14.3));
          list.Add(new VLine(42.9, 14.3));
          list.Add(new VLine(42.9, 7.1));
          list.Add(new VLine(14.3, 7.1));
          list.Add(new VLine(14.3, 92.9));
          list.Add(new VLine(85.7, 92.9));
          list.Add(new VClose());
          break;
        // Rounded body from x 28.6 to 57.1 and y 42.9 to 85.7. Its neck, from x 35.7 to 42.9,
        // begins at y 42.9, where case 3's square ends.
        case 7:
          list.Add(new VMove(50.7, 52.6));
          list.Add(new VLine(56.7, 72.1));
          list.Add(new VCurve(57.1, 75.0, 3.0, 7.2));
          list.Add(new VCurve(53.1, 82.7, -2.8, 24.9));
          list.Add(new VCurve(42.9, 85.7, -5.6, 16.5));
          list.Add(new VCurve(32.6, 82.7, 5.6, 16.5));
          list.Add(new VCurve(28.6, 75.0, 2.8, 24.9));
          list.Add(new VCurve(29.0, 72.1, -3.0, 7.2));
          list.Add(new VCurve(35.7, 50.0, -34.0, -0.4));
          list.Add(new VLine(35.7, 42.9));
          list.Add(new VLine(42.9, 42.9));
          list.Add(new VLine(42.9, 50.0));
          list.Add(new VLine(47.3, 50.0));
          list.Add(new VCurve(49.4, 50.7, 0.8, 16.9));
          list.Add(new VCurve(50.7, 52.6, -0.6, 16.6));
          list.Add(new VClose());
          break;
        // Closed loop of eight VCurve steps around (42.9, 75.0), 14.3 wide and 7.2 tall, lying
        // inside case 7's body.
        case 8:
          list.Add(new VMove(42.9, 78.6));
          list.Add(new VCurve(47.9, 77.5, 6.1, -11.8));
          list.Add(new VCurve(50.0, 75.0, 15.9, -28.4));
          list.Add(new VCurve(47.9, 72.5, -15.9, -28.4));
          list.Add(new VCurve(42.9, 71.4, -6.1, -11.8));
          list.Add(new VCurve(37.8, 72.5, 6.1, -11.8));
          list.Add(new VCurve(35.7, 75.0, 15.9, -28.4));
          list.Add(new VCurve(37.8, 77.5, -15.9, -28.4));
          list.Add(new VCurve(42.9, 78.6, -6.1, -11.8));
          list.Add(new VClose());
          break;
      }
      return list;
    }

    /// <summary>
    /// Equals the number of switch cases in Vectors, so each index from 0 to Count - 1 returns a
    /// non-empty path. Adding or removing a case means changing this value too.
    /// </summary>
    public override int Count
    {
      get
      {
        return 9;
      }
    }
  }
}
