/*
 * Builds an icon from four closed paths on a 0 to 100 grid: a vertical band, two loops above it,
 * and an outer contour around them all. Vectors returns a fresh list for indices 0 to 3 and an
 * empty list for any other index, which matches the four reported by Count.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class GiftSymbol:AVSymbol
    {
		public override SymbolCategories Category
		{
			get { return SymbolCategories.MiscIcons; } 
		}


		public override Symbols Name
		{
            get { return Symbols.Gift;}
		}

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> Vectors =   new List<IVElement>();

		 	// Cases 1 and 2 mirror each other under x → 100 − x: 30.7 ↔ 69.3, 43.4 ↔ 56.6 and 24.5
		 	// ↔ 75.5. Changing one loop means changing the other to match.
		 	switch(Index)
			{
				// Vertical band 20.8 wide, from x = 39.6 to 60.4, running from y = 35.4 down to
				// rounded corners that meet at y = 85.4. Each straight side is split at 78.4 and
				// 47.9.
				case 0:
					Vectors.Add(new VMove(60.4,82.0));
					Vectors.Add(new VLine(60.4,78.4));
					Vectors.Add(new VLine(60.4,47.9));
					Vectors.Add(new VLine(60.4,35.4));
					Vectors.Add(new VLine(39.6,35.4));
					Vectors.Add(new VLine(39.6,47.9));
					Vectors.Add(new VLine(39.6,78.4));
					Vectors.Add(new VLine(39.6,82.0));
					Vectors.Add(new VCurve(40.8,84.5,3.3,-24.9));
					Vectors.Add(new VCurve(43.8,85.4,-6.0,-16.4));
					Vectors.Add(new VLine(56.2,85.4));
					Vectors.Add(new VCurve(59.2,84.5,6.0,-16.4));
					Vectors.Add(new VCurve(60.4,82.0,-3.3,-24.9));
					Vectors.Add(new VClose());
				break;
				// Left loop whose outer edge reaches x = 24.5. Its flat base at y = 27.1 ends at x
				// = 43.4, close to the centre line.
				case 1:
					Vectors.Add(new VMove(30.7,27.1));
					Vectors.Add(new VLine(43.4,27.1));
					Vectors.Add(new VLine(35.2,16.6));
					Vectors.Add(new VCurve(30.7,14.6,-1.9,-23.3));
					Vectors.Add(new VCurve(26.3,16.4,0.3,-20.7));
					Vectors.Add(new VCurve(24.5,20.8,-0.3,-20.7));
					Vectors.Add(new VCurve(26.3,25.3,0.3,-20.7));
					Vectors.Add(new VCurve(30.7,27.1,-0.3,-20.7));
					Vectors.Add(new VClose());
				break;
				case 2:
					Vectors.Add(new VMove(75.5,20.8));
					Vectors.Add(new VCurve(73.7,16.4,0.3,-20.7));
					Vectors.Add(new VCurve(69.3,14.6,-0.3,-20.7));
					Vectors.Add(new VCurve(64.8,16.6,1.9,-23.3));
					Vectors.Add(new VLine(56.6,27.1));
					Vectors.Add(new VLine(69.3,27.1));
					Vectors.Add(new VCurve(73.7,25.3,0.3,-20.7));
					Vectors.Add(new VCurve(75.5,20.8,-0.3,-20.7));
					Vectors.Add(new VClose());
				break;
				// Outer contour. A full-width strip runs from y = 35.4 to 60.4 across 0 to 100.
				// Below it, the body narrows to 8.3–91.7 and reaches y = 93.7. Above the strip,
				// the outline rises around both loops and dips to (50, 22.0) between them.
				case 3:
					Vectors.Add(new VMove(100.0,37.5));
					Vectors.Add(new VLine(100.0,58.3));
					Vectors.Add(new VCurve(99.4,59.8,2.8,20.7));
					Vectors.Add(new VCurve(97.9,60.4,-2.8,20.7));
					Vectors.Add(new VLine(91.7,60.4));
					Vectors.Add(new VLine(91.7,87.5));
					Vectors.Add(new VCurve(89.8,91.9,0.3,20.7));
					Vectors.Add(new VCurve(85.4,93.7,-0.3,20.7));
					Vectors.Add(new VLine(14.6,93.7));
					Vectors.Add(new VCurve(10.2,91.9,0.3,20.7));
					Vectors.Add(new VCurve(8.3,87.5,-0.3,20.7));
					Vectors.Add(new VLine(8.3,60.4));
					Vectors.Add(new VLine(2.1,60.4));
					Vectors.Add(new VCurve(0.6,59.8,2.8,20.7));
					Vectors.Add(new VCurve(0.0,58.3,-2.8,20.7));
					Vectors.Add(new VLine(0.0,37.5));
					Vectors.Add(new VCurve(0.6,36.0,2.8,20.7));
					Vectors.Add(new VCurve(2.1,35.4,-2.8,20.7));
					Vectors.Add(new VLine(30.7,35.4));
					Vectors.Add(new VCurve(20.4,31.2,0.1,20.7));
					Vectors.Add(new VCurve(16.1,20.8,-0.1,20.7));
					Vectors.Add(new VCurve(20.4,10.5,0.1,20.7));
					Vectors.Add(new VCurve(30.7,6.2,-0.1,20.7));
					Vectors.Add(new VCurve(41.7,11.3,2.6,24.1));
					Vectors.Add(new VLine(50.0,22.0));
					Vectors.Add(new VLine(58.3,11.3));
					Vectors.Add(new VCurve(69.3,6.2,-2.6,24.1));
					Vectors.Add(new VCurve(79.6,10.5,0.1,20.7));
					Vectors.Add(new VCurve(83.9,20.8,-0.1,20.7));
					Vectors.Add(new VCurve(79.6,31.2,0.1,20.7));
					Vectors.Add(new VCurve(69.3,35.4,-0.1,20.7));
					Vectors.Add(new VLine(97.9,35.4));
					Vectors.Add(new VCurve(99.4,36.0,2.8,20.7));
					Vectors.Add(new VCurve(100.0,37.5,-2.8,20.7));
					Vectors.Add(new VClose());
				break; 
			}
			return Vectors;
		}
	 	
		/// <summary>
		/// Equals the number of cases, 0 to 3.
		/// </summary>
		public override int Count
		{
            get { return 4; }
		}
	}
}
