/*
 * Supplies an icon's outline as nine separate closed paths, built from fixed coordinates when a
 * part number is passed to Vectors. Each call to Vectors fills a new list and no field is kept, so
 * parts can be requested in any order. Category and Name place the icon among the art icons, and
 * Count reports how many part numbers produce geometry. Every coordinate lies between 0 and 100 on
 * a multiple of 6.25 rounded to one decimal, so 3 × 6.25 = 18.75 appears as 18.8.
 */
namespace SolbeRia.Art.VSymbols
{
   public class ObjectGroupSymbol:AVSymbol
   {
      /// <summary>
      /// Category and Name return constants, so every instance reports the same values.
      /// </summary>
      public override SymbolCategories Category{get{return SymbolCategories.ArtIcons;}}
      public override Symbols Name{get{return Symbols.ObjectGroup;}}
      /// <summary>
      /// Builds the path for one part by switching on Index. Any value outside 0 to 8, including a
      /// negative one, matches no case and yields an empty list rather than an error. Each case
      /// starts with a VMove and draws VLine segments back to its first point, so its first and
      /// last coordinates are equal, before adding VClose.
      /// </summary>
      public override System.Collections.Generic.List<IVElement> Vectors(int Index,IVIconElementOptions Options)
      {
         System.Collections.Generic.List<IVElement> v_vectors=new System.Collections.Generic.List<IVElement>();
         switch(Index)
         {
            // Part 0 is the outer border. Its sides sit 6.3 in from the edge, for example x 93.8
            // between y 25 and 75. It widens to the full 0 to 100 range at four corner blocks,
            // such as x 81.3 to 100, y 75 to 93.8.
            case 0:
               v_vectors.Add(new VMove((double)100,(double)25));
               v_vectors.Add(new VLine(93.8,25));
               v_vectors.Add(new VLine(93.8,75));
               v_vectors.Add(new VLine((double)100,75));
               v_vectors.Add(new VLine((double)100,93.8));
               v_vectors.Add(new VLine(81.3,93.8));
               v_vectors.Add(new VLine(81.3,87.5));
               v_vectors.Add(new VLine(18.8,87.5));
               v_vectors.Add(new VLine(18.8,93.8));
               v_vectors.Add(new VLine((double)0,93.8));
               v_vectors.Add(new VLine((double)0,75));
               v_vectors.Add(new VLine(6.3,75));
               v_vectors.Add(new VLine(6.3,25));
               v_vectors.Add(new VLine((double)0,25));
               v_vectors.Add(new VLine((double)0,6.3));
               v_vectors.Add(new VLine(18.8,6.3));
               v_vectors.Add(new VLine(18.8,12.5));
               v_vectors.Add(new VLine(81.3,12.5));
               v_vectors.Add(new VLine(81.3,6.3));
               v_vectors.Add(new VLine((double)100,6.3));
               v_vectors.Add(new VLine((double)100,25));
               v_vectors.Add(new VClose());
               break;
            // Parts 1, 2, 3 and 5 are squares of side 6.25, written as 6.3, one inside each corner
            // block. This one spans x 87.5 to 93.8 and y 12.5 to 18.8.
            case 1:
               v_vectors.Add(new VMove(87.5,12.5));
               v_vectors.Add(new VLine(87.5,18.8));
               v_vectors.Add(new VLine(93.8,18.8));
               v_vectors.Add(new VLine(93.8,12.5));
               v_vectors.Add(new VLine(87.5,12.5));
               v_vectors.Add(new VClose());
               break;
            case 2:
               v_vectors.Add(new VMove(6.3,12.5));
               v_vectors.Add(new VLine(6.3,18.8));
               v_vectors.Add(new VLine(12.5,18.8));
               v_vectors.Add(new VLine(12.5,12.5));
               v_vectors.Add(new VLine(6.3,12.5));
               v_vectors.Add(new VClose());
               break;
            case 3:
               v_vectors.Add(new VMove(12.5,87.5));
               v_vectors.Add(new VLine(12.5,81.3));
               v_vectors.Add(new VLine(6.3,81.3));
               v_vectors.Add(new VLine(6.3,87.5));
               v_vectors.Add(new VLine(12.5,87.5));
               v_vectors.Add(new VClose());
               break;
            // Part 4 is a rectangle from x 12.5 to 87.5 and y 18.8 to 81.3 with a 6.3 notch cut
            // from each corner. It repeats the notched shape of part 0 one step further in.
            case 4:
               v_vectors.Add(new VMove(81.3,81.3));
               v_vectors.Add(new VLine(81.3,75));
               v_vectors.Add(new VLine(87.5,75));
               v_vectors.Add(new VLine(87.5,25));
               v_vectors.Add(new VLine(81.3,25));
               v_vectors.Add(new VLine(81.3,18.8));
               v_vectors.Add(new VLine(18.8,18.8));
               v_vectors.Add(new VLine(18.8,25));
               v_vectors.Add(new VLine(12.5,25));
               v_vectors.Add(new VLine(12.5,75));
               v_vectors.Add(new VLine(18.8,75));
               v_vectors.Add(new VLine(18.8,81.3));
               v_vectors.Add(new VLine(81.3,81.3));
               v_vectors.Add(new VClose());
               break;
            case 5:
               v_vectors.Add(new VMove(93.8,87.5));
               v_vectors.Add(new VLine(93.8,81.3));
               v_vectors.Add(new VLine(87.5,81.3));
               v_vectors.Add(new VLine(87.5,87.5));
               v_vectors.Add(new VLine(93.8,87.5));
               v_vectors.Add(new VClose());
               break;
            // Part 6 joins two rectangles into one eight-corner outline. The first runs from
            // (18.8,25) to (62.5,62.5) and the second from (37.5,37.5) to (81.3,75).
            case 6:
               v_vectors.Add(new VMove(62.5,37.5));
               v_vectors.Add(new VLine(81.3,37.5));
               v_vectors.Add(new VLine(81.3,75));
               v_vectors.Add(new VLine(37.5,75));
               v_vectors.Add(new VLine(37.5,62.5));
               v_vectors.Add(new VLine(18.8,62.5));
               v_vectors.Add(new VLine(18.8,25));
               v_vectors.Add(new VLine(62.5,25));
               v_vectors.Add(new VLine(62.5,37.5));
               v_vectors.Add(new VClose());
               break;
            // Part 7 is a plain rectangle, x 25 to 56.3 and y 31.3 to 56.3, lying inside the first
            // rectangle of part 6.
            case 7:
               v_vectors.Add(new VMove(25,56.3));
               v_vectors.Add(new VLine(56.3,56.3));
               v_vectors.Add(new VLine(56.3,31.3));
               v_vectors.Add(new VLine(25,31.3));
               v_vectors.Add(new VLine(25,56.3));
               v_vectors.Add(new VClose());
               break;
            // Part 8 is an L shape inside the second rectangle of part 6. It covers x 43.8 to 75
            // and y 43.8 to 68.8, leaving out the block x 43.8 to 62.5, y 43.8 to 62.5.
            case 8:
               v_vectors.Add(new VMove((double)75,68.8));
               v_vectors.Add(new VLine((double)75,43.8));
               v_vectors.Add(new VLine(62.5,43.8));
               v_vectors.Add(new VLine(62.5,62.5));
               v_vectors.Add(new VLine(43.8,62.5));
               v_vectors.Add(new VLine(43.8,68.8));
               v_vectors.Add(new VLine((double)75,68.8));
               v_vectors.Add(new VClose());
               break;
         }
         return v_vectors;
      }
      /// <summary>
      /// Must equal the number of cases in Vectors, 0 through 8. A larger value would report part
      /// numbers that return empty lists, and a smaller one would hide parts.
      /// </summary>
      public override int Count{get{return 9;}}
   }
}
