/*
 * Describes a one-outline icon on a 0–100 grid, shaped as a slanted letter with three legs.
 * Vectors returns the outline for index 0, and Count reports that single index.
 */
using System.Collections.Generic;
namespace SolbeRia.Art.VSymbols
{
	//PATH
	public class MaxcdnSymbol : AVSymbol
	{
		public override SymbolCategories Category{get{ return SymbolCategories.MedicalIcons;}}
		public override Symbols Name{get{return Symbols.Maxcdn;}}
		/// <summary>
		/// Any Index but 0 returns an empty list.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> Elements = new List<IVElement>();
			switch(Index)
			{
				case 0:
					Elements.Add(new VMove(98.8,43));
					// The three legs meet the baseline y 86.2, each 18.9 wide: 70.6–89.5, 35.1–54
					// and 0–18.9.
					Elements.Add(new VLine(89.5,86.2));
					Elements.Add(new VLine(70.6,86.2));
					Elements.Add(new VLine(80.7,39.1));
					Elements.Add(new VCurve(79.8,34.1,9.4,-24.9));
					Elements.Add(new VCurve(75.1,32.3,-8.3,-23.2));
					Elements.Add(new VLine(65.6,32.3));
					Elements.Add(new VLine(54,86.2));
					Elements.Add(new VLine(35.1,86.2));
					Elements.Add(new VLine(46.7,32.3));
					Elements.Add(new VLine(30.5,32.3));
					Elements.Add(new VLine(18.9,86.2));
					Elements.Add(new VLine(0,86.2));
					Elements.Add(new VLine(11.6,32.3));
					// The path climbs to the top-left corner, then runs along the top edge at y
					// 13.8 and back round the rounded right side.
					Elements.Add(new VLine(2.9,13.8));
					Elements.Add(new VLine(75.1,13.8));
					Elements.Add(new VCurve(85.9,16.1,1,10.9));
					Elements.Add(new VCurve(94.2,22.5,1,11.8));
					Elements.Add(new VCurve(98.8,32,-0.9,12));
					Elements.Add(new VCurve(98.8,43,-0.9,10.8));
					Elements.Add(new VClose());
					break;
			}
			return Elements;
		}
		public override int Count{get{return 1;}}
	}
}
