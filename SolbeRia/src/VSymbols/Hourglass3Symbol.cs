/*
 * Describes a time-category hourglass as two closed paths on a 0 to 100 grid, one per index, and
 * Vectors builds a new list on each call. Index 0 is the outer frame. Index 1 is a single outline
 * that fills the upper chamber, passes through the narrow neck and widens into a flat-bottomed
 * region below it. Count reports how many indices yield a path.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
  //Class
  public class Hourglass3Symbol : AVSymbol
  {
    //Properties-Category
    public override SymbolCategories    Category
    {
      get { return SymbolCategories.TimeIcons; }
    }
    public override Symbols             Name
    {
      get { return Symbols.Hourglass3; }
    }


    //Methods-Vectors
    public override List<IVElement>     Vectors(int Index, IVIconElementOptions Options)
    {
      var    Es = new List<IVElement>();

      // Only 0 and 1 have cases, so any other index returns the empty list.
      switch (Index)
      {
        case 0:
          // Each frame x pairs with 100 minus itself, as 85.7 pairs with 14.3, and each y pairs
          // the same way.
          Es.Add(new VMove   (85.7, 7.1));
          Es.Add(new VCurve  (79.8, 32.9,  3.70,12.4));
          Es.Add(new VCurve  (64.9, 50.0,  4.50,12.6));
          Es.Add(new VCurve  (79.8, 67.1, -4.50,12.6));
          Es.Add(new VCurve  (85.7, 92.9, -3.70,12.4));
          Es.Add(new VLine   (91.1, 92.9));
          Es.Add(new VCurve  (92.4, 93.4,  2.80,20.7));
          Es.Add(new VCurve  (92.9, 94.6, -2.80,20.7));
          Es.Add(new VLine   (92.9, 98.2));
          Es.Add(new VCurve  (92.4, 99.5,  2.80,20.7));
          Es.Add(new VCurve  (91.1,100.0, -2.80,20.7));
          Es.Add(new VLine   (8.90,100.0));
          Es.Add(new VCurve  (7.60, 99.5,  2.80,20.7));
          Es.Add(new VCurve  (7.10, 98.2, -2.80,20.7));
          Es.Add(new VLine   (7.10, 94.6));
          Es.Add(new VCurve  (7.60, 93.4,  2.80,20.7));
          Es.Add(new VCurve  (8.90, 92.9, -2.80,20.7));
          Es.Add(new VLine   (14.3, 92.9));
          Es.Add(new VCurve  (20.2, 67.1,  3.70,12.4));
          Es.Add(new VCurve  (35.1, 50.0,  4.50,12.6));
          Es.Add(new VCurve  (20.2, 32.9, -4.50,12.6));
          Es.Add(new VCurve  (14.3,  7.1, -3.70,12.4));
          Es.Add(new VLine   (8.90,  7.1));
          Es.Add(new VCurve  (7.60,  6.6,  2.80,20.7));
          Es.Add(new VCurve  (7.10,  5.4, -2.80,20.7));
          Es.Add(new VLine   (7.10,  1.8));
          Es.Add(new VCurve  (7.60,  0.5,  2.80,20.7));
          Es.Add(new VCurve  (8.90,  0.0, -2.80,20.7));
          Es.Add(new VLine   (91.1,  0.0));
          Es.Add(new VCurve  (92.4,  0.5,  2.80,20.7));
          Es.Add(new VCurve  (92.9,  1.8, -2.80,20.7));
          Es.Add(new VLine   (92.9,  5.4));
          Es.Add(new VCurve  (92.4,  6.6,  2.80,20.7));
          Es.Add(new VCurve  (91.1,  7.1, -2.80,20.7));
          Es.Add(new VLine   (85.7,  7.1));
          Es.Add(new VClose  ());
          break;

        case 1:
          // Starts at the right side of the neck (55.9, 46.7), runs out to the top edge at y 7.1,
          // crosses to x 21.4 and returns along the left side.
          Es.Add(new VMove   (55.9 , 46.7));
          Es.Add(new VCurve  (64.2 , 41.5,  -4.0, -9.1));
          Es.Add(new VCurve  (71.5 ,   33,  -2.5, -6.9));
          Es.Add(new VCurve  (76.6 , 21.3,  -4.4, -7.3));
          Es.Add(new VCurve  (78.6 ,  7.1,  -1.2, -7.1));
          Es.Add(new VLine   (21.4 ,  7.1));
          Es.Add(new VCurve  (23.4 , 21.3,   1.2, -7.1));
          Es.Add(new VCurve  (28.5 ,   33,   4.4, -7.3));
          Es.Add(new VCurve  (35.8 , 41.5,   2.5, -6.9));
          Es.Add(new VCurve  (44.1 , 46.7,   4.0, -9.1));
          // These four curves bow the left side of the neck out to x 46.4 at y 50. The matching
          // right-side curves reach x 53.6, which leaves a gap of 7.2 at the waist.
          Es.Add(new VCurve  (45.8 ,   48,   0.2, 15.7));
          Es.Add(new VCurve  (46.4 ,   50,   0.2, 15.7));
          Es.Add(new VCurve  (45.8 ,   52,  -0.2, 15.7));
          Es.Add(new VCurve  (44.1 , 53.3,  -0.2, 15.7));
          // Below the neck the outline spreads to a flat edge at y 64.3 from x 30.5 to 69.5, then
          // goes back to the neck and ends where it began.
          Es.Add(new VCurve  (30.5 , 64.3,  -5.7,-14.7));
          Es.Add(new VLine   (69.5 , 64.3));
          Es.Add(new VCurve  (55.9 , 53.3,   5.7,-14.7));
          Es.Add(new VCurve  (54.2 ,   52,   0.2, 15.7));
          Es.Add(new VCurve  (53.6 ,   50,   0.2, 15.7));
          Es.Add(new VCurve  (54.2 ,   48,  -0.2, 15.7));
          Es.Add(new VCurve  (55.9 , 46.7,  -0.2, 15.7));
          Es.Add(new VClose  ());
          break;
      }

      return Es;
    }


    //Properties
    public override int               Count
    {
      // Equals the two cases in Vectors, so change both together.
      get { return 2; }
    }
  }
}
