/*
 * Describes a time-category hourglass as two closed paths on a 0 to 100 grid, one per index, and
 * Vectors builds a new list on each call. Index 0 is the outer frame. Index 1 traces the whole
 * inner cavity, from the edge under the top cap through the neck to the edge above the bottom cap.
 * Count reports how many indices yield a path.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
  //Class
  public class HourglassOSymbol : AVSymbol
  {
    //Properties-Category
    public override SymbolCategories    Category
    {
      get { return SymbolCategories.TimeIcons; }
    }
    public override Symbols             Name
    {
      get { return Symbols.HourglassO; }
    }


    //Methods-Vectors
    public override List<IVElement>     Vectors(int Index, IVIconElementOptions Options)
    {
      var    Es = new List<IVElement>();

      // Indices other than 0 and 1 match no case and return the empty list.
      switch (Index)
      {
        case 0:
          // The frame mirrors about x = 50 and y = 50, so 85.7 pairs with 14.3 and 7.1 with 92.9.
          // Edits must keep all four quarters matched.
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
          // The cavity outline mirrors about y = 50: the upper points at y 41.5, 33 and 21.3
          // reappear below at 58.5, 67 and 78.7.
          Es.Add(new VMove (55.9, 46.7));
          Es.Add(new VCurve(64.2, 41.5,  -4.0, -9.1));
          Es.Add(new VCurve(71.5,   33,  -2.5, -6.9));
          Es.Add(new VCurve(76.6, 21.3,  -4.4, -7.3));
          Es.Add(new VCurve(78.6,  7.1,  -1.2, -7.1));
          Es.Add(new VLine (21.4,  7.1));
          Es.Add(new VCurve(23.4, 21.3,   1.2, -7.1));
          Es.Add(new VCurve(28.5,   33,   4.4, -7.3));
          Es.Add(new VCurve(35.8, 41.5,   2.5, -6.9));
          Es.Add(new VCurve(44.1, 46.7,   4.0, -9.1));
          // At y 50 the neck bows out to x 46.4 on the left and 53.6 on the right, which keeps the
          // waist 7.2 wide.
          Es.Add(new VCurve(45.8,   48,   0.2, 15.7));
          Es.Add(new VCurve(46.4,   50,   0.2, 15.7));
          Es.Add(new VCurve(45.8,   52,  -0.2, 15.7));
          Es.Add(new VCurve(44.1, 53.3,  -0.2, 15.7));
          Es.Add(new VCurve(35.8, 58.5,  -4.0, -9.1));
          Es.Add(new VCurve(28.5,   67,  -2.5, -6.9));
          Es.Add(new VCurve(23.4, 78.7,  -4.4, -7.3));
          Es.Add(new VCurve(21.4, 92.9,  -1.2, -7.1));
          // This straight base along y 92.9 matches the straight top along y 7.1, both running
          // from x 21.4 to 78.6.
          Es.Add(new VLine (78.6, 92.9));
          Es.Add(new VCurve(76.6, 78.7,   1.2, -7.1));
          Es.Add(new VCurve(71.5,   67,   4.4, -7.3));
          Es.Add(new VCurve(64.2, 58.5,   2.5, -6.9));
          Es.Add(new VCurve(55.9, 53.3,   4.0, -9.1));
          Es.Add(new VCurve(54.2,   52,   0.2, 15.7));
          Es.Add(new VCurve(53.6,   50,   0.2, 15.7));
          Es.Add(new VCurve(54.2,   48,  -0.2, 15.7));
          Es.Add(new VCurve(55.9, 46.7,  -0.2, 15.7));
          Es.Add(new VClose ());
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
