/*
 * Supplies the plain brand icon as three closed vector paths in a 0 to 100 box, chosen by index,
 * with no surrounding square. Count tells a caller how many indices to request from Vectors. Each
 * call returns a fresh list that holds only that index's path.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


#endregion

namespace SolbeRia.Art.VSymbols
  {
  public class LinkedinSymbol : AVSymbol
    {
    public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }
    public override Symbols Name { get { return Symbols.Linkedin; } }
    public override List<IVElement> Vectors (int Index, IVIconElementOptions Options)
      {
      List<IVElement> Out = new List<IVElement> ();

      // Indices other than 0, 1 or 2 match no case and return an empty list.
      switch (Index)
        {
        // Rectangle from x 1.2 to 22.7 and y 33.3 to 97.8, traced from (22.7, 33.3) and closed
        // back at that point.
        case 0: Out.Add (new VMove (22.7, 33.3)); Out.Add (new VLine (22.7, 97.8)); Out.Add (new VLine (1.2, 97.8)); Out.Add (new VLine (1.2, 33.3)); Out.Add (new VLine (22.7, 33.3));
          Out.Add (new VClose ());
        break;
        // Closed curve whose end points span x 0 to 24.1 and y 2.2 to 24.5, starting and ending at
        // (24.1, 13.3).
        case 1: Out.Add (new VMove (24.1, 13.3)); Out.Add (new VCurve (20.8, 21.3, 0.8, 21.8)); Out.Add (new VCurve (12, 24.5, -4.8, 19.8)); Out.Add (new VLine (11.8, 24.5));
          Out.Add (new VCurve (3.3, 21.3, 4.6, 20.3)); Out.Add (new VCurve (0, 13.3, -1.2, 21.0)); Out.Add (new VCurve (3.4, 5.4, 1.3, 21.6)); Out.Add (new VCurve (12.1, 2.2, -4.6, 19.7));
          Out.Add (new VCurve (20.8, 5.4, 5.1, 20.1)); Out.Add (new VCurve (24.1, 13.3, -1.8, 20.7));
          Out.Add (new VClose ());
        break;
        // Largest path, starting and ending at (100, 60.8): its bottom edge lies on y 97.8, and it
        // has straight runs at x 34.6, 56 and 78.6 joined by curves.
        case 2: Out.Add (new VMove (100, 60.8)); Out.Add (new VLine (100, 97.8)); Out.Add (new VLine (78.6, 97.8)); Out.Add (new VLine (78.6, 63.3));
          Out.Add (new VCurve (75.9, 52.6, 10.2, -14.8)); Out.Add (new VCurve (67.7, 48.7, -5.7, -26.2)); Out.Add (new VCurve (60.8, 50.9, 3.9, -17.6)); Out.Add (new VCurve (56.7, 56.5, -0.2, -12.7));
          Out.Add (new VCurve (56, 61.8, -11.8, -8.4)); Out.Add (new VLine (56, 97.8)); Out.Add (new VLine (34.6, 97.8)); Out.Add (new VCurve (34.7, 55.7, 11.7, -0.1));
          Out.Add (new VCurve (34.6, 36.4, 33.8, -0.3)); Out.Add (new VLine (34.6, 33.3)); Out.Add (new VLine (56, 33.3)); Out.Add (new VLine (56, 42.6)); Out.Add (new VLine (55.9, 42.6));
          Out.Add (new VCurve (58.5, 39, 4.2, 4.0)); Out.Add (new VCurve (62.2, 35.6, -8.7, 4.5)); Out.Add (new VCurve (67.9, 32.8, -4.5, 9.4)); Out.Add (new VCurve (75.3, 31.8, -4.0, 7.3));
          Out.Add (new VCurve (93.2, 39.2, 3.1, 21.9)); Out.Add (new VCurve (100, 60.8, -10.0, 18.8));
          Out.Add (new VClose ());
        break;
        }

      return Out;
      }
    /// <summary>
    /// Matches the three switch cases, so adding or removing a case means changing this value as
    /// well.
    /// </summary>
    public override int Count { get { return 3; } }
    }
  }
