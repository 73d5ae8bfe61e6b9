/*
 * Describes a brand-category symbol as four closed paths on a 0 to 100 grid, one per index, built
 * only from straight lines. Vectors returns an empty list for any index outside 0 to 3.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
  //Class
  public class HouzzSymbol : AVSymbol
  {
    //Properties-Category
    public override SymbolCategories    Category
    {
      get { return SymbolCategories.BrandIcons; }
    }
    public override Symbols             Name
    {
      get { return Symbols.Houzz; }
    }


    //Methods-Vectors
    public override List<IVElement>     Vectors(int Index, IVIconElementOptions Options)
    {
      var    Es = new List<IVElement>();

      switch (Index)
      {
        case 0:
          // Each shape has a partner turned half a turn about (50, 50), up to rounding. This
          // quadrilateral maps onto index 2, with (78.9, 50) going to (21.1, 50), and triangle 1
          // maps onto triangle 3.
          Es.Add(new VMove  (50.0,  66.6));
          Es.Add(new VLine  (78.9,  50.0));
          Es.Add(new VLine  (78.9,  83.3));
          Es.Add(new VLine  (50.0,   100));
          Es.Add(new VLine  (50.0,  66.6));
          Es.Add(new VClose ());
          break;

        case 1:
          Es.Add(new VMove  (21.1,  50.0));
          Es.Add(new VLine  (21.1,  83.3));
          Es.Add(new VLine  (50.0,  66.6));
          Es.Add(new VClose ());
          break;

        case 2:
          Es.Add(new VMove  (50.0,     0));
          Es.Add(new VLine  (50.0,  33.3));
          Es.Add(new VLine  (21.1,    50.0));
          Es.Add(new VLine  (21.1,    16.7));
          Es.Add(new VClose ());
          break;

        case 3:
          Es.Add(new VMove  (50.0,    33.3));
          Es.Add(new VLine  (78.9,    16.7));
          Es.Add(new VLine  (78.9,    50.0));
          Es.Add(new VClose ());
          break;
      }

      return Es;
    }


    //Properties
    public override int               Count
    {
      // Equals the four cases in Vectors.
      get { return 4; }
    }
  }
}
