/*
 * Describes a text-editor I-beam cursor as one closed path on a 0 to 100 grid. Vectors fills the
 * list only for index 0 and returns it empty otherwise, and Count is 1 to match.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
  //Class
  public class ICursorSymbol : AVSymbol
  {
    //Properties-Category
    public override SymbolCategories    Category
    {
      get { return SymbolCategories.TextEditorIcons; }
    }
    public override Symbols             Name
    {
      get { return Symbols.ICursor; }
    }


    //Methods-Vectors
    public override List<IVElement>     Vectors(int Index, IVIconElementOptions Options)
    {
      var    Es = new List<IVElement>();

      if (Index == 0)
      {
        // The outline mirrors about x = 50, pairing 71.4 with 28.6, 53.6 with 46.4 and 75 with 25,
        // so both halves must change together.
        Es.Add(new VMove   (71.4,  7.1));
        Es.Add(new VCurve  (53.6, 19.6,  17.1,  -47.0));
        Es.Add(new VLine   (53.6, 42.9));
        // A short crossbar reaches out to x 60.7 between y 42.9 and 50, and its left match reaches
        // 39.3. It sits just above the vertical middle rather than centred on it.
        Es.Add(new VLine   (60.7, 42.9));
        Es.Add(new VLine   (60.7,   50));
        Es.Add(new VLine   (53.6,   50));
        Es.Add(new VLine   (53.6, 80.4));
        Es.Add(new VCurve  (71.4, 92.9, -17.1,  -47.0));
        Es.Add(new VLine   (  75, 92.9));
        Es.Add(new VLine   (  75,  100));
        Es.Add(new VLine   (71.4,  100));
        // The bottom serif dips to y 91.9 at x 50, mirroring the 8.1 of the top serif.
        Es.Add(new VCurve  (  50, 91.9,  11.9,  23.5));
        Es.Add(new VCurve  (28.6,  100, -11.9,  23.5));
        Es.Add(new VLine   (  25,  100));
        Es.Add(new VLine   (  25, 92.9));
        Es.Add(new VLine   (28.6, 92.9));
        Es.Add(new VCurve  (46.4, 80.4,  17.1,  -47.0));
        Es.Add(new VLine   (46.4,   50));
        Es.Add(new VLine   (39.3,   50));
        Es.Add(new VLine   (39.3, 42.9));
        Es.Add(new VLine   (46.4, 42.9));
        Es.Add(new VLine   (46.4, 19.6));
        Es.Add(new VCurve  (28.6,  7.1, -17.1, -47.0));
        Es.Add(new VLine   (  25,  7.1));
        Es.Add(new VLine   (  25,    0));
        Es.Add(new VLine   (28.6,    0));
        Es.Add(new VCurve  (  50,  8.1,  11.9,  23.5));
        Es.Add(new VCurve  (71.4,    0, -11.9,  23.5));
        Es.Add(new VLine   (75  ,    0));
        Es.Add(new VLine   (75  ,  7.1));
        Es.Add(new VLine   (71.4,  7.1));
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
