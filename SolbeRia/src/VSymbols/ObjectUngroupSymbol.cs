/*
 * Supplies an icon's outline as ten closed paths, each returned as a new list of path elements
 * when its part number is passed to Vectors. No field is kept, so any call order gives the same
 * result. Category and Name report fixed values that file the icon among the art icons, and Count
 * tells how many part numbers have geometry. Coordinates lie between 0 and 100 on multiples of
 * 100/18 rounded to one decimal: 100/18 ≈ 5.56 appears as 5.6, and 8 × 5.56 ≈ 44.44 appears as
 * 44.4.
 */
namespace SolbeRia.Art.VSymbols
{
   public class ObjectUngroupSymbol:AVSymbol
   {
      public override SymbolCategories Category{get{return SymbolCategories.ArtIcons;}}
      public override Symbols Name{get{return Symbols.ObjectUngroup;}}
      /// <summary>
      /// Switches on Index and returns an empty list for any value with no case, such as 10 or -1.
      /// Every case opens with VMove, repeats that first point in its final VLine, then adds
      /// VClose.
      /// </summary>
      public override System.Collections.Generic.List<IVElement> Vectors(int Index,IVIconElementOptions Options)
      {
         System.Collections.Generic.List<IVElement> v_vectors=new System.Collections.Generic.List<IVElement>();
         switch(Index)
         {
            // Part 0 traces, as one path, the combined outline of two overlapping frames. The
            // first frame spans x 0 to 72.2 and y 11.1 to 72.2; the second spans x 27.8 to 100 and
            // y 27.8 to 88.9. In each frame the sides sit 5.6 in between corner blocks that reach
            // the full extent.
            case 0:
               v_vectors.Add(new VMove((double)100,44.4));
               v_vectors.Add(new VLine(94.4,44.4));
               v_vectors.Add(new VLine(94.4,72.2));
               v_vectors.Add(new VLine((double)100,72.2));
               v_vectors.Add(new VLine((double)100,88.9));
               v_vectors.Add(new VLine(83.3,88.9));
               v_vectors.Add(new VLine(83.3,83.3));
               v_vectors.Add(new VLine(44.4,83.3));
               v_vectors.Add(new VLine(44.4,88.9));
               v_vectors.Add(new VLine(27.8,88.9));
               v_vectors.Add(new VLine(27.8,72.2));
               v_vectors.Add(new VLine(33.3,72.2));
               v_vectors.Add(new VLine(33.3,66.7));
               v_vectors.Add(new VLine(16.7,66.7));
               v_vectors.Add(new VLine(16.7,72.2));
               v_vectors.Add(new VLine((double)0,72.2));
               v_vectors.Add(new VLine((double)0,55.6));
               v_vectors.Add(new VLine(5.6,55.6));
               v_vectors.Add(new VLine(5.6,27.8));
               v_vectors.Add(new VLine((double)0,27.8));
               v_vectors.Add(new VLine((double)0,11.1));
               v_vectors.Add(new VLine(16.7,11.1));
               v_vectors.Add(new VLine(16.7,16.7));
               v_vectors.Add(new VLine(55.6,16.7));
               v_vectors.Add(new VLine(55.6,11.1));
               v_vectors.Add(new VLine(72.2,11.1));
               v_vectors.Add(new VLine(72.2,27.8));
               v_vectors.Add(new VLine(66.7,27.8));
               v_vectors.Add(new VLine(66.7,33.3));
               v_vectors.Add(new VLine(83.3,33.3));
               v_vectors.Add(new VLine(83.3,27.8));
               v_vectors.Add(new VLine((double)100,27.8));
               v_vectors.Add(new VLine((double)100,44.4));
               v_vectors.Add(new VClose());
               break;
            // Parts 1 to 5, 7 and 8 are squares of side 5.6, each set in a corner of one of the
            // two frames. This one spans x 88.9 to 94.4 and y 33.3 to 38.9, inside the second
            // frame's block x 83.3 to 100, y 27.8 to 44.4.
            case 1:
               v_vectors.Add(new VMove(88.9,33.3));
               v_vectors.Add(new VLine(88.9,38.9));
               v_vectors.Add(new VLine(94.4,38.9));
               v_vectors.Add(new VLine(94.4,33.3));
               v_vectors.Add(new VLine(88.9,33.3));
               v_vectors.Add(new VClose());
               break;
            // Part 2 sits in the first frame's corner block x 55.6 to 72.2, y 11.1 to 27.8. Part 3
            // sits in the block at x 0 to 16.7, y 11.1 to 27.8, and part 4 in the block at x 0 to
            // 16.7, y 55.6 to 72.2.
            case 2:
               v_vectors.Add(new VMove(61.1,16.7));
               v_vectors.Add(new VLine(61.1,22.2));
               v_vectors.Add(new VLine(66.7,22.2));
               v_vectors.Add(new VLine(66.7,16.7));
               v_vectors.Add(new VLine(61.1,16.7));
               v_vectors.Add(new VClose());
               break;
            case 3:
               v_vectors.Add(new VMove(5.6,16.7));
               v_vectors.Add(new VLine(5.6,22.2));
               v_vectors.Add(new VLine(11.1,22.2));
               v_vectors.Add(new VLine(11.1,16.7));
               v_vectors.Add(new VLine(5.6,16.7));
               v_vectors.Add(new VClose());
               break;
            case 4:
               v_vectors.Add(new VMove(11.1,66.7));
               v_vectors.Add(new VLine(11.1,61.1));
               v_vectors.Add(new VLine(5.6,61.1));
               v_vectors.Add(new VLine(5.6,66.7));
               v_vectors.Add(new VLine(11.1,66.7));
               v_vectors.Add(new VClose());
               break;
            // Part 5, x 61.1 to 66.7 and y 61.1 to 66.7, marks the first frame's corner at high x
            // and high y. That corner lies inside the area covered by the second frame.
            case 5:
               v_vectors.Add(new VMove(66.7,61.1));
               v_vectors.Add(new VLine(61.1,61.1));
               v_vectors.Add(new VLine(61.1,66.7));
               v_vectors.Add(new VLine(66.7,66.7));
               v_vectors.Add(new VLine(66.7,61.1));
               v_vectors.Add(new VClose());
               break;
            // Part 6 is the inner rectangle of the first frame, x 11.1 to 61.1 and y 22.2 to 61.1,
            // with a 5.6 notch cut from each corner.
            case 6:
               v_vectors.Add(new VMove(16.7,61.1));
               v_vectors.Add(new VLine(55.6,61.1));
               v_vectors.Add(new VLine(55.6,55.6));
               v_vectors.Add(new VLine(61.1,55.6));
               v_vectors.Add(new VLine(61.1,27.8));
               v_vectors.Add(new VLine(55.6,27.8));
               v_vectors.Add(new VLine(55.6,22.2));
               v_vectors.Add(new VLine(16.7,22.2));
               v_vectors.Add(new VLine(16.7,27.8));
               v_vectors.Add(new VLine(11.1,27.8));
               v_vectors.Add(new VLine(11.1,55.6));
               v_vectors.Add(new VLine(16.7,55.6));
               v_vectors.Add(new VLine(16.7,61.1));
               v_vectors.Add(new VClose());
               break;
            // Parts 7 and 8 mark the second frame's corner blocks at x 27.8 to 44.4 and x 83.3 to
            // 100, both with y 72.2 to 88.9.
            case 7:
               v_vectors.Add(new VMove(38.9,83.3));
               v_vectors.Add(new VLine(38.9,77.8));
               v_vectors.Add(new VLine(33.3,77.8));
               v_vectors.Add(new VLine(33.3,83.3));
               v_vectors.Add(new VLine(38.9,83.3));
               v_vectors.Add(new VClose());
               break;
            case 8:
               v_vectors.Add(new VMove(94.4,83.3));
               v_vectors.Add(new VLine(94.4,77.8));
               v_vectors.Add(new VLine(88.9,77.8));
               v_vectors.Add(new VLine(88.9,83.3));
               v_vectors.Add(new VLine(94.4,83.3));
               v_vectors.Add(new VClose());
               break;
            // Part 9 is the inner shape of the second frame, spanning x 38.9 to 88.9 and y 38.9 to
            // 77.8. Its outline bends around x 55.6 to 72.2 for y up to 72.2, where the first
            // frame's corner and part 5 lie.
            case 9:
               v_vectors.Add(new VMove(88.9,72.2));
               v_vectors.Add(new VLine(88.9,44.4));
               v_vectors.Add(new VLine(83.3,44.4));
               v_vectors.Add(new VLine(83.3,38.9));
               v_vectors.Add(new VLine(66.7,38.9));
               v_vectors.Add(new VLine(66.7,55.6));
               v_vectors.Add(new VLine(72.2,55.6));
               v_vectors.Add(new VLine(72.2,72.2));
               v_vectors.Add(new VLine(55.6,72.2));
               v_vectors.Add(new VLine(55.6,66.7));
               v_vectors.Add(new VLine(38.9,66.7));
               v_vectors.Add(new VLine(38.9,72.2));
               v_vectors.Add(new VLine(44.4,72.2));
               v_vectors.Add(new VLine(44.4,77.8));
               v_vectors.Add(new VLine(83.3,77.8));
               v_vectors.Add(new VLine(83.3,72.2));
               v_vectors.Add(new VLine(88.9,72.2));
               v_vectors.Add(new VClose());
               break;
         }
         return v_vectors;
      }
      /// <summary>
      /// Ten parts, matching cases 0 through 9. Raising this without adding a case makes the new
      /// index return an empty list.
      /// </summary>
      public override int Count{get{return 10;}}
   }
}
