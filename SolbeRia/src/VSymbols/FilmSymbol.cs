/*
 * Builds an icon from eleven closed rounded rectangles in a 0 to 100 box. Vectors returns each one
 * by index as a new list of VMove, VLine, VCurve and VClose elements with fixed coordinates. Eight
 * small squares sit in two columns of four, the left at x 6.7 to 20.0 and the right at x 80.0 to
 * 93.3. Two wide panels fill the middle column, and case 10 is the frame around them all. Cases
 * are not numbered in drawing order, so an edit must find a shape by its coordinates rather than
 * by its index.
 */
namespace SolbeRia.Art.VSymbols
{
  public class FilmSymbol : AVSymbol
  {
    public override SymbolCategories Category
    {
      get
      {
        return SymbolCategories.VideoPlayerIcons;
      }
    }

    public override Symbols Name
    {
      get
      {
        return Symbols.Film;
      }
    }

    /// <summary>
    /// Rebuilds the requested path from constants on every call. An Index outside 0 to 10 matches
    /// no case and yields an empty list.
    /// </summary>
    public override System.Collections.Generic.List<IVElement> Vectors(int Index, IVIconElementOptions Options)
    {
      System.Collections.Generic.List<IVElement> list = new System.Collections.Generic.List<IVElement>();
      switch (Index)
      {
        // Each small square follows the pattern shown here for x 6.7 to 20.0 and y 73.3 to 86.7.
        // It starts on the x 20.0 edge at y 83.3, runs to y 76.7, and turns each corner with two
        // VCurve steps through a midpoint such as (19.0, 74.3), ending back at the start. The last
        // two arguments alternate between (-1.0, -20.7) and (1.0, -20.7) on every corner of every
        // small shape.
        case 0:
          list.Add(new VMove(20.0, 83.3));
          list.Add(new VLine(20.0, 76.7));
          list.Add(new VCurve(19.0, 74.3, -1.0, -20.7));
          list.Add(new VCurve(16.7, 73.3, 1.0, -20.7));
          list.Add(new VLine(10.0, 73.3));
          list.Add(new VCurve(7.7, 74.3, -1.0, -20.7));
          list.Add(new VCurve(6.7, 76.7, 1.0, -20.7));
          list.Add(new VLine(6.7, 83.3));
          list.Add(new VCurve(7.7, 85.7, -1.0, -20.7));
          list.Add(new VCurve(10.0, 86.7, 1.0, -20.7));
          list.Add(new VLine(16.7, 86.7));
          list.Add(new VCurve(19.0, 85.7, -1.0, -20.7));
          list.Add(new VCurve(20.0, 83.3, 1.0, -20.7));
          list.Add(new VClose());
          break;
        // Case 0 with every y value reduced by 20 (83.3 becomes 63.3), with x and the curve
        // arguments unchanged.
        case 1:
          list.Add(new VMove(20.0, 63.3));
          list.Add(new VLine(20.0, 56.7));
          list.Add(new VCurve(19.0, 54.3, -1.0, -20.7));
          list.Add(new VCurve(16.7, 53.3, 1.0, -20.7));
          list.Add(new VLine(10.0, 53.3));
          list.Add(new VCurve(7.7, 54.3, -1.0, -20.7));
          list.Add(new VCurve(6.7, 56.7, 1.0, -20.7));
          list.Add(new VLine(6.7, 63.3));
          list.Add(new VCurve(7.7, 65.7, -1.0, -20.7));
          list.Add(new VCurve(10.0, 66.7, 1.0, -20.7));
          list.Add(new VLine(16.7, 66.7));
          list.Add(new VCurve(19.0, 65.7, -1.0, -20.7));
          list.Add(new VCurve(20.0, 63.3, 1.0, -20.7));
          list.Add(new VClose());
          break;
        // Case 0 shifted by -40 in y, giving the band y 33.3 to 46.7 of the left column.
        case 2:
          list.Add(new VMove(20.0, 43.3));
          list.Add(new VLine(20.0, 36.7));
          list.Add(new VCurve(19.0, 34.3, -1.0, -20.7));
          list.Add(new VCurve(16.7, 33.3, 1.0, -20.7));
          list.Add(new VLine(10.0, 33.3));
          list.Add(new VCurve(7.7, 34.3, -1.0, -20.7));
          list.Add(new VCurve(6.7, 36.7, 1.0, -20.7));
          list.Add(new VLine(6.7, 43.3));
          list.Add(new VCurve(7.7, 45.7, -1.0, -20.7));
          list.Add(new VCurve(10.0, 46.7, 1.0, -20.7));
          list.Add(new VLine(16.7, 46.7));
          list.Add(new VCurve(19.0, 45.7, -1.0, -20.7));
          list.Add(new VCurve(20.0, 43.3, 1.0, -20.7));
          list.Add(new VClose());
          break;
        // Wide panel spanning x 26.7 to 73.3 and y 53.3 to 86.7, the same y range as cases 0 and 1
        // together. Its corners reuse the small squares' curve steps and argument pairs.
        case 3:
          list.Add(new VMove(73.3, 83.3));
          list.Add(new VLine(73.3, 56.7));
          list.Add(new VCurve(72.3, 54.3, -1.0, -20.7));
          list.Add(new VCurve(70.0, 53.3, 1.0, -20.7));
          list.Add(new VLine(30.0, 53.3));
          list.Add(new VCurve(27.7, 54.3, -1.0, -20.7));
          list.Add(new VCurve(26.7, 56.7, 1.0, -20.7));
          list.Add(new VLine(26.7, 83.3));
          list.Add(new VCurve(27.7, 85.7, -1.0, -20.7));
          list.Add(new VCurve(30.0, 86.7, 1.0, -20.7));
          list.Add(new VLine(70.0, 86.7));
          list.Add(new VCurve(72.3, 85.7, -1.0, -20.7));
          list.Add(new VCurve(73.3, 83.3, 1.0, -20.7));
          list.Add(new VClose());
          break;
        // Fourth left-column square, at y 13.3 to 26.7. It is case 4 because case 3 is the panel
        // above, so the left column runs 0, 1, 2, 4 from largest y to smallest.
        case 4:
          list.Add(new VMove(20.0, 23.3));
          list.Add(new VLine(20.0, 16.7));
          list.Add(new VCurve(19.0, 14.3, -1.0, -20.7));
          list.Add(new VCurve(16.7, 13.3, 1.0, -20.7));
          list.Add(new VLine(10.0, 13.3));
          list.Add(new VCurve(7.7, 14.3, -1.0, -20.7));
          list.Add(new VCurve(6.7, 16.7, 1.0, -20.7));
          list.Add(new VLine(6.7, 23.3));
          list.Add(new VCurve(7.7, 25.7, -1.0, -20.7));
          list.Add(new VCurve(10.0, 26.7, 1.0, -20.7));
          list.Add(new VLine(16.7, 26.7));
          list.Add(new VCurve(19.0, 25.7, -1.0, -20.7));
          list.Add(new VCurve(20.0, 23.3, 1.0, -20.7));
          list.Add(new VClose());
          break;
        // Right column begins: case 0 moved 73.3 units in x (6.7 becomes 80.0, 20.0 becomes 93.3).
        // Cases 7, 8 and 9 continue the column at y 53.3, 33.3 and 13.3.
        case 5:
          list.Add(new VMove(93.3, 83.3));
          list.Add(new VLine(93.3, 76.7));
          list.Add(new VCurve(92.3, 74.3, -1.0, -20.7));
          list.Add(new VCurve(90.0, 73.3, 1.0, -20.7));
          list.Add(new VLine(83.3, 73.3));
          list.Add(new VCurve(81.0, 74.3, -1.0, -20.7));
          list.Add(new VCurve(80.0, 76.7, 1.0, -20.7));
          list.Add(new VLine(80.0, 83.3));
          list.Add(new VCurve(81.0, 85.7, -1.0, -20.7));
          list.Add(new VCurve(83.3, 86.7, 1.0, -20.7));
          list.Add(new VLine(90.0, 86.7));
          list.Add(new VCurve(92.3, 85.7, -1.0, -20.7));
          list.Add(new VCurve(93.3, 83.3, 1.0, -20.7));
          list.Add(new VClose());
          break;
        // Second panel, with the same x range as case 3 and y 13.3 to 46.7, covering the bands of
        // cases 4 and 2.
        case 6:
          list.Add(new VMove(73.3, 43.3));
          list.Add(new VLine(73.3, 16.7));
          list.Add(new VCurve(72.3, 14.3, -1.0, -20.7));
          list.Add(new VCurve(70.0, 13.3, 1.0, -20.7));
          list.Add(new VLine(30.0, 13.3));
          list.Add(new VCurve(27.7, 14.3, -1.0, -20.7));
          list.Add(new VCurve(26.7, 16.7, 1.0, -20.7));
          list.Add(new VLine(26.7, 43.3));
          list.Add(new VCurve(27.7, 45.7, -1.0, -20.7));
          list.Add(new VCurve(30.0, 46.7, 1.0, -20.7));
          list.Add(new VLine(70.0, 46.7));
          list.Add(new VCurve(72.3, 45.7, -1.0, -20.7));
          list.Add(new VCurve(73.3, 43.3, 1.0, -20.7));
          list.Add(new VClose());
          break;
        // Right-column square at y 53.3 to 66.7, matching case 1 shifted by 73.3 in x.
        case 7:
          list.Add(new VMove(93.3, 63.3));
          list.Add(new VLine(93.3, 56.7));
          list.Add(new VCurve(92.3, 54.3, -1.0, -20.7));
          list.Add(new VCurve(90.0, 53.3, 1.0, -20.7));
          list.Add(new VLine(83.3, 53.3));
          list.Add(new VCurve(81.0, 54.3, -1.0, -20.7));
          list.Add(new VCurve(80.0, 56.7, 1.0, -20.7));
          list.Add(new VLine(80.0, 63.3));
          list.Add(new VCurve(81.0, 65.7, -1.0, -20.7));
          list.Add(new VCurve(83.3, 66.7, 1.0, -20.7));
          list.Add(new VLine(90.0, 66.7));
          list.Add(new VCurve(92.3, 65.7, -1.0, -20.7));
          list.Add(new VCurve(93.3, 63.3, 1.0, -20.7));
          list.Add(new VClose());
          break;
        // Right-column square at y 33.3 to 46.7, matching case 2 shifted by 73.3 in x.
        case 8:
          list.Add(new VMove(93.3, 43.3));
          list.Add(new VLine(93.3, 36.7));
          list.Add(new VCurve(92.3, 34.3, -1.0, -20.7));
          list.Add(new VCurve(90.0, 33.3, 1.0, -20.7));
          list.Add(new VLine(83.3, 33.3));
          list.Add(new VCurve(81.0, 34.3, -1.0, -20.7));
          list.Add(new VCurve(80.0, 36.7, 1.0, -20.7));
          list.Add(new VLine(80.0, 43.3));
          list.Add(new VCurve(81.0, 45.7, -1.0, -20.7));
          list.Add(new VCurve(83.3, 46.7, 1.0, -20.7));
          list.Add(new VLine(90.0, 46.7));
          list.Add(new VCurve(92.3, 45.7, -1.0, -20.7));
          list.Add(new VCurve(93.3, 43.3, 1.0, -20.7));
          list.Add(new VClose());
          break;
        // Right-column square at y 13.3 to 26.7, matching case 4 shifted by 73.3 in x.
        case 9:
          list.Add(new VMove(93.3, 23.3));
          list.Add(new VLine(93.3, 16.7));
          list.Add(new VCurve(92.3, 14.3, -1.0, -20.7));
          list.Add(new VCurve(90.0, 13.3, 1.0, -20.7));
          list.Add(new VLine(83.3, 13.3));
          list.Add(new VCurve(81.0, 14.3, -1.0, -20.7));
          list.Add(new VCurve(80.0, 16.7, 1.0, -20.7));
          list.Add(new VLine(80.0, 23.3));
          list.Add(new VCurve(81.0, 25.7, -1.0, -20.7));
          list.Add(new VCurve(83.3, 26.7, 1.0, -20.7));
          list.Add(new VLine(90.0, 26.7));
          list.Add(new VCurve(92.3, 25.7, -1.0, -20.7));
          list.Add(new VCurve(93.3, 23.3, 1.0, -20.7));
          list.Add(new VClose());
          break;
        // Frame spanning x 0 to 100 but only y 6.7 to 93.3, leaving about 6.7 units around the
        // outer squares. Each corner spans 8.3 units on both axes, for example (100.0, 85.0) to
        // (91.7, 93.3), and uses the argument pairs (-0.2, 20.7) and (0.2, 20.7). It is traced
        // with y rising along its x 100 edge, the opposite direction from the small squares, which
        // start with y falling along their outer edge.
        case 10:
          list.Add(new VMove(100.0, 15.0));
          list.Add(new VLine(100.0, 85.0));
          list.Add(new VCurve(97.6, 90.9, -0.2, 20.7));
          list.Add(new VCurve(91.7, 93.3, 0.2, 20.7));
          list.Add(new VLine(8.3, 93.3));
          list.Add(new VCurve(2.4, 90.9, -0.2, 20.7));
          list.Add(new VCurve(0.0, 85.0, 0.2, 20.7));
          list.Add(new VLine(0.0, 15.0));
          list.Add(new VCurve(2.4, 9.1, -0.2, 20.7));
          list.Add(new VCurve(8.3, 6.7, 0.2, 20.7));
          list.Add(new VLine(91.7, 6.7));
          list.Add(new VCurve(97.6, 9.1, -0.2, 20.7));
          list.Add(new VCurve(100.0, 15.0, 0.2, 20.7));
          list.Add(new VClose());
          break;
      }
      return list;
    }

    /// <summary>
    /// 11 matches cases 0 to 10, and it must change with any case added to or removed from Vectors.
    /// </summary>
    public override int Count
    {
      get
      {
        return 11;
      }
    }
  }
}
