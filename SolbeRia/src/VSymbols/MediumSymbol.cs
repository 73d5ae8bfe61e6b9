/*
 * Describes a brand icon as one outline on a 0–100 grid: a capital M with serifs, spanning x 0–100
 * and y 10.4–89.6. Vectors returns it for index 0, and Count reports that one index.
 */
using System.Collections.Generic;
namespace SolbeRia.Art.VSymbols
{
	//PATH
	public class MediumSymbol : AVSymbol
	{
		public override SymbolCategories Category{get{ return SymbolCategories.BrandIcons;}}
		public override Symbols Name{get{return Symbols.Medium;}}
		/// <summary>
		/// Indexes other than 0 return an empty list.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> Elements = new List<IVElement>();
			switch(Index)
			{
				case 0:
					// The path starts at the bottom-right serif. The top and bottom serif bars are
					// both 11.7 tall (89.6 − 77.9 and 22.1 − 10.4).
					Elements.Add(new VMove(100,77.9));
					Elements.Add(new VLine(100,89.6));
					Elements.Add(new VLine(64.2,89.6));
					Elements.Add(new VLine(64.2,77.9));
					Elements.Add(new VLine(71.7,77.9));
					// The path climbs the inner edge of the right stem to y 26.2, then follows the
					// right diagonal down to the centre foot at y 89.6.
					Elements.Add(new VLine(71.7,26.2));
					Elements.Add(new VLine(71.3,26.2));
					Elements.Add(new VLine(53.8,89.6));
					Elements.Add(new VLine(40.2,89.6));
					Elements.Add(new VLine(22.9,26.2));
					Elements.Add(new VLine(22.5,26.2));
					Elements.Add(new VLine(22.5,77.9));
					Elements.Add(new VLine(30,77.9));
					Elements.Add(new VLine(30,89.6));
					Elements.Add(new VLine(0,89.6));
					Elements.Add(new VLine(0,77.9));
					Elements.Add(new VLine(3.9,77.9));
					Elements.Add(new VCurve(6.3,76.8,-9.5,-18.4));
					Elements.Add(new VCurve(7.5,74.7,14.3,-20.9));
					Elements.Add(new VLine(7.5,25.6));
					Elements.Add(new VCurve(6.3,23.3,-15.5,-19));
					Elements.Add(new VCurve(3.9,22.1,11.3,-19.8));
					Elements.Add(new VLine(0,22.1));
					Elements.Add(new VLine(0,10.4));
					Elements.Add(new VLine(37.5,10.4));
					// The notch between the diagonals bottoms out at x 49.8–50.2, y 56.2.
					Elements.Add(new VLine(49.8,56.2));
					Elements.Add(new VLine(50.2,56.2));
					Elements.Add(new VLine(62.6,10.4));
					Elements.Add(new VLine(100,10.4));
					Elements.Add(new VLine(100,22.1));
					Elements.Add(new VLine(96,22.1));
					Elements.Add(new VCurve(93.7,23.3,-14,-19.3));
					Elements.Add(new VCurve(92.5,25.6,15.5,-19));
					Elements.Add(new VLine(92.5,74.7));
					Elements.Add(new VCurve(93.7,76.8,-13.9,-20.7));
					Elements.Add(new VCurve(96,77.9,10.5,-18.5));
					Elements.Add(new VLine(100,77.9));
					Elements.Add(new VClose());
					break;
			}
			return Elements;
		}
		/// <summary>
		/// This matches the single case label in Vectors.
		/// </summary>
		public override int Count{get{return 1;}}
	}
}
