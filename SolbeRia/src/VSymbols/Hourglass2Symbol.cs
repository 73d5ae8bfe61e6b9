/*
 * Describes a time-category hourglass as three closed paths on a 0 to 100 grid, and Vectors
 * returns one path per index in a new list on each call. Index 0 gives the same frame outline as
 * Hourglass1Symbol, index 1 is a region under the top cap reaching y 28.6, and index 2 is a region
 * in the lower chamber between y 53.6 and 75. Count reports how many indices yield a path.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
  //Class
  public class Hourglass2Symbol : AVSymbol
  {
    //Properties-Category
    public override SymbolCategories    Category
    {
      get { return SymbolCategories.TimeIcons; }
    }
    public override Symbols             Name
    {
      get { return Symbols.Hourglass2; }
    }


    //Methods-Vectors
    public override List<IVElement>     Vectors(int Index, IVIconElementOptions Options)
    {
      var    Es = new List<IVElement>();

      // Any index outside 0 to 2 falls through every case and returns the empty list.
      switch (Index)
      {
        case 0:
          // Frame points mirror about x = 50 and y = 50, for example 79.8 with 20.2 and 32.9 with
          // 67.1.
          Es.Add(new VMove   (85.7, 7.1));
          Es.Add(new VCurve  (79.8, 32.9,  3.7, 12.4));
          Es.Add(new VCurve  (64.9, 50.0,  4.5, 12.6));
          Es.Add(new VCurve  (79.8, 67.1, -4.5, 12.6));
          Es.Add(new VCurve  (85.7, 92.9, -3.7, 12.4));
          Es.Add(new VLine   (91.1, 92.9));
          Es.Add(new VCurve  (92.4, 93.4,  2.8, 20.7));
          Es.Add(new VCurve  (92.9, 94.6, -2.8, 20.7));
          Es.Add(new VLine   (92.9, 98.2));
          Es.Add(new VCurve  (92.4, 99.5,  2.8, 20.7));
          Es.Add(new VCurve  (91.1,100.0, -2.8, 20.7));
          Es.Add(new VLine   (8.90,100.0));
          Es.Add(new VCurve  ( 7.6, 99.5,  2.8, 20.7));
          Es.Add(new VCurve  ( 7.1, 98.2, -2.8, 20.7));
          Es.Add(new VLine   ( 7.1, 94.6));
          Es.Add(new VCurve  ( 7.6, 93.4,  2.8, 20.7));
          Es.Add(new VCurve  (8.90, 92.9, -2.8, 20.7));
          Es.Add(new VLine   (14.3, 92.9));
          Es.Add(new VCurve  (20.2, 67.1,  3.7, 12.4));
          Es.Add(new VCurve  (35.1, 50.0,  4.5, 12.6));
          Es.Add(new VCurve  (20.2, 32.9, -4.5, 12.6));
          Es.Add(new VCurve  (14.3,  7.1, -3.7, 12.4));
          Es.Add(new VLine   (8.90,  7.1));
          Es.Add(new VCurve  ( 7.6,  6.6,  2.8, 20.7));
          Es.Add(new VCurve  ( 7.1,  5.4, -2.8, 20.7));
          Es.Add(new VLine   ( 7.1,  1.8));
          Es.Add(new VCurve  ( 7.6,  0.5,  2.8, 20.7));
          Es.Add(new VCurve  (8.90,  0.0, -2.8, 20.7));
          Es.Add(new VLine   (91.1,  0.0));
          Es.Add(new VCurve  (92.4,  0.5,  2.8, 20.7));
          Es.Add(new VCurve  (92.9,  1.8, -2.8, 20.7));
          Es.Add(new VLine   (92.9,  5.4));
          Es.Add(new VCurve  (92.4,  6.6,  2.8, 20.7));
          Es.Add(new VCurve  (91.1,  7.1, -2.8, 20.7));
          Es.Add(new VLine   (85.7,  7.1));
          Es.Add(new VClose  ());
          break;

        case 1:
          Es.Add(new VMove   (78.6, 7.1));
          Es.Add(new VLine   (21.4, 7.1));
          // Both curves end 4.8 in from the ends of the top edge (21.4 to 26.2 and 78.6 to 73.8),
          // so the region narrows toward y 28.6.
          Es.Add(new VCurve  (26.2,28.6,  1.1,-11.3));
          Es.Add(new VLine   (73.8,28.6));
          Es.Add(new VCurve  (78.6, 7.1, -1.1,-11.3));
          Es.Add(new VClose  ());
          break;

        case 2:
          // This region floats above the cap: its flat base is at y 75, not at the cap edge 92.9.
          Es.Add(new VMove   (75.4,  75));
          Es.Add(new VCurve  (67.3,61.5,  2.7, -9.4));
          Es.Add(new VCurve  (56.4,53.6,  5.2,-11.2));
          Es.Add(new VLine   (43.6,53.6));
          Es.Add(new VCurve  (32.7,61.5, -5.2,-11.2));
          Es.Add(new VCurve  (24.6,  75, -2.7, -9.4));
          Es.Add(new VLine   (75.4,  75));
          Es.Add(new VClose  ());
          break;
      }

      return Es;
    }


    //Properties
    public override int               Count
    {
      // Must stay equal to the number of cases in Vectors.
      get { return 3; }
    }
  }
}
