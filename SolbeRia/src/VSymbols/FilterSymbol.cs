/*
 * Describes a single closed path: a wide edge at y 0.8 narrows through two diagonals to a stem
 * running toward y 100. Vectors returns it at index 0, and Count is fixed at 1.
 */
namespace SolbeRia.Art.VSymbols
{
  public class FilterSymbol : AVSymbol
  {
    public override SymbolCategories Category
    {
      get
      {
        return SymbolCategories.MiscIcons;
      }
    }

    public override Symbols Name
    {
      get
      {
        return Symbols.Filter;
      }
    }

    /// <summary>
    /// Any Index other than 0 matches no case and returns an empty list.
    /// </summary>
    public override System.Collections.Generic.List<IVElement> Vectors(int Index, IVIconElementOptions Options)
    {
      System.Collections.Generic.List<IVElement> list = new System.Collections.Generic.List<IVElement>();
      switch (Index)
      {
        // The stem is uneven: its x 63.4 side runs to y 94.7, while the x 36.6 side stops at y
        // 76.8, and the diagonal from (37.9, 80.0) to (55.8, 97.8) joins them.
        case 0:
          list.Add(new VMove(98.8, 3.6));
          list.Add(new VCurve(97.8, 8.4, 1.6, 34.6));
          list.Add(new VLine(63.4, 42.9));
          list.Add(new VLine(63.4, 94.7));
          list.Add(new VCurve(60.7, 98.8, -0.5, 32.7));
          list.Add(new VCurve(58.9, 99.2, 3.8, 9.2));
          list.Add(new VCurve(55.8, 97.8, 0.9, 21.5));
          list.Add(new VLine(37.9, 80.0));
          list.Add(new VCurve(36.6, 76.8, 1.0, 20.7));
          list.Add(new VLine(36.6, 42.9));
          list.Add(new VLine(2.2, 8.4));
          list.Add(new VCurve(1.2, 3.6, -1.6, 34.6));
          list.Add(new VCurve(5.3, 0.8, 0.5, 32.7));
          list.Add(new VLine(94.7, 0.8));
          list.Add(new VCurve(98.8, 3.6, -0.5, 32.7));
          list.Add(new VClose());
          break;
      }
      return list;
    }

    public override int Count
    {
      get
      {
        return 1;
      }
    }
  }
}
