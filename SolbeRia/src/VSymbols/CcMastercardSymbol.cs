/*
 * Describes a second payment icon built from sixteen closed outlines. Vectors returns one outline
 * at a time for indexes 0 to 15, each in a newly created list, and Count reports 16 so callers
 * know how many indexes to request. No state is kept between calls. Indexes 0 to 13 are small
 * shapes within x 12.9 to 87.1 and y 44.1 to 55.9. Index 14 is a large shape whose points pair up
 * across x 50, and index 15 is the outer frame across x 0 to 100 and y 16.7 to 83.3.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
  /// <summary>
  /// Provides the paths for generating a set of vectors for this symbol.
  /// </summary>
  public class CcMastercardSymbol : AVSymbol
  {
    /// <summary>
    /// Specifies the category this symbol belongs to.
    /// </summary>
    public override SymbolCategories Category
    {
      // This is the same fixed category that CcDiscoverSymbol reports.
      get { return SymbolCategories.PaymentIcons; } 
    }
    
    /// <summary>
    /// Gets the unique symbol name.
    /// </summary>
    public override Symbols Name
    {
      // The identifier is constant and independent of the index passed to Vectors.
      get { return Symbols.CcMastercard; } 
    }

    /// <summary>
    /// Gets the vectors for the given symbol,
    /// </summary>
    /// <param name="Index">The vectors index for the given symbol.</param>
    /// <param name="Options">Optional symbol vector settings.</param>
    /// <returns>Returns a list of IElements.</returns>
    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) 
    {
      // A fresh list is built per call, so results from separate calls never share elements or
      // list instances.
      List<IVElement> lst = new List<IVElement>();

      // Cases 0 to 15 each append one outline that opens with VMove and ends with VClose. Any
      // other index, including negatives, leaves the list empty.
      switch(Index) 
      {
        case 0:
          // Outlines 0 and 2 list the same sequence of points with x shifted by 20.6 (29.1 to
          // 69.7, 26.5 to 67.1). The third argument of their first curve differs (18.3 here, 19.2
          // in outline 2), so editing one does not carry over to the other.
          lst.Add(new VMove(29.1, 51.6));
          lst.Add(new VLine(28.6, 51.6));
          lst.Add(new VCurve(26.5, 53, 18.3, -46.5));
          lst.Add(new VCurve(27.4, 53.9, 4.8, -49.8));
          lst.Add(new VCurve(28.6, 53.3, -2.8, -25.3));
          lst.Add(new VCurve(29.1, 51.6, -6.9, -15));
          lst.Add(new VClose());
          break;
        case 1:
          // Outline 1 is the smallest shape, within x 46.3 to 49 and y 48.4 to 50, and it closes
          // at its start, 46.3,50.
          lst.Add(new VMove(46.3, 50));
          lst.Add(new VLine(49, 50));
          lst.Add(new VLine(49, 49.9));
          lst.Add(new VCurve(49, 49.6, 12.4, -10.6));
          lst.Add(new VCurve(48.9, 49.3, -14, 2));
          lst.Add(new VCurve(48.8, 49, 4.4, -7.4));
          lst.Add(new VCurve(48.7, 48.7, -2.8, -9.6));
          lst.Add(new VCurve(48.3, 48.5, -3.8, -9.2));
          lst.Add(new VCurve(47.8, 48.4, -9.1, -10.3));
          lst.Add(new VCurve(46.3, 50, -13.2, -38.8));
          lst.Add(new VClose());
          break;
        case 2:
          // This outline is the shifted copy of outline 0 described there; its point sequence
          // matches outline 0 plus 20.6 on x.
          lst.Add(new VMove(69.7, 51.6));
          lst.Add(new VLine(69.2, 51.6));
          lst.Add(new VCurve(67.1, 53, 19.2, -46.2));
          lst.Add(new VCurve(68, 53.9, 4.8, -49.8));
          lst.Add(new VCurve(69.2, 53.3, -2.8, -25.3));
          lst.Add(new VCurve(69.7, 51.6, -6.9, -15));
          lst.Add(new VClose());
          break;
        case 3:
          // Outline 3 is six curves spanning x 80.4 to 83.6 that end where they started, at
          // 83.6,50.5.
          lst.Add(new VMove(83.6, 50.5));
          lst.Add(new VCurve(82.2, 48.7, 15.1, -47.7));
          lst.Add(new VCurve(80.9, 49.6, -6.7, -27.9));
          lst.Add(new VCurve(80.4, 51.8, -7.6, -13.6));
          lst.Add(new VCurve(81.6, 53.6, 19.2, -46.2));
          lst.Add(new VCurve(83, 52.7, -5.4, -27.5));
          lst.Add(new VCurve(83.6, 50.5, -8.2, -14));
          lst.Add(new VClose());
          break;
        case 4:
          // Outline 4 is built from twelve straight lines across x 12.9 to 24.6 and y 44.4 to
          // 55.7. Its last line ends at 18.4,51.4, not at the start point 20.8,44.4.
          lst.Add(new VMove(20.8, 44.4));
          lst.Add(new VLine(24.6, 44.4));
          lst.Add(new VLine(22.7, 55.7));
          lst.Add(new VLine(20.3, 55.7));
          lst.Add(new VLine(21.7, 47));
          lst.Add(new VLine(18.6, 55.7));
          lst.Add(new VLine(16.9, 55.7));
          lst.Add(new VLine(16.7, 47));
          lst.Add(new VLine(15.2, 55.7));
          lst.Add(new VLine(12.9, 55.7));
          lst.Add(new VLine(14.8, 44.4));
          lst.Add(new VLine(18.4, 44.4));
          lst.Add(new VLine(18.4, 51.4));
          lst.Add(new VClose());
          break;
        case 5:
          // Outline 5 resembles outline 11 shifted by about 40.6 in x (31.8 to 72.4, 28.9 to
          // 69.5). Near 29.5,49.4 it has three short curves where outline 11 has one, giving 18
          // elements between VMove and VClose against 16 there, so the two are not exact copies.
          lst.Add(new VMove(31.8, 49));
          lst.Add(new VCurve(31.6, 50.8, -35.8, 1.3));
          lst.Add(new VCurve(30.9, 55.7, 39.5, -0.7));
          lst.Add(new VLine(28.9, 55.7));
          lst.Add(new VLine(28.9, 54.8));
          lst.Add(new VCurve(26.4, 55.9, -4.6, 24.5));
          lst.Add(new VCurve(24.8, 55.2, 1.9, 22.1));
          lst.Add(new VCurve(24.1, 53.4, -5.3, 19.1));
          lst.Add(new VCurve(25.3, 50.8, 4.4, 23.4));
          lst.Add(new VCurve(28.4, 49.8, -9.2, 17.4));
          lst.Add(new VCurve(29.4, 49.9, 10.8, 2.6));
          lst.Add(new VCurve(29.4, 49.6, 4.1, 4.9));
          lst.Add(new VCurve(29.5, 49.4, 5.3, 1.2));
          lst.Add(new VCurve(29.5, 49.3, 17.6, -5.4));
          lst.Add(new VCurve(28, 48.4, -26.4, -42.5));
          lst.Add(new VCurve(25.4, 48.9, -2.2, -8.1));
          lst.Add(new VCurve(25.7, 46.8, -41.8, 1.2));
          lst.Add(new VCurve(28.6, 46.3, 7.9, 6.9));
          lst.Add(new VCurve(31.8, 49, 8.8, 49.2));
          lst.Add(new VClose());
          break;
        case 6:
          // Outline 6 starts and ends at 38.6,46.5. Its only straight segment is the first one,
          // from 38.6,46.5 to 38.2,48.6.
          lst.Add(new VMove(38.6, 46.5));
          lst.Add(new VLine(38.2, 48.6));
          lst.Add(new VCurve(36.5, 48.5, 3.9, -3.4));
          lst.Add(new VCurve(35.3, 49.2, 21.6, -45.1));
          lst.Add(new VCurve(35.5, 49.7, 8.4, -21.9));
          lst.Add(new VCurve(36.4, 50.2, -25.9, -6.3));
          lst.Add(new VCurve(38.2, 52.8, 2.7, 31.5));
          lst.Add(new VCurve(34.4, 55.9, -9.5, 49.7));
          lst.Add(new VCurve(31.9, 55.6, 8, 6));
          lst.Add(new VCurve(32.2, 53.5, -46, 0.6));
          lst.Add(new VCurve(34.4, 53.9, 7.9, -6.6));
          lst.Add(new VCurve(35.8, 53, 23.9, -43.9));
          lst.Add(new VCurve(35.6, 52.5, 2.8, -20.7));
          lst.Add(new VCurve(34.6, 52, -25.3, -6.5));
          lst.Add(new VCurve(32.8, 49.4, 6.8, 31.5));
          lst.Add(new VCurve(36.4, 46.3, -7.6, 49.4));
          lst.Add(new VCurve(38.6, 46.5, 9.6, 4.8));
          lst.Add(new VClose());
          break;
        case 7:
          // Outline 7 opens with three lines (to 43.6,46.5, 43.3,48.7 and 42.1,48.7) and has one
          // more line in the middle, to 42.5,55.6. It ends with a line to 42.7,45.1 instead of
          // returning to 42.4,46.5.
          lst.Add(new VMove(42.4, 46.5));
          lst.Add(new VLine(43.6, 46.5));
          lst.Add(new VLine(43.3, 48.7));
          lst.Add(new VLine(42.1, 48.7));
          lst.Add(new VCurve(41.8, 50.5, -8.3, 1.8));
          lst.Add(new VCurve(41.5, 52.2, 11.1, -0.6));
          lst.Add(new VCurve(41.4, 53, 33.6, -2.3));
          lst.Add(new VCurve(42.2, 53.6, -8.5, -49.3));
          lst.Add(new VCurve(42.9, 53.6, -0.8, -6.2));
          lst.Add(new VLine(42.5, 55.6));
          lst.Add(new VCurve(40.8, 55.9, 3.9, 8.1));
          lst.Add(new VCurve(38.8, 53.9, -4.3, 47.7));
          lst.Add(new VCurve(39.2, 51.4, -29, 3));
          lst.Add(new VCurve(40.3, 45.1, -36.3, 0.3));
          lst.Add(new VLine(42.7, 45.1));
          lst.Add(new VClose());
          break;
        case 8:
          // Outline 8 begins and ends at 51.2,49.7, with straight segments to 46.1,51.9 and to
          // 50.3,55.6.
          lst.Add(new VMove(51.2, 49.7));
          lst.Add(new VCurve(50.9, 51.9, -6.6, 5.8));
          lst.Add(new VLine(46.1, 51.9));
          lst.Add(new VCurve(46.5, 53.3, 8.5, -26.8));
          lst.Add(new VCurve(48.2, 53.8, -10.7, -17.6));
          lst.Add(new VCurve(50.7, 53.2, -1.1, -11.8));
          lst.Add(new VLine(50.3, 55.6));
          lst.Add(new VCurve(47.8, 55.9, 3.5, 6.5));
          lst.Add(new VCurve(43.7, 51.8, 0, 50));
          lst.Add(new VCurve(44.9, 47.9, 5.6, 16.9));
          lst.Add(new VCurve(47.9, 46.3, 2.1, 24.5));
          lst.Add(new VCurve(50.3, 47.2, 5.2, 20.9));
          lst.Add(new VCurve(51.2, 49.7, -5.1, 20.2));
          lst.Add(new VClose());
          break;
        case 9:
          // Outlines 9 and 12 follow the same point pattern about 21.3 apart in x (57.2 to 78.5,
          // 56.3 to 77.6), and each closes at its VMove point. Their curve arguments differ, so
          // they are not exact copies.
          lst.Add(new VMove(57.2, 46.4));
          lst.Add(new VCurve(56.3, 49.1, -10.4, -6.9));
          lst.Add(new VCurve(54.9, 50.2, -8.8, -38.4));
          lst.Add(new VCurve(53.9, 55.7, -29.1, -3));
          lst.Add(new VLine(51.4, 55.7));
          lst.Add(new VLine(51.6, 55.1));
          lst.Add(new VCurve(52.8, 46.5, 15.5, -1.5));
          lst.Add(new VLine(55, 46.5));
          lst.Add(new VLine(54.9, 47.9));
          lst.Add(new VCurve(56, 46.6, 14.2, 8.1));
          lst.Add(new VCurve(57.2, 46.4, -6, 22.9));
          lst.Add(new VClose());
          break;
        case 10:
          // Outline 10 spans x 57.2 to 65.4 and y 44.1 to 55.9 and closes at 65.4,44.7. Its two
          // lines run from 65.4,44.7 to 65,47.1 and from 64.1,53 to 63.6,55.6.
          lst.Add(new VMove(65.4, 44.7));
          lst.Add(new VLine(65, 47.1));
          lst.Add(new VCurve(62.8, 46.5, 9.2, -11.4));
          lst.Add(new VCurve(60.6, 47.7, -2.9, -25.4));
          lst.Add(new VCurve(59.7, 50.8, -6.4, -16));
          lst.Add(new VCurve(60.3, 52.8, 9, -16.9));
          lst.Add(new VCurve(62, 53.6, -4.3, -24));
          lst.Add(new VCurve(64.1, 53, -9.2, -11));
          lst.Add(new VLine(63.6, 55.6));
          lst.Add(new VCurve(61.5, 55.9, 7.1, 6.9));
          lst.Add(new VCurve(58.4, 54.6, 3.2, 22.7));
          lst.Add(new VCurve(57.2, 51, -7.1, 18.4));
          lst.Add(new VCurve(58.7, 46, 5.8, 17.3));
          lst.Add(new VCurve(62.7, 44.1, 0.5, 24.1));
          lst.Add(new VCurve(65.4, 44.7, -9.2, 8.7));
          lst.Add(new VClose());
          break;
        case 11:
          // This outline is the counterpart of outline 5. It returns to 72.4,49 and has 16
          // elements between VMove and VClose.
          lst.Add(new VMove(72.4, 49));
          lst.Add(new VCurve(72.2, 50.8, -7.5, 4));
          lst.Add(new VCurve(71.5, 55.7, 20.1, -1));
          lst.Add(new VLine(69.5, 55.7));
          lst.Add(new VLine(69.5, 54.8));
          lst.Add(new VCurve(67, 55.9, -5.4, 24.4));
          lst.Add(new VCurve(65.4, 55.2, 2.4, 22.6));
          lst.Add(new VCurve(64.8, 53.4, -5.7, 18.6));
          lst.Add(new VCurve(65.9, 50.8, 4.7, 23.1));
          lst.Add(new VCurve(69, 49.8, -9.6, 17.7));
          lst.Add(new VCurve(70, 49.9, 15.1, 2.8));
          lst.Add(new VCurve(70.1, 49.3, 4.9, -6.9));
          lst.Add(new VCurve(68.5, 48.4, -26.4, -42.5));
          lst.Add(new VCurve(66, 48.9, -2.2, -8.1));
          lst.Add(new VCurve(66.3, 46.8, -41.9, 1.4));
          lst.Add(new VCurve(69.2, 46.3, 7.9, 6.9));
          lst.Add(new VCurve(72.4, 49, 8.1, 49.3));
          lst.Add(new VClose());
          break;
        case 12:
          // This outline is the counterpart of outline 9. Its three lines go to 72.7,55.7,
          // 72.8,55.1 and 76.3,46.5, and it closes at 78.5,46.4.
          lst.Add(new VMove(78.5, 46.4));
          lst.Add(new VCurve(77.6, 49.1, -8.4, -8.5));
          lst.Add(new VCurve(76.2, 50.1, -5.4, -38.9));
          lst.Add(new VCurve(75.1, 55.7, -30.1, -2.7));
          lst.Add(new VLine(72.7, 55.7));
          lst.Add(new VLine(72.8, 55.1));
          lst.Add(new VCurve(74.1, 46.5, 2.5, -1.9));
          lst.Add(new VLine(76.3, 46.5));
          lst.Add(new VCurve(76.2, 47.9, -17.1, 4));
          lst.Add(new VCurve(77.3, 46.6, 14.7, 7.2));
          lst.Add(new VCurve(78.5, 46.4, -4.3, 23.4));
          lst.Add(new VClose());
          break;
        case 13:
          // Outline 13 reaches x 87.1, the largest x among indexes 0 to 13. Its last curve ends at
          // 84.1,47.7, short of the start point 84.6,44.4.
          lst.Add(new VMove(84.6, 44.4));
          lst.Add(new VLine(87.1, 44.4));
          lst.Add(new VLine(85.2, 55.7));
          lst.Add(new VLine(82.9, 55.7));
          lst.Add(new VLine(83, 54.9));
          lst.Add(new VCurve(80.8, 55.9, 3.4, 20.6));
          lst.Add(new VCurve(78.6, 54.9, 0.7, 24.6));
          lst.Add(new VCurve(77.8, 52.1, -7.7, 16.7));
          lst.Add(new VCurve(79, 48.1, 2.9, 15.8));
          lst.Add(new VCurve(81.8, 46.4, 8, 25.4));
          lst.Add(new VCurve(84.1, 47.7, -5, 24.6));
          lst.Add(new VClose());
          break;
        case 14:
          // Outline 14 spans x 10.5 to 89.5 and y 26.4 to 73.6, and its points mirror across x 50
          // (13.7 with 86.3, 41 with 59, 43.4 with 56.6). The points 50,32.5 and 50,67.5 lie on
          // that axis. The upper and lower halves do not mirror each other, since the inner lines
          // sit at y 43.5 and 57.4.
          lst.Add(new VMove(89.5, 50));
          lst.Add(new VCurve(86.3, 38.2, 0.6, -13.4));
          lst.Add(new VCurve(77.7, 29.6, -0.1, -13.3));
          lst.Add(new VCurve(65.8, 26.4, -0.5, -13.5));
          lst.Add(new VCurve(51.6, 31.2, -0.4, -16.6));
          lst.Add(new VCurve(59, 43.5, -0.3, 14.8));
          lst.Add(new VLine(56.9, 43.5));
          lst.Add(new VCurve(50, 32.5, 0.5, -14.1));
          lst.Add(new VCurve(43.1, 43.5, -0.5, -14.1));
          lst.Add(new VLine(41, 43.5));
          lst.Add(new VCurve(48.4, 31.2, 0.3, 14.8));
          lst.Add(new VCurve(34.2, 26.4, 0.4, -16.6));
          lst.Add(new VCurve(22.3, 29.6, 0.5, -13.5));
          lst.Add(new VCurve(13.7, 38.2, 0.1, -13.3));
          lst.Add(new VCurve(10.5, 50, -0.6, -13.4));
          lst.Add(new VCurve(13.7, 61.8, 0.6, -13.4));
          lst.Add(new VCurve(22.3, 70.4, -0.1, -13.3));
          lst.Add(new VCurve(34.2, 73.6, -0.5, -13.5));
          lst.Add(new VCurve(48.4, 68.8, -0.4, -16.6));
          lst.Add(new VCurve(41.2, 57.4, 0.7, 13.8));
          lst.Add(new VLine(43.4, 57.4));
          lst.Add(new VCurve(50, 67.5, 0.6, -13.3));
          lst.Add(new VCurve(56.6, 57.4, -0.6, -13.3));
          lst.Add(new VLine(58.8, 57.4));
          lst.Add(new VCurve(51.6, 68.8, -0.7, 13.8));
          lst.Add(new VCurve(65.8, 73.6, 0.4, -16.6));
          lst.Add(new VCurve(77.7, 70.4, 0.5, -13.5));
          lst.Add(new VCurve(86.3, 61.8, 0.1, -13.3));
          lst.Add(new VCurve(89.5, 50, -0.6, -13.4));
          lst.Add(new VClose());
          break;
        case 15:
          // Outline 15 is the frame, with straight sides at x 0 and 100 from y 22.2 to 77.8 and at
          // y 16.7 and 83.3 from x 5.6 to 94.4. Every corner curve passes -1 or 1 and 20.7 as its
          // last two arguments.
          lst.Add(new VMove(100, 22.2));
          lst.Add(new VLine(100, 77.8));
          lst.Add(new VCurve(98.4, 81.7, -1, 20.7));
          lst.Add(new VCurve(94.4, 83.3, 1, 20.7));
          lst.Add(new VLine(5.6, 83.3));
          lst.Add(new VCurve(1.6, 81.7, -1, 20.7));
          lst.Add(new VCurve(0, 77.8, 1, 20.7));
          lst.Add(new VLine(0, 22.2));
          lst.Add(new VCurve(1.6, 18.3, -1, 20.7));
          lst.Add(new VCurve(5.6, 16.7, 1, 20.7));
          lst.Add(new VLine(94.4, 16.7));
          lst.Add(new VCurve(98.4, 18.3, -1, 20.7));
          lst.Add(new VCurve(100, 22.2, 1, 20.7));
          lst.Add(new VClose());
          break;
      }

      // An unmatched index reaches this return with the list still empty, never null.
      return lst;
    }

    /// <summary>
    /// Get the total elements count for this symbol.
    /// </summary>
    public override int Count
    {
      // This value must stay equal to the number of cases in Vectors (0 to 15). Otherwise a loop
      // bounded by Count will skip an outline or receive an empty list.
      get { return 16; }
    }
  }
}
