/*
 * Defines one icon from two closed paths. Vectors returns them by index as fresh lists of VMove,
 * VLine, VCurve and VClose elements with fixed coordinates between 0 and 100, and Count tells how
 * many indices yield a path. Unlike the other symbols here, it also overrides Type to report
 * VSymbolTypes.Custom instead of taking the base class's value.
 */
namespace SolbeRia.Art.VSymbols
{
  public class FillSymbol : AVSymbol
  {
    public override Symbols Name
    {
      get
      {
        return Symbols.Fill;
      }
    }

    public override VSymbolTypes Type
    {
      get
      {
        return VSymbolTypes.Custom;
      }
    }

    public override SymbolCategories Category
    {
      get
      {
        return SymbolCategories.ArtIcons;
      }
    }

    /// <summary>
    /// Builds a new list from constants on each call. Index 0 or 1 selects a path; any other value,
    /// negative ones included, falls through the switch and returns an empty list.
    /// </summary>
    public override System.Collections.Generic.List<IVElement> Vectors(int Index, IVIconElementOptions Options)
    {
      System.Collections.Generic.List<IVElement> list = new System.Collections.Generic.List<IVElement>();
      switch (Index)
      {
        // Outer outline reaching from x 10.7 to 90.3 and from y 0 to 100. It starts at (90.3,
        // 9.6), and the curves through (87.5, 2.8) and (80.7, 0.0) round the end at y 0. The long
        // diagonal from (31.6, 24.6) to (10.7, 45.5) forms one side, and the curves through (29.7,
        // 96.1) and (39.2, 100.0) round the far end.
        case 0:
          list.Add(new VMove(90.3, 9.6));
          list.Add(new VCurve(87.5, 2.8, 0.0, -24.0));
          list.Add(new VCurve(80.7, 0.0, 0.0, -24.0));
          list.Add(new VCurve(73.9, 2.8, 0.0, -24.0));
          list.Add(new VLine(61.7, 15.0));
          list.Add(new VLine(55.3, 8.5));
          list.Add(new VCurve(49.7, 6.2, 0.0, -24.0));
          list.Add(new VCurve(44.1, 8.5, 0.0, -24.0));
          list.Add(new VLine(31.6, 21.0));
          list.Add(new VCurve(30.8, 22.8, 0.0, -23.9));
          list.Add(new VCurve(31.6, 24.6, 0.0, -23.2));
          list.Add(new VLine(10.7, 45.5));
          list.Add(new VCurve(10.7, 49.1, 0.0, -49.6));
          list.Add(new VLine(22.6, 61.0));
          list.Add(new VLine(22.6, 65.4));
          list.Add(new VCurve(24.4, 73.0, 7.3, -18.0));
          list.Add(new VCurve(30.1, 76.4, -0.3, -26.3));
          list.Add(new VCurve(28.9, 82.0, -1.5, 3.7));
          list.Add(new VCurve(29.7, 96.1, 1.8, -28.6));
          list.Add(new VCurve(39.2, 100.0, -5.4, -28.5));
          list.Add(new VCurve(46.6, 96.8, 12.5, -27.4));
          list.Add(new VCurve(47.7, 85.2, 1.3, -28.0));
          list.Add(new VCurve(47.6, 84.6, -0.1, 0.0));
          list.Add(new VCurve(49.3, 84.8, -0.5, -6.4));
          list.Add(new VCurve(54.2, 83.2, -1.6, -18.3));
          list.Add(new VCurve(57.9, 76.7, -0.6, -28.6));
          list.Add(new VCurve(57.5, 72.2, 1.0, -7.5));
          list.Add(new VCurve(57.1, 67.5, -0.8, 7.3));
          list.Add(new VLine(65.8, 58.8));
          list.Add(new VCurve(67.5, 59.5, -0.1, -22.6));
          list.Add(new VLine(67.5, 59.5));
          list.Add(new VCurve(69.3, 58.7, 0.0, -23.9));
          list.Add(new VLine(81.8, 46.2));
          list.Add(new VCurve(84.1, 40.7, 0.0, -24.0));
          list.Add(new VCurve(81.8, 35.1, 0.0, -24.0));
          list.Add(new VLine(75.3, 28.6));
          list.Add(new VLine(87.5, 16.5));
          list.Add(new VCurve(90.3, 9.6, 0.0, -24.0));
          list.Add(new VClose());
          break;
        // Inner path, lying within case 0's bounds (x 18.9 to 59.4, y 31.0 to 92.9). Its straight
        // steps from (18.9, 47.3) to (59.4, 55.1) form a zigzag edge with two dips, near (34.2,
        // 47.8) and (47.3, 55.3), each rounded by three short VCurve steps.
        case 1:
          list.Add(new VMove(50.9, 63.6));
          list.Add(new VCurve(50.2, 64.9, 0.0, -18.5));
          list.Add(new VCurve(50.5, 73.4, 7.7, -10.9));
          list.Add(new VCurve(50.2, 77.3, 27.9, 30.5));
          list.Add(new VCurve(49.3, 77.7, -1.0, 16.6));
          list.Add(new VCurve(47.5, 75.8, 2.4, 27.5));
          list.Add(new VCurve(44.3, 74.4, 0.0, -48.2));
          list.Add(new VCurve(40.8, 86.7, -0.6, -48.8));
          list.Add(new VCurve(41.1, 92.3, 12.3, 18.0));
          list.Add(new VCurve(39.2, 92.9, -3.8, 23.8));
          list.Add(new VCurve(35.3, 91.7, 13.7, 25.0));
          list.Add(new VCurve(35.8, 83.7, -13.2, 20.2));
          list.Add(new VCurve(37.2, 73.1, -0.5, -10.2));
          list.Add(new VCurve(33.7, 69.1, 6.6, -52.7));
          list.Add(new VLine(33.7, 69.1));
          list.Add(new VCurve(32.3, 69.2, 0.7, -4.0));
          list.Add(new VCurve(31.2, 69.3, 3.2, 3.8));
          list.Add(new VCurve(30.3, 69.0, 21.8, 32.8));
          list.Add(new VCurve(29.7, 65.4, -23.8, 14.3));
          list.Add(new VLine(29.7, 59.1));
          list.Add(new VCurve(28.9, 57.3, 0.0, -23.9));
          list.Add(new VLine(18.9, 47.3));
          list.Add(new VLine(35.2, 31.0));
          list.Add(new VLine(41.9, 37.7));
          list.Add(new VLine(33.8, 47.0));
          list.Add(new VCurve(33.9, 47.7, 0.0, -47.3));
          list.Add(new VCurve(34.2, 47.8, 1.2, -24.0));
          list.Add(new VCurve(34.6, 47.7, -1.0, -21.8));
          list.Add(new VLine(43.9, 39.6));
          list.Add(new VLine(52.4, 48.1));
          list.Add(new VLine(46.9, 54.4));
          list.Add(new VCurve(46.9, 55.1, 0.0, -47.3));
          list.Add(new VCurve(47.3, 55.3, 1.1, -23.9));
          list.Add(new VCurve(47.6, 55.1, -1.1, -21.8));
          list.Add(new VLine(53.9, 49.7));
          list.Add(new VLine(59.4, 55.1));
          list.Add(new VLine(50.9, 63.6));
          list.Add(new VClose());
          break;
      }
      return list;
    }

    /// <summary>
    /// Must stay equal to the number of cases in Vectors; 2 matches cases 0 and 1.
    /// </summary>
    public override int Count
    {
      get
      {
        return 2;
      }
    }
  }
}
