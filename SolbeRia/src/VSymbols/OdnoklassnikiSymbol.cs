/*
 * Defines a brand icon as three closed outlines, handed out one per call to Vectors. Two are an
 * outer and an inner ring of eight curve points, both centred on (50,25.3); the third is a figure
 * at larger y. Every call builds a new list from constants and nothing is stored, so Count,
 * Category and Name are fixed and part order does not matter.
 */
namespace SolbeRia.Art.VSymbols
{
   public class OdnoklassnikiSymbol:AVSymbol
   {
      public override SymbolCategories Category{get{return SymbolCategories.BrandIcons;}}
      public override Symbols Name{get{return Symbols.Odnoklassniki;}}
      /// <summary>
      /// Index values outside 0 to 2 fall through the switch and give an empty list. Each case
      /// begins with VMove, and its last VCurve or VLine returns to that starting point before
      /// VClose.
      /// </summary>
      public override System.Collections.Generic.List<IVElement> Vectors(int Index,IVIconElementOptions Options)
      {
         System.Collections.Generic.List<IVElement> v_vectors=new System.Collections.Generic.List<IVElement>();
         switch(Index)
         {
            // Part 0 is the outer ring, spanning x 24.7 to 75.3 and y 0 to 50.6. The third VCurve
            // argument is mostly 0, and the fourth is 20.7 throughout.
            case 0:
               v_vectors.Add(new VMove(50,50.6));
               v_vectors.Add(new VCurve(32.1,43.2,0,20.7));
               v_vectors.Add(new VCurve(24.7,25.3,0.2,20.7));
               v_vectors.Add(new VCurve(32.1,7.4,0,20.7));
               v_vectors.Add(new VCurve(50,0,0,20.7));
               v_vectors.Add(new VCurve(67.9,7.4,0,20.7));
               v_vectors.Add(new VCurve(75.3,25.3,0,20.7));
               v_vectors.Add(new VCurve(67.9,43.2,-0.2,20.7));
               v_vectors.Add(new VCurve(50,50.6,0,20.7));
               v_vectors.Add(new VClose());
               break;
            // Part 1 is the inner ring, spanning x 37.6 to 62.4 and y 12.8 to 37.8. It sits about
            // 12.9 in from part 0 horizontally and 12.8 vertically, and its fourth VCurve argument
            // is -20.7 where part 0 uses 20.7.
            case 1:
               v_vectors.Add(new VMove(50,12.8));
               v_vectors.Add(new VCurve(41.2,16.5,-0.2,-20.7));
               v_vectors.Add(new VCurve(37.6,25.3,-0.1,-20.7));
               v_vectors.Add(new VCurve(41.2,34.1,-0.2,-20.7));
               v_vectors.Add(new VCurve(50,37.8,0.2,-20.7));
               v_vectors.Add(new VCurve(58.8,34.1,-0.2,-20.7));
               v_vectors.Add(new VCurve(62.4,25.3,0.2,-20.7));
               v_vectors.Add(new VCurve(58.8,16.5,0.1,-20.7));
               v_vectors.Add(new VCurve(50,12.8,0.2,-20.7));
               v_vectors.Add(new VClose());
               break;
            // Part 2 is close to mirrored about x = 50, pairing 79.2 with 20.8 and 75.3 with 24.7,
            // and it reaches y 100. The segments (59,74.5) to (73.9,89.4) and (41.2,74.5) to
            // (26.3,89.4) form its two diagonal legs, which meet near (50.1,83.4).
            case 2:
               v_vectors.Add(new VMove(79.2,53.7));
               v_vectors.Add(new VCurve(80,56.4,7.2,8.9));
               v_vectors.Add(new VCurve(79.8,58.7,4.3,11));
               v_vectors.Add(new VCurve(78.3,60.9,-10.4,10.4));
               v_vectors.Add(new VCurve(75.9,62.9,0.7,4.1));
               v_vectors.Add(new VCurve(72.5,65.2,-12.4,1.5));
               v_vectors.Add(new VCurve(54.9,70.5,-10.1,11.3));
               v_vectors.Add(new VLine(59,74.5));
               v_vectors.Add(new VLine(73.9,89.4));
               v_vectors.Add(new VCurve(75.6,93.5,0.1,20.2));
               v_vectors.Add(new VCurve(73.9,97.6,0.4,20.7));
               v_vectors.Add(new VLine(73.2,98.3));
               v_vectors.Add(new VCurve(69.1,(double)100,0.1,20.2));
               v_vectors.Add(new VCurve(65,98.3,-0.1,20.2));
               v_vectors.Add(new VCurve(50.1,83.4,-24.8,-0.1));
               v_vectors.Add(new VLine(35.2,98.3));
               v_vectors.Add(new VCurve(31,(double)100,0.1,20.2));
               v_vectors.Add(new VCurve(27,98.3,0.4,20.7));
               v_vectors.Add(new VLine(26.3,97.6));
               v_vectors.Add(new VCurve(24.6,93.5,0.1,21.2));
               v_vectors.Add(new VCurve(26.3,89.4,-0.6,20.7));
               v_vectors.Add(new VLine(41.2,74.5));
               v_vectors.Add(new VLine(45.2,70.5));
               v_vectors.Add(new VCurve(27.5,65.2,10.7,11.4));
               v_vectors.Add(new VCurve(24.1,62.9,12.4,1.5));
               v_vectors.Add(new VCurve(21.7,60.9,-0.7,4.1));
               v_vectors.Add(new VCurve(20.2,58.7,10.4,10.4));
               v_vectors.Add(new VCurve(20,56.4,-4.3,11));
               v_vectors.Add(new VCurve(20.8,53.7,-7.2,8.9));
               v_vectors.Add(new VCurve(22.4,51.7,-1.2,10.5));
               v_vectors.Add(new VCurve(24.7,50.5,-1.7,10.4));
               v_vectors.Add(new VCurve(27.8,50.6,-7.6,14));
               v_vectors.Add(new VCurve(31.5,52.6,-6.1,9.8));
               v_vectors.Add(new VCurve(32.3,53.2,-15.6,-1.4));
               v_vectors.Add(new VCurve(34.7,54.5,-25.4,-2.3));
               v_vectors.Add(new VCurve(38.6,56.2,-0.6,-3.5));
               v_vectors.Add(new VCurve(43.7,57.6,-9.9,-3.7));
               v_vectors.Add(new VCurve(50,58.2,0,-4.9));
               v_vectors.Add(new VCurve(59.7,56.8,1.2,-7.5));
               v_vectors.Add(new VCurve(66.4,54,16.4,-6.7));
               v_vectors.Add(new VLine(68.5,52.6));
               v_vectors.Add(new VCurve(72.2,50.6,6.1,9.8));
               v_vectors.Add(new VCurve(75.3,50.5,7.6,14));
               v_vectors.Add(new VCurve(77.6,51.7,1.7,10.4));
               v_vectors.Add(new VCurve(79.2,53.7,1.2,10.5));
               v_vectors.Add(new VClose());
               break;
         }
         return v_vectors;
      }
      /// <summary>
      /// Three parts, matching cases 0 to 2. This value must change together with the switch in
      /// Vectors.
      /// </summary>
      public override int Count{get{return 3;}}
   }
}
