/*
 * Describes a gender icon as two closed outlines on a 0–100 grid. Index 0 is the outer edge of a
 * ring with a vertical shaft that rises to an arrowhead at the top and carries a crossbar. Index 1
 * is the circle inside the ring. Each Vectors call returns a new list for one index, and Count
 * gives how many indexes have outlines.
 */
using System.Collections.Generic;
namespace SolbeRia.Art.VSymbols
{
	//PATH
	public class MarsStrokeVSymbol : AVSymbol
	{
		public override SymbolCategories Category{get{ return SymbolCategories.GenderIcons;}}
		public override Symbols Name{get{return Symbols.MarsStrokeV;}}
		/// <summary>
		/// An Index outside 0 and 1 matches no case and returns an empty list.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> Elements = new List<IVElement>();
			switch(Index)
			{
				case 0:
					// The path starts where the ring meets the shaft's right edge and runs
					// clockwise on screen round the ring to 46.7,35.6, the left edge. The shaft is
					// 7.1 wide (53.8 − 46.7) and centred near x 50.3, where the arrowhead tip
					// sits.
					Elements.Add(new VMove(53.8,35.6));
					Elements.Add(new VCurve(74,46,-0.2,19));
					Elements.Add(new VCurve(82.2,67.3,-0.1,19.2));
					Elements.Add(new VCurve(77.3,84.2,0.5,14.4));
					Elements.Add(new VCurve(64.3,96,-0.3,14.3));
					Elements.Add(new VCurve(46.6,98.9,-0.8,14.6));
					Elements.Add(new VCurve(33,94.1,-0.1,11.8));
					Elements.Add(new VCurve(23,83.7,-0.1,11.5));
					Elements.Add(new VCurve(18.5,69.9,0,11.8));
					Elements.Add(new VCurve(21.4,53.7,0.7,13.2));
					Elements.Add(new VCurve(31.7,41.3,0.4,13));
					Elements.Add(new VCurve(46.7,35.6,-0.3,13.2));
					// This is the left arm of the crossbar, between y 21.3 and 28.3, reaching out
					// to x 36.1.
					Elements.Add(new VLine(46.7,28.3));
					Elements.Add(new VLine(37.9,28.3));
					Elements.Add(new VCurve(36.6,27.8,2.8,20.7));
					Elements.Add(new VCurve(36.1,26.6,-2.8,20.7));
					Elements.Add(new VLine(36.1,23));
					Elements.Add(new VCurve(36.6,21.7,2.8,20.7));
					Elements.Add(new VCurve(37.9,21.3,-2.8,20.7));
					Elements.Add(new VLine(46.7,21.3));
					// This is the arrowhead: the left barb, the rounded tip at 50.3,0, then the
					// right barb, before the path comes back down the shaft's right edge at x
					// 53.8.
					Elements.Add(new VLine(46.7,12.1));
					Elements.Add(new VLine(41.6,17.2));
					Elements.Add(new VCurve(40.4,17.7,1,19.2));
					Elements.Add(new VCurve(39.2,17.2,0.6,20.7));
					Elements.Add(new VLine(36.6,14.7));
					Elements.Add(new VCurve(36.1,13.4,-0.6,20.7));
					Elements.Add(new VCurve(36.6,12.2,-1,19.2));
					Elements.Add(new VLine(47.8,1.1));
					Elements.Add(new VCurve(50.3,0,1,20.7));
					Elements.Add(new VCurve(52.8,1.1,-1,20.7));
					Elements.Add(new VLine(63.9,12.2));
					Elements.Add(new VCurve(64.4,13.4,1,19.2));
					Elements.Add(new VCurve(63.9,14.7,0.6,20.7));
					Elements.Add(new VLine(61.4,17.2));
					Elements.Add(new VCurve(60.2,17.7,-0.6,20.7));
					Elements.Add(new VCurve(58.9,17.2,-1,19.2));
					Elements.Add(new VLine(53.8,12.1));
					Elements.Add(new VLine(53.8,21.3));
					// This is the right arm of the crossbar, reaching x 64.4. Its centre with the
					// left arm's 36.1 is 50.25, so the two arms sit evenly about the shaft.
					Elements.Add(new VLine(62.7,21.3));
					Elements.Add(new VCurve(63.9,21.7,2.8,20.7));
					Elements.Add(new VCurve(64.4,23,-2.8,20.7));
					Elements.Add(new VLine(64.4,26.6));
					Elements.Add(new VCurve(63.9,27.8,2.8,20.7));
					Elements.Add(new VCurve(62.7,28.3,-2.8,20.7));
					Elements.Add(new VLine(53.8,28.3));
					Elements.Add(new VLine(53.8,35.6));
					Elements.Add(new VClose());
					break;
				case 1:
					// This circle is centred at 50.3,67.3 with radius 24.8 (92.1 − 67.3 and 75.1 −
					// 50.3). It is traced bottom, right, top, left, opposite to the ring in index
					// 0, so if both are filled together the disc stays open under either fill
					// rule.
					Elements.Add(new VMove(50.3,92.1));
					Elements.Add(new VCurve(67.8,84.8,-0.2,-20.7));
					Elements.Add(new VCurve(75.1,67.3,0.2,-20.7));
					Elements.Add(new VCurve(67.8,49.8,-0.2,-20.7));
					Elements.Add(new VCurve(50.3,42.5,0.2,-20.7));
					Elements.Add(new VCurve(32.8,49.8,-0.2,-20.7));
					Elements.Add(new VCurve(25.5,67.3,0.2,-20.7));
					Elements.Add(new VCurve(32.8,84.8,-0.2,-20.7));
					Elements.Add(new VCurve(50.3,92.1,0.2,-20.7));
					Elements.Add(new VClose());
					break;
			}
			return Elements;
		}
		/// <summary>
		/// This equals the number of case labels in Vectors.
		/// </summary>
		public override int Count{get{return 2;}}
	}
}
