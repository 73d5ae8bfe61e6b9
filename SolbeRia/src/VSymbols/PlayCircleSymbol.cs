/*
 * Supplies a video-player icon as two closed sub-paths on a 0 to 100 grid. Index 0 is the full
 * circle of radius 50 and index 1 is the inner shape. A caller reads Count, which is 2, and asks
 * Vectors for each index. Options is not read, and each call returns a new list.
 */
using SolbeRia.Art;
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{

	/// <summary>
	/// Overrides Category, Name, Vectors and Count; the rest comes from AVSymbol.
	/// </summary>
	public class PlayCircleSymbol : AVSymbol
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
				return Symbols.PlayCircle;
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
			// Circle of radius 50 starting at the top point (50, 0). It has the same points as
			// index 2 of PlayCircleOSymbol, begun at a different place.
			if (Index == 0) {
				vElements.Add(new VMove(50, 0));
				vElements.Add(new VCurve(75.1, 6.7, 0.6, 13.5));
				vElements.Add(new VCurve(93.3, 24.9, 0, 13.1));
				vElements.Add(new VCurve(100, 50, -0.6, 13.5));
				vElements.Add(new VCurve(93.3, 75.1, 0.6, 13.5));
				vElements.Add(new VCurve(75.1, 93.3, 0, 13.1));
				vElements.Add(new VCurve(50, 100, -0.6, 13.5));
				vElements.Add(new VCurve(24.9, 93.3, 0.6, 13.5));
				vElements.Add(new VCurve(6.7, 75.1, 0, 13.1));
				vElements.Add(new VCurve(0, 50, -0.6, 13.5));
				vElements.Add(new VCurve(6.7, 24.9, 0.6, 13.5));
				vElements.Add(new VCurve(24.9, 6.7, 0, 13.1));
				vElements.Add(new VCurve(50, 0, -0.6, 13.5));
				vElements.Add(new VClose());
			}
			// Uses the points of PlayCircleOSymbol's index 0 in reverse order, with the third and
			// fourth curve arguments negated. Unlike the other sub-paths, its last entry before
			// VClose, (39.6, 74.4), does not return to the start point (75, 53.6).
			if (Index == 1) {
				vElements.Add(new VMove(75, 53.6));
				vElements.Add(new VCurve(77.1, 50, -0.3, -29.2));
				vElements.Add(new VCurve(75, 46.4, 0.3, -29.2));
				vElements.Add(new VLine(39.6, 25.6));
				vElements.Add(new VCurve(35.4, 25.5, -1.1, -28.9));
				vElements.Add(new VCurve(33.3, 29.2, 0.2, -28.5));
				vElements.Add(new VLine(33.3, 70.8));
				vElements.Add(new VCurve(35.4, 74.5, -0.2, -28.5));
				vElements.Add(new VCurve(37.5, 75, 2.9, -11.8));
				vElements.Add(new VCurve(39.6, 74.4, -0.8, -13.8));
				vElements.Add(new VClose());
			}

			// Empty for any index other than 0 or 1.
			return vElements;
		}

		/// <summary>
		/// Count
		/// </summary>
		public override int Count
		{
			get {
				// Matches the two branches in Vectors.
				return 2;
			}
		}

		/// <summary>
		/// Constructor for Symbol
		/// </summary>
		public PlayCircleSymbol()
		{

		}
	}

}
