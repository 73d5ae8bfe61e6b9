/*
 * Describes the plain form of the gender icon in MarsStrokeSymbol on a 0–100 grid. Index 0 is a
 * ring with a diagonal arrow to the upper right, and index 1 is the circle inside it. Vectors
 * returns a newly built list of move, line and curve elements for one index, closed at the end,
 * and Count tells how many indexes exist.
 */
using System.Collections.Generic;
namespace SolbeRia.Art.VSymbols
{
	//PATH
	public class MarsSymbol : AVSymbol
	{
		public override SymbolCategories Category{get{ return SymbolCategories.GenderIcons;}}
		public override Symbols Name{get{return Symbols.Mars;}}
		/// <summary>
		/// An Index other than 0 or 1 yields an empty list, because the switch has no default.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> Elements = new List<IVElement>();
			switch(Index)
			{
				case 0:
					Elements.Add(new VMove(71.6,1.8));
					Elements.Add(new VCurve(72.1,0.5,2.8,20.7));
					Elements.Add(new VCurve(73.4,0,-2.8,20.7));
					Elements.Add(new VLine(96.5,0));
					Elements.Add(new VCurve(98.9,1.1,-1,20.7));
					Elements.Add(new VCurve(100,3.5,1,20.7));
					Elements.Add(new VLine(100,26.6));
					Elements.Add(new VCurve(99.5,27.9,2.8,20.7));
					Elements.Add(new VCurve(98.2,28.4,-2.8,20.7));
					Elements.Add(new VLine(94.7,28.4));
					Elements.Add(new VCurve(93.4,27.9,2.8,20.7));
					Elements.Add(new VCurve(92.9,26.6,-2.8,20.7));
					// The shaft edges here run straight along the diagonals 92.9,12.1 → 69.7,35.3
					// and 64.7,30.3 → 87.9,7.1. These are the same lines that MarsStrokeSymbol
					// interrupts with crossbar detours.
					Elements.Add(new VLine(92.9,12.1));
					Elements.Add(new VLine(69.7,35.3));
					// The path goes clockwise on screen round the ring, right side first, and
					// rejoins the shaft at 64.7,30.3.
					Elements.Add(new VCurve(76.9,48.4,-0.7,9.8));
					Elements.Add(new VCurve(78.6,63.8,-1,10));
					Elements.Add(new VCurve(67.5,87.6,-0.4,18));
					Elements.Add(new VCurve(43.7,99.1,0.3,18));
					Elements.Add(new VCurve(26.3,96.9,0.4,11.8));
					Elements.Add(new VCurve(12.1,87.9,2,10.8));
					Elements.Add(new VCurve(3.1,73.7,-2,10.8));
					Elements.Add(new VCurve(0.9,56.3,-0.4,11.8));
					Elements.Add(new VCurve(12.4,32.5,-0.3,18));
					Elements.Add(new VCurve(36.2,21.4,0.4,18));
					Elements.Add(new VCurve(51.6,23.1,1,10));
					Elements.Add(new VCurve(64.7,30.3,0.7,9.8));
					Elements.Add(new VLine(87.9,7.1));
					Elements.Add(new VLine(73.4,7.1));
					Elements.Add(new VCurve(72.1,6.6,2.8,20.7));
					Elements.Add(new VCurve(71.6,5.3,-2.8,20.7));
					Elements.Add(new VLine(71.6,1.8));
					Elements.Add(new VClose());
					break;
				case 1:
					// These are the same points as index 1 of MarsStrokeSymbol, but the path
					// starts at the bottom, 39.7,92.2. It turns opposite to the ring, so when
					// filled as one path with index 0 the disc stays open.
					Elements.Add(new VMove(39.7,92.2));
					Elements.Add(new VCurve(52.1,89.7,0.3,-10.2));
					Elements.Add(new VCurve(62.3,82.9,1.4,-9.7));
					Elements.Add(new VCurve(69.1,72.7,-1.4,-9.7));
					Elements.Add(new VCurve(71.6,60.3,-0.3,-10.2));
					Elements.Add(new VCurve(69.1,47.9,0.3,-10.2));
					Elements.Add(new VCurve(62.3,37.7,1.4,-9.7));
					Elements.Add(new VCurve(52.1,30.9,-1.4,-9.7));
					Elements.Add(new VCurve(39.7,28.4,-0.3,-10.2));
					Elements.Add(new VCurve(27.3,30.9,0.3,-10.2));
					Elements.Add(new VCurve(17.1,37.7,1.4,-9.7));
					Elements.Add(new VCurve(10.3,47.9,-1.4,-9.7));
					Elements.Add(new VCurve(7.8,60.3,-0.3,-10.2));
					Elements.Add(new VCurve(10.3,72.7,0.3,-10.2));
					Elements.Add(new VCurve(17.1,82.9,1.4,-9.7));
					Elements.Add(new VCurve(27.3,89.7,-1.4,-9.7));
					Elements.Add(new VCurve(39.7,92.2,-0.3,-10.2));
					Elements.Add(new VClose());
					break;
			}
			return Elements;
		}
		/// <summary>
		/// This matches the two case labels in Vectors.
		/// </summary>
		public override int Count{get{return 2;}}
	}
}
