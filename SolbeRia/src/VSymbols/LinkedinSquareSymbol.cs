/*
 * Supplies a brand icon as four closed vector paths inside a 0 to 100 coordinate box, with one
 * path for each index. A caller reads Count, then calls Vectors once for each index from 0 to
 * Count minus 1. Category and Name place the symbol among the others. Each call builds a new list,
 * so the symbol keeps no state between calls.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


#endregion

namespace SolbeRia.Art.VSymbols
  {
  public class LinkedinSquareSymbol : AVSymbol
    {
    public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }
    public override Symbols Name { get { return Symbols.LinkedinSquare; } }
    public override List<IVElement> Vectors (int Index, IVIconElementOptions Options)
      {
      List<IVElement> Out = new List<IVElement> ();

      // An index outside 0 to 3 matches no case, so the method returns an empty list rather than
      // failing.
      switch (Index)
        {
        // Axis-aligned rectangle from x 15.4 to 30.5 and y 38.5 to 83.7; the last VLine comes back
        // to the start point before VClose.
        case 0: Out.Add (new VMove (15.4, 83.7)); Out.Add (new VLine (30.5, 83.7)); Out.Add (new VLine (30.5, 38.5)); Out.Add (new VLine (15.4, 38.5)); Out.Add (new VLine (15.4, 83.7));
          Out.Add (new VClose ());
        break;
        // Closed curve whose end points span x 14.5 to 31.4 and y 16.8 to 32.4; it starts and ends
        // at (31.4, 24.6).
        case 1: Out.Add (new VMove (31.4, 24.6)); Out.Add (new VCurve (29.1, 19, 1.9, -20.5)); Out.Add (new VCurve (23, 16.8, -5, -20.1)); Out.Add (new VCurve (16.9, 19, 4.3, -19.6)); Out.Add (new VCurve (14.5, 24.6, -1.2, -21.7));
          Out.Add (new VCurve (16.8, 30.2, 0.9, -21.1)); Out.Add (new VCurve (22.9, 32.4, -4.1, -20.2)); Out.Add (new VLine (22.9, 32.4)); Out.Add (new VCurve (29.1, 30.2, 4.9, -19.9)); Out.Add (new VCurve (31.4, 24.6, -0.7, -21.3));
          Out.Add (new VClose ());
        break;
        case 2: Out.Add (new VMove (69.5, 83.7)); Out.Add (new VLine (84.6, 83.7)); Out.Add (new VLine (84.6, 57.8)); Out.Add (new VCurve (79.8, 42.6, 10.2, -18.9));
          Out.Add (new VCurve (67.3, 37.5, -3.3, -21.8)); Out.Add (new VCurve (53.6, 45.1, -0.5, -27.7)); Out.Add (new VLine (53.8, 45.1)); Out.Add (new VLine (53.8, 38.5)); Out.Add (new VLine (38.7, 38.5));
          Out.Add (new VCurve (38.7, 83.7, -40.5, 0.4)); Out.Add (new VLine (53.8, 83.7)); Out.Add (new VLine (53.8, 58.5));
          Out.Add (new VCurve (54.2, 54.8, 16.8, 8.4)); Out.Add (new VCurve (57.2, 50.9, -0.5, 12.3)); Out.Add (new VCurve (62, 49.3, -3.6, 17.7));
          Out.Add (new VCurve (69.5, 59.6, -14.7, 47.8)); Out.Add (new VLine (69.5, 83.7));
          Out.Add (new VClose ());
        break;
        // Outer rounded square: straight edges lie on 0 and 100 on each axis, and each corner is
        // replaced by two curves. For example, the path goes from (100, 81.2) through (94.5, 94.5)
        // to (81.2, 100).
        case 3: Out.Add (new VMove (100, 18.7)); Out.Add (new VLine (100, 81.2)); Out.Add (new VCurve (94.5, 94.5, -0.1, 20.7)); Out.Add (new VCurve (81.2, 100, 0.1, 20.7)); Out.Add (new VLine (18.8, 100));
          Out.Add (new VCurve (5.5, 94.5, -0.1, 20.7)); Out.Add (new VCurve (0, 81.2, 0.1, 20.7)); Out.Add (new VLine (0, 18.7)); Out.Add (new VCurve (5.5, 5.5, -0.1, 20.7)); Out.Add (new VCurve (18.8, 0, 0.1, 20.7)); Out.Add (new VLine (81.2, 0));
          Out.Add (new VCurve (94.5, 5.5, -0.1, 20.7)); Out.Add (new VCurve (100, 18.7, 0.1, 20.7));
          Out.Add (new VClose ());
        break;
        }

      return Out;
      }
    /// <summary>
    /// Must match the switch cases 0 through 3: a larger value would ask for empty paths, and a
    /// smaller one would drop the outer square.
    /// </summary>
    public override int Count { get { return 4; } }
    }
  }
