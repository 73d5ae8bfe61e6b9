/*
 * Supplies a video-player icon as three separate closed sub-paths on a 0 to 100 grid, each
 * returned by its own index. A caller reads Count, which is 3, and asks Vectors for indices 0, 1
 * and 2 in turn. Index 0 is the inner shape, index 1 a circle of radius about 35.4, and index 2 a
 * circle of radius 50, all centred on (50, 50). Options is never read, and each call builds a new
 * list.
 */
using SolbeRia.Art;
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{

	/// <summary>
	/// Overrides only Category, Name, Vectors and Count of AVSymbol.
	/// </summary>
	public class PlayCircleOSymbol : AVSymbol
	{ 
		///<summary>Symbol Category </summary>
		public override SymbolCategories Category
		{
			get
			{
				return SymbolCategories.VideoPlayerIcons;
			}
		}

		///<summary>Symbol Name</summary>
		public override Symbols Name
		{
			get
			{
				return Symbols.PlayCircleO;
			}
		}
	
		/// <summary>
		/// Returns list of Vector Elements
		/// </summary>
		/// <param name="Index">Index of Element</param>
		/// <param name="Options">Icon Element Options</param>
		public override System.Collections.Generic.List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
		      List<IVElement> vElements = new List<IVElement>();
			// The branches are independent ifs with distinct values, so at most one runs and any
			// index outside 0 to 2 returns an empty list. Index 0 spans x from 33.3 to 77.1 and y
			// from 25.5 to 75.
			if (Index == 0) {
				vElements.Add(new VMove(77.1, 50));
				vElements.Add(new VCurve(75, 53.6, 0.3, 29.2));
				vElements.Add(new VLine(39.6, 74.4));
				vElements.Add(new VCurve(37.5, 75, 0.8, 13.8));
				vElements.Add(new VCurve(35.4, 74.5, -2.9, 11.8));
				vElements.Add(new VCurve(33.3, 70.8, 0.2, 28.5));
				vElements.Add(new VLine(33.3, 29.2));
				vElements.Add(new VCurve(35.4, 25.5, -0.2, 28.5));
				vElements.Add(new VCurve(39.6, 25.6, 1.1, 28.9));
				vElements.Add(new VLine(75, 46.4));
				vElements.Add(new VCurve(77.1, 50, -0.3, 29.2));
				vElements.Add(new VClose());
			}
			// The points (85.4, 50), (50, 14.6), (14.6, 50) and (50, 85.4) each lie 35.4 from (50,
			// 50). The curves repeat the pattern of index 2, except that the fourth argument is
			// negated.
			if (Index == 1) {
				vElements.Add(new VMove(85.4, 50));
				vElements.Add(new VCurve(80.7, 32.2, 0.6, -13.5));
				vElements.Add(new VCurve(67.8, 19.3, 0, -13.1));
				vElements.Add(new VCurve(50, 14.6, -0.6, -13.5));
				vElements.Add(new VCurve(32.2, 19.3, 0.6, -13.5));
				vElements.Add(new VCurve(19.3, 32.2, 0, -13.1));
				vElements.Add(new VCurve(14.6, 50, -0.6, -13.5));
				vElements.Add(new VCurve(19.3, 67.8, 0.6, -13.5));
				vElements.Add(new VCurve(32.2, 80.7, 0, -13.1));
				vElements.Add(new VCurve(50, 85.4, -0.6, -13.5));
				vElements.Add(new VCurve(67.8, 80.7, 0.6, -13.5));
				vElements.Add(new VCurve(80.7, 67.8, 0, -13.1));
				vElements.Add(new VCurve(85.4, 50, -0.6, -13.5));
				vElements.Add(new VClose());
			}
			// The circle of radius 50 that touches all four edges of the grid. It uses the same
			// entries as index 1 of PlusCircleSymbol.
			if (Index == 2) {
				vElements.Add(new VMove(100, 50));
				vElements.Add(new VCurve(93.3, 75.1, 0.6, 13.5));
				vElements.Add(new VCurve(75.1, 93.3, 0, 13.1));
				vElements.Add(new VCurve(50, 100, -0.6, 13.5));
				vElements.Add(new VCurve(24.9, 93.3, 0.6, 13.5));
				vElements.Add(new VCurve(6.7, 75.1, 0, 13.1));
				vElements.Add(new VCurve(0, 50, -0.6, 13.5));
				vElements.Add(new VCurve(6.7, 24.9, 0.6, 13.5));
				vElements.Add(new VCurve(24.9, 6.7, 0, 13.1));
				vElements.Add(new VCurve(50, 0, -0.6, 13.5));
				vElements.Add(new VCurve(75.1, 6.7, 0.6, 13.5));
				vElements.Add(new VCurve(93.3, 24.9, 0, 13.1));
				vElements.Add(new VCurve(100, 50, -0.6, 13.5));
				vElements.Add(new VClose());
			}

			// Holds one sub-path for a valid index, otherwise nothing.
			return vElements;
		}

		/// <summary>
		/// Count
		/// </summary>
		public override int Count
		{
			get {
				// Must equal the three branches in Vectors. Adding a sub-path needs both a new
				// branch and a higher count.
				return 3;
			}
		}

		/// <summary>
		/// Constructor for Symbol
		/// </summary>
		public PlayCircleOSymbol()
		{

		}
	}

}
