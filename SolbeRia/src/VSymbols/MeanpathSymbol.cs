/*
 * Describes a brand icon as four closed outlines on a 0–100 grid. Index 3 is a rounded square
 * filling the grid, index 1 is a three-legged letter on the left, and index 2 is a letter with a
 * stem dropping to y 73.2 and a bowl on the right. Index 0 is the small rounded rectangle inside
 * that bowl. Vectors builds a new list for one index, and Count gives how many indexes exist. The
 * letters turn the opposite way to the square while the inner rectangle turns like it, so if all
 * four are filled as one path, the letters show as gaps and the bowl's inside is filled again
 * under either rule.
 */
using System.Collections.Generic;
namespace SolbeRia.Art.VSymbols
{
	//PATH
	public class MeanpathSymbol : AVSymbol
	{
		public override SymbolCategories Category{get{ return SymbolCategories.BrandIcons;}}
		public override Symbols Name{get{return Symbols.Meanpath;}}
		/// <summary>
		/// An Index below 0 or above 3 returns an empty list.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> Elements = new List<IVElement>();
			switch(Index)
			{
				case 0:
					// This rectangle spans x 65.5–85.4 and y 43.1–57.3, inside the bowl of index 2
					// (x 59.1–91.8, y 37.5–62.9), and is traced clockwise on screen.
					Elements.Add(new VMove(85.4,46.5));
					Elements.Add(new VLine(85.4,53.9));
					Elements.Add(new VCurve(84.5,56.4,6.1,19.9));
					Elements.Add(new VCurve(82,57.3,-6.2,21));
					Elements.Add(new VLine(68.9,57.3));
					Elements.Add(new VCurve(66.4,56.4,5.6,20.5));
					Elements.Add(new VCurve(65.5,53.9,-5.6,20.5));
					Elements.Add(new VLine(65.5,46.5));
					Elements.Add(new VCurve(66.4,44,5.6,20.5));
					Elements.Add(new VCurve(68.9,43.1,-5.6,20.5));
					Elements.Add(new VLine(82,43.1));
					Elements.Add(new VCurve(84.5,44,6.2,21));
					Elements.Add(new VCurve(85.4,46.5,-6.1,19.9));
					Elements.Add(new VClose());
					break;
				case 1:
					// The path runs counterclockwise on screen: up the right leg, left along the
					// top, down at x 8.5, then along the bottom, rounding each leg end between two
					// short curves.
					Elements.Add(new VMove(53.5,61.5));
					Elements.Add(new VLine(53.5,45.2));
					Elements.Add(new VCurve(51.3,39.6,4.2,-20.6));
					Elements.Add(new VCurve(45.8,37.5,-4.2,-20.6));
					Elements.Add(new VLine(37.1,37.5));
					// The top edge dips down to y 40.9 over the middle leg, centred at x 30.9,
					// between the leg's edges at 27.7 and 34.
					Elements.Add(new VCurve(30.9,40.9,4.8,-29.7));
					Elements.Add(new VCurve(24.6,37.5,-4.8,-29.7));
					Elements.Add(new VLine(16.1,37.5));
					Elements.Add(new VCurve(10.6,39.6,4.2,-20.6));
					Elements.Add(new VCurve(8.5,45.2,-4.2,-20.6));
					Elements.Add(new VLine(8.5,61.5));
					// The legs sit at x 8.5–14.8, 27.7–34 and 47.1–53.5, and the arches between
					// them reach up to y 43.1.
					Elements.Add(new VCurve(9.8,62.9,2.3,-49.9));
					Elements.Add(new VLine(13.4,62.9));
					Elements.Add(new VCurve(14.8,61.5,0,-50));
					Elements.Add(new VLine(14.8,46.5));
					Elements.Add(new VCurve(15.7,44,6.1,19.9));
					Elements.Add(new VCurve(18.2,43.1,-7.4,20.9));
					Elements.Add(new VLine(24.3,43.1));
					Elements.Add(new VCurve(26.8,44,5.6,20.5));
					Elements.Add(new VCurve(27.7,46.5,-5.6,20.5));
					Elements.Add(new VLine(27.7,61.5));
					Elements.Add(new VCurve(29.1,62.9,2.3,-49.9));
					Elements.Add(new VLine(32.6,62.9));
					Elements.Add(new VCurve(34,61.5,0,-50));
					Elements.Add(new VLine(34,46.5));
					Elements.Add(new VCurve(35,44,5.6,20.5));
					Elements.Add(new VCurve(37.4,43.1,-5.6,20.5));
					Elements.Add(new VLine(43.8,43.1));
					Elements.Add(new VCurve(46.2,44,6.2,21));
					Elements.Add(new VCurve(47.1,46.5,-6.1,19.9));
					Elements.Add(new VLine(47.1,61.5));
					Elements.Add(new VCurve(48.5,62.9,0,-50));
					Elements.Add(new VLine(52.1,62.9));
					Elements.Add(new VCurve(53.5,61.5,-2.3,-49.9));
					Elements.Add(new VClose());
					break;
				case 2:
					// The path runs counterclockwise on screen: up the bowl's right side from y
					// 55.2 to 45.2, across the top, then down the stem at x 59.1 to 71.9 before
					// the stem's rounded foot.
					Elements.Add(new VMove(91.8,55.2));
					Elements.Add(new VLine(91.8,45.2));
					Elements.Add(new VCurve(89.6,39.6,4,-20.8));
					Elements.Add(new VCurve(84,37.5,-3.9,-20.4));
					Elements.Add(new VLine(66.9,37.5));
					Elements.Add(new VCurve(61.3,39.6,3.9,-20.4));
					Elements.Add(new VCurve(59.1,45.2,-4,-20.8));
					Elements.Add(new VLine(59.1,71.9));
					Elements.Add(new VCurve(60.5,73.2,-2.3,-49.9));
					Elements.Add(new VLine(64.1,73.2));
					Elements.Add(new VCurve(65.5,71.9,0,-50));
					// The path goes back up the stem's right edge to 60.2, where a curve joins the
					// bowl's underside at y 62.9.
					Elements.Add(new VLine(65.5,60.2));
					Elements.Add(new VCurve(71.6,62.9,-5.9,-25));
					Elements.Add(new VLine(84,62.9));
					Elements.Add(new VCurve(89.6,60.8,3.9,-20.4));
					Elements.Add(new VCurve(91.8,55.2,-4,-20.8));
					Elements.Add(new VClose());
					break;
				case 3:
					// Each corner curve of this rounded square starts and ends 15.1 from its
					// corner, for example from 100,84.9 to 84.9,100. It is traced clockwise on
					// screen, like index 0.
					Elements.Add(new VMove(100,15.1));
					Elements.Add(new VLine(100,84.9));
					Elements.Add(new VCurve(95.6,95.6,-0.1,20.7));
					Elements.Add(new VCurve(84.9,100,0.1,20.7));
					Elements.Add(new VLine(15.1,100));
					Elements.Add(new VCurve(4.4,95.6,-0.1,20.7));
					Elements.Add(new VCurve(0,84.9,0.1,20.7));
					Elements.Add(new VLine(0,15.1));
					Elements.Add(new VCurve(4.4,4.4,-0.1,20.7));
					Elements.Add(new VCurve(15.1,0,0.1,20.7));
					Elements.Add(new VLine(84.9,0));
					Elements.Add(new VCurve(95.6,4.4,-0.1,20.7));
					Elements.Add(new VCurve(100,15.1,0.1,20.7));
					Elements.Add(new VClose());
					break;
			}
			return Elements;
		}
		/// <summary>
		/// This matches the four case labels in Vectors.
		/// </summary>
		public override int Count{get{return 4;}}
	}
}
