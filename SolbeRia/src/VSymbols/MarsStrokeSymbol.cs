/*
 * Describes a gender icon as two closed outlines on a 0–100 grid. Index 0 is the outer edge of a
 * ring with a diagonal arrow to the upper right and a short crossbar across the arrow's shaft.
 * Index 1 is the circle inside the ring. Vectors builds a fresh list of move, line and curve
 * elements for the requested index and ends it with a close element, and Count reports how many
 * indexes have outlines.
 */
using System.Collections.Generic;
namespace SolbeRia.Art.VSymbols
{
	//PATH
	public class MarsStrokeSymbol : AVSymbol
	{
		public override SymbolCategories Category{get{ return SymbolCategories.GenderIcons;}}
		public override Symbols Name{get{return Symbols.MarsStroke;}}
		/// <summary>
		/// The switch has no default case, so an Index other than 0 or 1 falls through and returns
		/// an empty list rather than throwing.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> Elements = new List<IVElement>();
			switch(Index)
			{
				case 0:
					Elements.Add(new VMove(96.5,0));
					Elements.Add(new VCurve(98.9,1.1,-1,20.7));
					Elements.Add(new VCurve(100,3.5,1,20.7));
					Elements.Add(new VLine(100,26.6));
					Elements.Add(new VCurve(99.5,27.9,2.8,20.7));
					Elements.Add(new VCurve(98.2,28.4,-2.8,20.7));
					Elements.Add(new VLine(94.7,28.4));
					Elements.Add(new VCurve(93.4,27.9,2.8,20.7));
					Elements.Add(new VCurve(92.9,26.6,-2.8,20.7));
					Elements.Add(new VLine(92.9,12.1));
					// This detour is the crossbar. The shaft edge runs along the diagonal from
					// 92.9,12.1 to 69.7,35.3. The path leaves that line at 80.2,24.8, goes out to
					// 88.9,33.5, and comes back onto it at 75.2,29.8 before going on.
					Elements.Add(new VLine(80.2,24.8));
					Elements.Add(new VLine(88.9,33.5));
					Elements.Add(new VCurve(89.4,34.7,1,19.2));
					Elements.Add(new VCurve(88.9,36,0.6,20.7));
					Elements.Add(new VLine(86.3,38.5));
					Elements.Add(new VCurve(85.1,39,-0.6,20.7));
					Elements.Add(new VCurve(83.8,38.5,-1,19.2));
					Elements.Add(new VLine(75.2,29.8));
					Elements.Add(new VLine(69.7,35.3));
					// From here the path goes round the ring clockwise on screen (right, bottom,
					// left, top) until 64.7,30.3, where it rejoins the shaft.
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
					// This is the other shaft edge, running toward 87.9,7.1, with the crossbar's
					// second arm bulging out between 70.1,24.8 and 75.2,19.8.
					Elements.Add(new VLine(70.1,24.8));
					Elements.Add(new VLine(61.5,16.2));
					Elements.Add(new VCurve(61,14.9,1,19.2));
					Elements.Add(new VCurve(61.5,13.7,0.6,20.7));
					Elements.Add(new VLine(64,11.1));
					Elements.Add(new VCurve(65.3,10.6,-0.6,20.7));
					Elements.Add(new VCurve(66.5,11.1,-1,19.2));
					Elements.Add(new VLine(75.2,19.8));
					Elements.Add(new VLine(87.9,7.1));
					Elements.Add(new VLine(73.4,7.1));
					Elements.Add(new VCurve(72.1,6.6,2.8,20.7));
					Elements.Add(new VCurve(71.6,5.3,-2.8,20.7));
					Elements.Add(new VLine(71.6,1.8));
					Elements.Add(new VCurve(72.1,0.5,2.8,20.7));
					Elements.Add(new VCurve(73.4,0,-2.8,20.7));
					// The path ends exactly on the start point 96.5,0 before the close.
					Elements.Add(new VLine(96.5,0));
					Elements.Add(new VClose());
					break;
				case 1:
					// This is the same circle as in MarsSymbol, with radius 31.9 (71.6 − 39.7 and
					// 92.2 − 60.3), traced right, top, left, bottom. That is the opposite turn to
					// the ring in index 0, so if both are filled as one path the disc stays open
					// under either the nonzero or the even-odd rule.
					Elements.Add(new VMove(71.6,60.3));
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
					Elements.Add(new VCurve(52.1,89.7,0.3,-10.2));
					Elements.Add(new VCurve(62.3,82.9,1.4,-9.7));
					Elements.Add(new VCurve(69.1,72.7,-1.4,-9.7));
					Elements.Add(new VCurve(71.6,60.3,-0.3,-10.2));
					Elements.Add(new VClose());
					break;
			}
			return Elements;
		}
		/// <summary>
		/// This matches the two case labels in Vectors and changes with them.
		/// </summary>
		public override int Count{get{return 2;}}
	}
}
