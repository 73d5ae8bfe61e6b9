/*
 * Describes a brand icon as four closed outlines, returned one at a time by Vectors. Two outlines
 * pass through eight curve points each around a shared centre at (50,29.4). A third is a figure in
 * larger y built from curves and straight segments, and the fourth is a rounded square spanning
 * the full 0 to 100 range. Each call builds a new list and keeps no state, so parts can be
 * requested in any order. Category and Name return constants that file the icon among brand icons,
 * and Count gives the number of parts.
 */
namespace SolbeRia.Art.VSymbols
{
   public class OdnoklassnikiSquareSymbol:AVSymbol
   {
      public override SymbolCategories Category{get{return SymbolCategories.BrandIcons;}}
      public override Symbols Name{get{return Symbols.OdnoklassnikiSquare;}}
      /// <summary>
      /// An Index outside 0 to 3 matches no case and returns an empty list. The first two arguments
      /// of each VCurve follow the outline, and every case ends on its VMove point before adding
      /// VClose.
      /// </summary>
      public override System.Collections.Generic.List<IVElement> Vectors(int Index,IVIconElementOptions Options)
      {
         System.Collections.Generic.List<IVElement> v_vectors=new System.Collections.Generic.List<IVElement>();
         switch(Index)
         {
            // Part 0 passes through eight points around (50,29.4), spanning x 39.6 to 60.4 and y
            // 19.1 to 39.8. The third VCurve argument alternates between 0.1 and -0.1, while the
            // fourth stays at 20.7.
            case 0:
               v_vectors.Add(new VMove(60.4,29.4));
               v_vectors.Add(new VCurve(57.3,36.8,0.1,20.7));
               v_vectors.Add(new VCurve(50,39.8,-0.1,20.7));
               v_vectors.Add(new VCurve(42.7,36.8,0.1,20.7));
               v_vectors.Add(new VCurve(39.6,29.4,-0.1,20.7));
               v_vectors.Add(new VCurve(42.7,22.1,0.1,20.7));
               v_vectors.Add(new VCurve(50,19.1,-0.1,20.7));
               v_vectors.Add(new VCurve(57.3,22.1,0.1,20.7));
               v_vectors.Add(new VCurve(60.4,29.4,-0.1,20.7));
               v_vectors.Add(new VClose());
               break;
            // Part 1 is mostly mirrored about x = 50, so 74.3 pairs with 25.7 and 69.4 with 30.6.
            // VLine steps join the curved stretches, for example the segment from (37.6,90.2) to
            // (50.1,77.8).
            case 1:
               v_vectors.Add(new VMove(74.3,53.1));
               v_vectors.Add(new VCurve(72.5,51,0.9,-13.3));
               v_vectors.Add(new VCurve(69.4,50.4,-8.7,-17));
               v_vectors.Add(new VCurve(65.4,52.1,-8,-14.9));
               v_vectors.Add(new VCurve(63.5,53.5,-13.7,2.6));
               v_vectors.Add(new VCurve(58.3,55.5,-24.6,4.8));
               v_vectors.Add(new VCurve(50,56.8,0.1,7.9));
               v_vectors.Add(new VCurve(41.9,55.7,1.3,7.5));
               v_vectors.Add(new VCurve(36.3,53.3,15.8,6.6));
               v_vectors.Add(new VLine(34.6,52.1));
               v_vectors.Add(new VCurve(30.6,50.4,8,-14.9));
               v_vectors.Add(new VCurve(27.5,51,8.7,-17));
               v_vectors.Add(new VCurve(25.7,53.1,-0.9,-13.3));
               v_vectors.Add(new VCurve(25.6,57.9,11.2,-27.9));
               v_vectors.Add(new VCurve(31.3,62.7,-19.9,-8.5));
               v_vectors.Add(new VCurve(46,67.1,-9.9,-11.5));
               v_vectors.Add(new VLine(42.6,70.4));
               v_vectors.Add(new VCurve(30.2,82.8,24.5,0.2));
               v_vectors.Add(new VCurve(28.8,86.2,0.6,-20.7));
               v_vectors.Add(new VCurve(30.2,89.6,-0.6,-20.7));
               v_vectors.Add(new VLine(30.8,90.2));
               v_vectors.Add(new VCurve(34.2,91.7,0.6,-20.7));
               v_vectors.Add(new VCurve(37.6,90.2,-0.6,-20.7));
               v_vectors.Add(new VLine(50.1,77.8));
               v_vectors.Add(new VCurve(62.5,90.2,9.9,-0.3));
               v_vectors.Add(new VCurve(65.9,91.7,0.6,-20.7));
               v_vectors.Add(new VCurve(69.3,90.2,-0.6,-20.7));
               v_vectors.Add(new VLine(69.9,89.6));
               v_vectors.Add(new VCurve(71.4,86.2,0.6,-20.7));
               v_vectors.Add(new VCurve(69.9,82.8,-0.6,-20.7));
               v_vectors.Add(new VLine(57.5,70.4));
               v_vectors.Add(new VLine(54.1,67.1));
               v_vectors.Add(new VCurve(68.7,62.7,9.3,-11.4));
               v_vectors.Add(new VCurve(74.4,57.9,19.9,-8.5));
               v_vectors.Add(new VCurve(74.3,53.1,-11.2,-27.9));
               v_vectors.Add(new VClose());
               break;
            // Part 2 visits eight points around the same centre as part 0 but further out,
            // spanning x 28.9 to 71.1 and y 8.3 to 50.5. Its curves carry -20.7 where part 0's
            // curves carry 20.7.
            case 2:
               v_vectors.Add(new VMove(71.1,29.4));
               v_vectors.Add(new VCurve(64.9,14.5,-0.1,-20.7));
               v_vectors.Add(new VCurve(50,8.3,0.1,-20.7));
               v_vectors.Add(new VCurve(35.1,14.5,-0.1,-20.7));
               v_vectors.Add(new VCurve(28.9,29.4,0.1,-20.7));
               v_vectors.Add(new VCurve(35.1,44.3,-0.1,-20.7));
               v_vectors.Add(new VCurve(50,50.5,0.1,-20.7));
               v_vectors.Add(new VCurve(64.9,44.3,-0.1,-20.7));
               v_vectors.Add(new VCurve(71.1,29.4,0.1,-20.7));
               v_vectors.Add(new VClose());
               break;
            // Part 3 is the square frame. Straight edges along x = 0, x = 100, y = 0 and y = 100
            // run between about 18.7 and 81.2, and two curves through points such as (94.5,94.5)
            // turn each corner.
            case 3:
               v_vectors.Add(new VMove((double)100,18.7));
               v_vectors.Add(new VLine((double)100,81.2));
               v_vectors.Add(new VCurve(94.5,94.5,-0.1,20.7));
               v_vectors.Add(new VCurve(81.2,(double)100,0.1,20.7));
               v_vectors.Add(new VLine(18.8,(double)100));
               v_vectors.Add(new VCurve(5.5,94.5,-0.1,20.7));
               v_vectors.Add(new VCurve((double)0,81.2,0.1,20.7));
               v_vectors.Add(new VLine((double)0,18.7));
               v_vectors.Add(new VCurve(5.5,5.5,-0.1,20.7));
               v_vectors.Add(new VCurve(18.8,(double)0,0.1,20.7));
               v_vectors.Add(new VLine(81.2,(double)0));
               v_vectors.Add(new VCurve(94.5,5.5,-0.1,20.7));
               v_vectors.Add(new VCurve((double)100,18.7,0.1,20.7));
               v_vectors.Add(new VClose());
               break;
         }
         return v_vectors;
      }
      /// <summary>
      /// Four parts, matching cases 0 to 3.
      /// </summary>
      public override int Count{get{return 4;}}
   }
}
