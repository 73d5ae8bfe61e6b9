/*
 * Builds an icon from four closed paths on a 0 to 100 grid: two equal ovals, a wide region framing
 * them, and an outer contour. Vectors returns a new list for indices 0 to 3 and an empty list for
 * any other. Count reports those four.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class GithubAltSymbol:AVSymbol
    {
		public override SymbolCategories Category
		{
			get { return SymbolCategories.BrandIcons; } 
		}


		public override Symbols Name
		{
            get { return Symbols.GithubAlt;}
		}

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> Vectors =   new List<IVElement>();

		 	// The outer contour in case 3 is added last. Cases 0 and 1 share one shape at two
		 	// positions, so their numbers must change together.
		 	switch(Index)
			{
				// Oval centred at (30.8, 65.4). It spans x 23.1 to 38.5 (15.4 wide) and y 53.8 to
				// 76.9 (23.1 tall).
				case 0:
					Vectors.Add(new VMove(38.5,65.4));
					Vectors.Add(new VCurve(37.7,70.3,-2.3,7.3));
					Vectors.Add(new VCurve(35.1,74.9,-1.1,11.2));
					Vectors.Add(new VCurve(30.8,76.9,2.5,22.3));
					Vectors.Add(new VCurve(26.4,74.9,-2.5,22.3));
					Vectors.Add(new VCurve(23.8,70.3,1.1,11.2));
					Vectors.Add(new VCurve(23.1,65.4,2.3,7.3));
					Vectors.Add(new VCurve(23.8,60.5,-2.3,7.3));
					Vectors.Add(new VCurve(26.4,55.9,-1.1,11.2));
					Vectors.Add(new VCurve(30.8,53.8,2.5,22.3));
					Vectors.Add(new VCurve(35.1,55.9,-2.5,22.3));
					Vectors.Add(new VCurve(37.7,60.5,1.1,11.2));
					Vectors.Add(new VCurve(38.5,65.4,2.3,7.3));
					Vectors.Add(new VClose());
				break;
				// Case 0 shifted right by 38.4: 23.1 + 38.4 = 61.5 and 38.5 + 38.4 = 76.9, while
				// every y stays the same.
				case 1:
					Vectors.Add(new VMove(76.9,65.4));
					Vectors.Add(new VCurve(76.2,70.3,-2.3,7.3));
					Vectors.Add(new VCurve(73.6,74.9,-1.1,11.2));
					Vectors.Add(new VCurve(69.2,76.9,2.5,22.3));
					Vectors.Add(new VCurve(64.9,74.9,-2.5,22.3));
					Vectors.Add(new VCurve(62.3,70.3,1.1,11.2));
					Vectors.Add(new VCurve(61.5,65.4,2.3,7.3));
					Vectors.Add(new VCurve(62.3,60.5,-2.3,7.3));
					Vectors.Add(new VCurve(64.9,55.9,-1.1,11.2));
					Vectors.Add(new VCurve(69.2,53.8,2.5,22.3));
					Vectors.Add(new VCurve(73.6,55.9,-2.5,22.3));
					Vectors.Add(new VCurve(76.2,60.5,1.1,11.2));
					Vectors.Add(new VCurve(76.9,65.4,2.3,7.3));
					Vectors.Add(new VClose());
				break;
				// Region from x = 13.5 to 86.5 that holds both ovals. Its top edge dips through
				// (50, 50), and its bottom has a straight run at y = 86.6 from x = 45.0 to 55.0.
				case 2:
					Vectors.Add(new VMove(86.5,65.4));
					Vectors.Add(new VCurve(82.4,53.1,2.8,-17.9));
					Vectors.Add(new VCurve(71.2,48.1,-2.5,-23.6));
					Vectors.Add(new VCurve(59.4,49.3,-29.2,-2.2));
					Vectors.Add(new VCurve(50.0,50.0,-4.5,3.8));
					Vectors.Add(new VCurve(40.6,49.3,4.5,3.8));
					Vectors.Add(new VCurve(28.8,48.1,28.2,-2.3));
					Vectors.Add(new VCurve(17.6,53.1,2.5,-23.6));
					Vectors.Add(new VCurve(13.5,65.4,-2.8,-17.9));
					Vectors.Add(new VCurve(15.4,74.6,4.9,-11.5));
					Vectors.Add(new VCurve(20.3,80.8,4.4,-11.7));
					Vectors.Add(new VCurve(27.6,84.4,-5.5,-8.8));
					Vectors.Add(new VCurve(36.0,86.2,3.2,-4.9));
					Vectors.Add(new VCurve(45.0,86.6,-4.9,-2.6));
					Vectors.Add(new VLine(55.0,86.6));
					Vectors.Add(new VCurve(64.0,86.2,4.9,-2.6));
					Vectors.Add(new VCurve(72.4,84.4,-3.2,-4.9));
					Vectors.Add(new VCurve(79.7,80.8,5.5,-8.8));
					Vectors.Add(new VCurve(84.6,74.6,-4.4,-11.7));
					Vectors.Add(new VCurve(86.5,65.4,-4.9,-11.5));
					Vectors.Add(new VClose());
				break;
				// Outer contour, widest at y = 54.8 where it touches x = 0 and 100. It reaches
				// down to y = 92.3 and up to two raised tips at (9.6, 7.7) and (90.4, 7.7).
				case 3:
					Vectors.Add(new VMove(100.0,54.8));
					Vectors.Add(new VCurve(96.3,74.7,10.5,11.1));
					Vectors.Add(new VCurve(90.0,82.7,-0.6,10.7));
					Vectors.Add(new VCurve(81.5,87.9,2.5,7.7));
					Vectors.Add(new VCurve(71.3,90.7,-5.3,5.2));
					Vectors.Add(new VCurve(61.0,92.0,6.6,2.9));
					Vectors.Add(new VCurve(51.0,92.3,-5.0,1.5));
					Vectors.Add(new VCurve(42.4,92.1,4.9,1.2));
					Vectors.Add(new VCurve(33.6,91.4,-6.7,1.6));
					Vectors.Add(new VCurve(24.4,89.6,3.9,4.4));
					Vectors.Add(new VCurve(16.2,86.5,-0.9,3.5));
					Vectors.Add(new VCurve(8.9,81.6,0.7,8.3));
					Vectors.Add(new VCurve(3.7,74.7,0.0,8.7));
					Vectors.Add(new VCurve(0.0,54.8,-10.7,11.4));
					Vectors.Add(new VCurve(8.2,31.0,3.5,18.4));
					Vectors.Add(new VCurve(6.6,20.8,-0.5,8.0));
					Vectors.Add(new VCurve(9.6,7.7,0.4,11.8));
					Vectors.Add(new VCurve(21.0,10.1,4.5,11.3));
					Vectors.Add(new VCurve(32.4,17.5,-10.0,5.2));
					Vectors.Add(new VCurve(51.0,15.4,-1.8,5.9));
					Vectors.Add(new VCurve(67.8,17.3,2.2,6.0));
					Vectors.Add(new VCurve(79.0,10.0,9.6,5.3));
					Vectors.Add(new VCurve(90.4,7.7,-4.3,11.2));
					Vectors.Add(new VCurve(93.4,20.8,-0.4,11.8));
					Vectors.Add(new VCurve(91.8,30.9,0.5,8.1));
					Vectors.Add(new VCurve(100.0,54.8,-3.5,18.3));
					Vectors.Add(new VClose());
				break; 
			}
			return Vectors;
		}
	 	
		/// <summary>
		/// Matches the cases 0 to 3.
		/// </summary>
		public override int Count
		{
            get { return 4; }
		}
	}
}
