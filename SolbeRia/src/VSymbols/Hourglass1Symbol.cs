/*
 * Describes an hourglass icon in the time category as three closed paths on a 0 to 100 grid, and
 * Vectors builds a new list for whichever index is asked for. Index 0 is the outer frame with its
 * two rounded caps and pinched walls, index 1 is a thin band just under the top cap, and index 2
 * is a region filling the lower chamber. Count tells how many indices yield a path.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
  //Class
  public class Hourglass1Symbol : AVSymbol
  {
    //Properties-Category
    public override SymbolCategories    Category
    {
      get { return SymbolCategories.TimeIcons; }
    }
    public override Symbols             Name
    {
      get { return Symbols.Hourglass1; }
    }


    //Methods-Vectors
    public override List<IVElement>     Vectors(int Index, IVIconElementOptions Options)
    {
      var    Es = new List<IVElement>();

      // There is no default branch, so an index other than 0, 1 or 2 returns the empty list.
      switch (Index)
      {
        case 0:
          // The frame mirrors about x = 50 and y = 50: 85.7 pairs with 14.3 and 7.1 with 92.9, so
          // a change to one wall needs the matching change on the other.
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

        // Spans x 21.4 to 78.6 but only y 7.1 to 14.3.
        case 1:
          Es.Add(new VMove   (78.6, 7.1));
          Es.Add(new VLine   (21.4, 7.1));
          Es.Add(new VCurve  (21.9,14.3,  1.3,-3.6));
          Es.Add(new VLine   (78.1,14.3));
          Es.Add(new VCurve  (78.6, 7.1, -2.1,-3.7));
          Es.Add(new VClose  ());
          break;

        // Flat top at y 53.6 and base on the cap edge at y 92.9, with x values mirrored about 50
        // (56.4 and 43.6).
        case 2:
          Es.Add(new VMove   (78.6,92.9));
          Es.Add(new VCurve  (76.7,78.9,  1.2,-7));
          Es.Add(new VCurve  (71.6,67.3,  4.3,-7.3));
          Es.Add(new VCurve  (64.6,58.8,  2.7,-6.7));
          Es.Add(new VCurve  (56.4,53.6,  3.6,-8.8));
          Es.Add(new VLine   (43.6,53.6));
          Es.Add(new VCurve  (35.4,58.8, -3.6,-8.8));
          Es.Add(new VCurve  (28.4,67.3, -2.7,-6.7));
          Es.Add(new VCurve  (23.3,78.9, -4.3,-7.3));
          Es.Add(new VCurve  (21.4,92.9, -1.2,-7));
          Es.Add(new VLine   (78.6,92.9));
          Es.Add(new VClose  ());
          break;
      }

      return Es;
    }


    //Properties
    public override int               Count
    {
      // Must match the number of switch cases in Vectors.
      get { return 3; }
    }
  }
}
