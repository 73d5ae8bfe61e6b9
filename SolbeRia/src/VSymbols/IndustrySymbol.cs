/*
 * Describes a map-category factory outline as one closed path on a 0 to 100 grid. Vectors fills it
 * only for index 0, and Count is 1 to match.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
  //Class
  public class IndustrySymbol : AVSymbol
  {
    //Properties-Category
    public override SymbolCategories    Category
    {
      get { return SymbolCategories.MapIcons; }
    }
    public override Symbols             Name
    {
      get { return Symbols.Industry; }
    }


    //Methods-Vectors
    public override List<IVElement>     Vectors(int Index, IVIconElementOptions Options)
    {
      var    Es = new List<IVElement>();

      if (Index == 0)
      {
        // Starting at (25, 0) on the edge of the left post, the outline reaches y 53.3 and runs
        // across two sloped teeth. It then follows the right, bottom and left edges back to the
        // start, with rounded corners.
        Es.Add(new VMove   ( 25.0,   0.0));
        
        Es.Add(new VCurve  ( 27.5,  1.10, -1.0,  20.7));
        Es.Add(new VCurve  ( 28.6,  3.60,  1.0,  20.7));
        Es.Add(new VLine   (28.60, 53.30));
        Es.Add(new VLine   (  58.5, 29.40));
        Es.Add(new VCurve  ( 60.7, 28.60, -1.2,  17.9));
        Es.Add(new VCurve  ( 63.2, 29.60, -1.0,  20.7));
        Es.Add(new VCurve  ( 64.3, 32.10,  1.0,  20.7));

        // The second tooth repeats the first shifted 35.7 along x (28.6 to 64.3 and 58.5 to 94.2),
        // each going from y 53.3 to 29.4.
        Es.Add(new VLine   (64.30, 53.30));
        Es.Add(new VLine   (  94.2, 29.40));
        Es.Add(new VCurve  ( 96.4, 28.60, -1.2,  17.9));
        Es.Add(new VCurve  ( 98.9, 29.60, -1.0,  20.7));
        Es.Add(new VCurve  (  100, 32.10,  1.0,  20.7));
        Es.Add(new VLine   (  100, 96.40));
        Es.Add(new VCurve  ( 98.9, 98.90, -1.0,  20.7));
        Es.Add(new VCurve  ( 96.4,  100.0,  1.0,  20.7));
        Es.Add(new VLine   (  3.6,  100.0));
        Es.Add(new VCurve  (  1.1, 98.90, -1.0,  20.7));
        Es.Add(new VCurve  (   0, 96.40,  1.0,  20.7));
        Es.Add(new VLine   ( 0.00,  3.60));
        Es.Add(new VCurve  (  1.1,  1.10, -1.0,  20.7));
        Es.Add(new VCurve  (  3.6,  0.00,  1.0,  20.7));
        Es.Add(new VLine   ( 25.0,   0.0));

        Es.Add(new VClose  ());
      }

      return Es;
    }


    //Properties
    public override int               Count
    {
      get { return 1; }
    }
  }
}
