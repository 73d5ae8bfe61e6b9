/*
 * Supplies a round emblem as nine closed paths whose points all lie between 0 and 100 on both
 * axes. Vectors builds a new list for the requested index: a VMove, then VLine and VCurve steps,
 * then a VClose. Count reports how many indices have a case, and Category and Name return fixed
 * values. Any index without a case, including a negative one or one at or above Count, falls
 * through the switch and yields an empty list rather than an exception.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class GeSymbol:AVSymbol
    {
		public override SymbolCategories Category
		{
			get { return SymbolCategories.BrandIcons; } 
		}


		public override Symbols Name
		{
            get { return Symbols.Ge;}
		}

        /// <summary>
        /// Each call allocates its own list, so a caller can keep or change the result without
        /// affecting what later calls return. The first two arguments of every element are a point
        /// on the 0 to 100 grid.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> Vectors =   new List<IVElement>();

		 	// Cases 0 and 2, 1 and 5, and 4 and 6 are left/right mirror pairs under x → 100 − x:
		 	// 48.8 in case 0 becomes 51.2 in case 2, and 14.7 becomes 85.3. An edit to one member
		 	// of a pair must be repeated on its partner to keep the emblem symmetric.
		 	switch(Index)
			{
				// Piece across the lower left, from just left of the bottom centre at (48.8, 95.1)
				// up to about (11.5, 73.6). Case 4 is the same piece flipped top to bottom, since
				// 100 − 91.4 = 8.6 and 100 − 95.1 = 4.9.
				case 0:
					Vectors.Add(new VMove(48.8,91.4));
					Vectors.Add(new VLine(48.8,95.1));
					Vectors.Add(new VCurve(27.3,89.0,0.4,12.8));
					Vectors.Add(new VCurve(11.5,73.6,0.4,12.5));
					Vectors.Add(new VLine(14.7,71.7));
					Vectors.Add(new VCurve(18.8,77.2,-3.9,-4.7));
					Vectors.Add(new VLine(22.4,74.1));
					Vectors.Add(new VCurve(43.0,85.9,-0.1,-16.9));
					Vectors.Add(new VLine(42.0,90.7));
					Vectors.Add(new VCurve(48.8,91.4,4.2,-4.1));
					Vectors.Add(new VClose());
				break;
				// Left-side piece, balanced about y = 50: 61.8 and 38.2 are each 11.8 from the
				// middle, and 71.5 and 28.5 are each 21.5 from it.
				case 1:
					Vectors.Add(new VMove(15.4,61.8));
					Vectors.Add(new VLine(10.8,63.4));
					Vectors.Add(new VCurve(13.5,69.6,2.2,-3.2));
					Vectors.Add(new VLine(10.3,71.5));
					Vectors.Add(new VCurve(4.9,50.0,0.0,12.7));
					Vectors.Add(new VCurve(10.3,28.5,0.0,12.7));
					Vectors.Add(new VLine(13.5,30.4));
					Vectors.Add(new VCurve(10.8,36.6,1.8,-4.1));
					Vectors.Add(new VLine(15.3,38.2));
					Vectors.Add(new VCurve(13.4,50.0,-1.4,-8.5));
					Vectors.Add(new VCurve(15.4,61.8,0.0,-8.5));
					Vectors.Add(new VClose());
				break;
				// Mirror of case 0, with its points visited in the reverse cyclic order.
				case 2:
					Vectors.Add(new VMove(85.3,71.7));
					Vectors.Add(new VLine(88.5,73.6));
					Vectors.Add(new VCurve(72.7,89.0,-0.4,12.5));
					Vectors.Add(new VCurve(51.2,95.1,-0.4,12.8));
					Vectors.Add(new VLine(51.2,91.4));
					Vectors.Add(new VCurve(58.0,90.7,-4.2,-4.1));
					Vectors.Add(new VLine(57.0,85.9));
					Vectors.Add(new VCurve(77.6,74.1,0.1,-16.9));
					Vectors.Add(new VLine(81.2,77.2));
					Vectors.Add(new VCurve(85.3,71.7,3.9,-4.7));
					Vectors.Add(new VClose());
				break;
				// Central outline of alternating arms and notches, symmetric about x = 50: (76.8,
				// 40.8) pairs with (23.2, 40.8). It is also close to symmetric about y = 50, so
				// (76.8, 40.8) sits opposite (76.8, 59.2).
				case 3:
					Vectors.Add(new VMove(76.8,40.8));
					Vectors.Add(new VLine(63.8,45.3));
					Vectors.Add(new VCurve(64.6,50.0,0.7,8.1));
					Vectors.Add(new VCurve(63.8,54.7,-0.7,8.1));
					Vectors.Add(new VLine(76.8,59.2));
					Vectors.Add(new VCurve(71.3,68.6,-1.3,9.9));
					Vectors.Add(new VLine(61.0,59.6));
					Vectors.Add(new VCurve(52.8,64.3,-1.2,17.4));
					Vectors.Add(new VLine(55.5,77.8));
					Vectors.Add(new VCurve(50.0,78.3,3.5,4.7));
					Vectors.Add(new VCurve(44.5,77.8,-3.5,4.7));
					Vectors.Add(new VLine(47.2,64.3));
					Vectors.Add(new VCurve(39.0,59.6,1.2,17.4));
					Vectors.Add(new VLine(28.7,68.6));
					Vectors.Add(new VCurve(23.2,59.2,1.3,9.9));
					Vectors.Add(new VLine(36.2,54.7));
					Vectors.Add(new VCurve(35.4,50.0,0.7,8.1));
					Vectors.Add(new VCurve(36.2,45.3,-0.7,8.1));
					Vectors.Add(new VLine(23.2,40.8));
					Vectors.Add(new VCurve(28.7,31.4,-0.5,9.5));
					Vectors.Add(new VLine(39.0,40.4));
					Vectors.Add(new VCurve(47.2,35.6,0.1,17.0));
					Vectors.Add(new VLine(44.5,22.2));
					Vectors.Add(new VCurve(50.0,21.7,-4.5,5.6));
					Vectors.Add(new VCurve(55.5,22.2,4.5,5.6));
					Vectors.Add(new VLine(52.8,35.6));
					Vectors.Add(new VCurve(61.0,40.4,-0.1,17.0));
					Vectors.Add(new VLine(71.3,31.4));
					Vectors.Add(new VCurve(76.8,40.8,0.5,9.5));
					Vectors.Add(new VClose());
				break;
				// Upper-left piece, the top-to-bottom counterpart of case 0.
				case 4:
					Vectors.Add(new VMove(48.8,4.9));
					Vectors.Add(new VLine(48.8,8.6));
					Vectors.Add(new VCurve(42.0,9.3,3.3,-4.1));
					Vectors.Add(new VLine(43.0,14.1));
					Vectors.Add(new VCurve(22.4,25.9,-0.1,-17.2));
					Vectors.Add(new VLine(18.8,22.8));
					Vectors.Add(new VCurve(14.7,28.2,-3.9,-4.4));
					Vectors.Add(new VLine(11.6,26.4));
					Vectors.Add(new VCurve(27.3,11.0,-0.3,12.4));
					Vectors.Add(new VCurve(48.8,4.9,-0.6,12.8));
					Vectors.Add(new VClose());
				break;
				// Mirror of case 1 on the right edge, with 15.4 → 84.6 and 4.9 → 95.1.
				case 5:
					Vectors.Add(new VMove(95.1,50.0));
					Vectors.Add(new VCurve(89.7,71.5,0.0,12.7));
					Vectors.Add(new VLine(86.5,69.6));
					Vectors.Add(new VCurve(89.2,63.4,-2.2,-3.2));
					Vectors.Add(new VLine(84.6,61.8));
					Vectors.Add(new VCurve(86.6,50.0,0.0,-8.5));
					Vectors.Add(new VCurve(84.7,38.2,1.4,-8.5));
					Vectors.Add(new VLine(89.2,36.6));
					Vectors.Add(new VCurve(86.5,30.4,-1.8,-4.1));
					Vectors.Add(new VLine(89.7,28.5));
					Vectors.Add(new VCurve(95.1,50.0,0.0,12.7));
					Vectors.Add(new VClose());
				break;
				// Mirror of case 4 in the upper right.
				case 6:
					Vectors.Add(new VMove(88.4,26.4));
					Vectors.Add(new VLine(85.3,28.2));
					Vectors.Add(new VCurve(81.2,22.8,3.9,-4.4));
					Vectors.Add(new VLine(77.6,25.9));
					Vectors.Add(new VCurve(57.0,14.1,0.1,-17.2));
					Vectors.Add(new VLine(58.0,9.3));
					Vectors.Add(new VCurve(51.2,8.6,-3.3,-4.1));
					Vectors.Add(new VLine(51.2,4.9));
					Vectors.Add(new VCurve(72.7,11.0,0.6,12.8));
					Vectors.Add(new VCurve(88.4,26.4,0.3,12.4));
					Vectors.Add(new VClose());
				break;
				// Circle of radius 47.5 about (50, 50), drawn as 16 curves. It starts at (97.5,
				// 50) and heads towards smaller y. For example, (83.6, 16.4) is 33.6 across and
				// 33.6 up from the centre, and √(2·33.6²) ≈ 47.5.
				case 7:
					Vectors.Add(new VMove(97.5,50.0));
					Vectors.Add(new VCurve(93.8,31.5,0.2,-10.2));
					Vectors.Add(new VCurve(83.6,16.4,1.6,-9.6));
					Vectors.Add(new VCurve(68.5,6.2,-1.6,-9.6));
					Vectors.Add(new VCurve(50.0,2.5,-0.2,-10.2));
					Vectors.Add(new VCurve(31.5,6.2,0.2,-10.2));
					Vectors.Add(new VCurve(16.4,16.4,1.6,-9.6));
					Vectors.Add(new VCurve(6.2,31.5,-1.6,-9.6));
					Vectors.Add(new VCurve(2.5,50.0,-0.2,-10.2));
					Vectors.Add(new VCurve(6.2,68.5,0.2,-10.2));
					Vectors.Add(new VCurve(16.4,83.6,1.6,-9.6));
					Vectors.Add(new VCurve(31.5,93.8,-1.6,-9.6));
					Vectors.Add(new VCurve(50.0,97.5,-0.2,-10.2));
					Vectors.Add(new VCurve(68.5,93.8,0.2,-10.2));
					Vectors.Add(new VCurve(83.6,83.6,1.6,-9.6));
					Vectors.Add(new VCurve(93.8,68.5,-1.6,-9.6));
					Vectors.Add(new VCurve(97.5,50.0,-0.2,-10.2));
					Vectors.Add(new VClose());
				break;
				// Circle of radius 50 about (50, 50), leaving a band 2.5 wide outside case 7. It
				// starts at (100, 50) and heads first towards larger y, so it runs the opposite
				// way round from case 7.
				case 8:
					Vectors.Add(new VMove(100.0,50.0));
					Vectors.Add(new VCurve(96.0,69.4,0.2,10.2));
					Vectors.Add(new VCurve(85.4,85.4,1.6,9.6));
					Vectors.Add(new VCurve(69.4,96.0,-1.6,9.6));
					Vectors.Add(new VCurve(50.0,100.0,-0.2,10.2));
					Vectors.Add(new VCurve(30.6,96.0,0.2,10.2));
					Vectors.Add(new VCurve(14.6,85.4,1.6,9.6));
					Vectors.Add(new VCurve(4.0,69.4,-1.6,9.6));
					Vectors.Add(new VCurve(0.0,50.0,-0.2,10.2));
					Vectors.Add(new VCurve(4.0,30.6,0.2,10.2));
					Vectors.Add(new VCurve(14.6,14.6,1.6,9.6));
					Vectors.Add(new VCurve(30.6,4.0,-1.6,9.6));
					Vectors.Add(new VCurve(50.0,0.0,-0.2,10.2));
					Vectors.Add(new VCurve(69.4,4.0,0.2,10.2));
					Vectors.Add(new VCurve(85.4,14.6,1.6,9.6));
					Vectors.Add(new VCurve(96.0,30.6,-1.6,9.6));
					Vectors.Add(new VCurve(100.0,50.0,-0.2,10.2));
					Vectors.Add(new VClose());
				break; 
			}
			return Vectors;
		}
	 	
		/// <summary>
		/// Must match the cases 0 to 8 above. A larger value names indices that return empty lists.
		/// </summary>
		public override int Count
		{
            get { return 9; }
		}
	}
}
