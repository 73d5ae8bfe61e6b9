/*
 * Supplies a form-control icon as two closed sub-paths on a 0 to 100 grid. Index 0 is a
 * plus-shaped outline and index 1 is a circle of radius 50 centred on (50, 50). A caller reads
 * Count, which is 2, and asks Vectors for each index. Options is never read, and each call builds
 * a new list.
 */
using SolbeRia.Art;
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{

	/// <summary>
	/// Overrides Category, Name, Vectors and Count of AVSymbol.
	/// </summary>
	public class PlusCircleSymbol : AVSymbol
	{ 
		///<summary>Symbol Category </summary>
		public override SymbolCategories Category
		{
			get
			{
				return SymbolCategories.FormControlIcons;
			}
		}

		///<summary>Symbol Name</summary>
		public override Symbols Name
		{
			get
			{
				return Symbols.PlusCircle;
			}
		}
	
		/// <summary>
		/// Returns list of Vector Elements
		/// </summary>
		/// <param name="Index">Index of Element</param>
		/// <param name="Options">Icon Element Options</param>
		public override System.Collections.Generic.List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
		      // A new list per call, so callers may modify it freely.
		      List<IVElement> vElements = new List<IVElement>();
			// The plus spans 20.8 to 79.2 along both axes. Each bar lies between 41.7 and 58.3,
			// giving a width of 16.6. Every corner is rounded by a pair of curves.
			if (Index == 0) {
				vElements.Add(new VMove(79.2, 54.2));
				vElements.Add(new VLine(79.2, 45.8));
				vElements.Add(new VCurve(77.9, 42.9, -1, -20.7));
				vElements.Add(new VCurve(75, 41.7, 1, -20.7));
				vElements.Add(new VLine(58.3, 41.7));
				vElements.Add(new VLine(58.3, 25));
				vElements.Add(new VCurve(57.1, 22.1, -1, -20.7));
				vElements.Add(new VCurve(54.2, 20.8, 1, -20.7));
				vElements.Add(new VLine(45.8, 20.8));
				vElements.Add(new VCurve(42.9, 22.1, -1, -20.7));
				vElements.Add(new VCurve(41.7, 25, 1, -20.7));
				vElements.Add(new VLine(41.7, 41.7));
				vElements.Add(new VLine(25, 41.7));
				vElements.Add(new VCurve(22.1, 42.9, -1, -20.7));
				vElements.Add(new VCurve(20.8, 45.8, 1, -20.7));
				vElements.Add(new VLine(20.8, 54.2));
				vElements.Add(new VCurve(22.1, 57.1, -1, -20.7));
				vElements.Add(new VCurve(25, 58.3, 1, -20.7));
				vElements.Add(new VLine(41.7, 58.3));
				vElements.Add(new VLine(41.7, 75));
				vElements.Add(new VCurve(42.9, 77.9, -1, -20.7));
				vElements.Add(new VCurve(45.8, 79.2, 1, -20.7));
				vElements.Add(new VLine(54.2, 79.2));
				vElements.Add(new VCurve(57.1, 77.9, -1, -20.7));
				vElements.Add(new VCurve(58.3, 75, 1, -20.7));
				vElements.Add(new VLine(58.3, 58.3));
				vElements.Add(new VLine(75, 58.3));
				vElements.Add(new VCurve(77.9, 57.1, -1, -20.7));
				vElements.Add(new VCurve(79.2, 54.2, 1, -20.7));
				vElements.Add(new VClose());
			}
			// The outer circle reaches every edge of the grid. It has the same entries as index 2
			// of PlayCircleOSymbol.
			if (Index == 1) {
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

			// Holds the plus for index 0, the circle for index 1, and nothing for any other index.
			return vElements;
		}

		/// <summary>
		/// Count
		/// </summary>
		public override int Count
		{
			get {
				// Must match the two branches in Vectors. A third sub-path would need both a new
				// branch and a count of 3.
				return 2;
			}
		}

		/// <summary>
		/// Constructor for Symbol
		/// </summary>
		public PlusCircleSymbol()
		{

		}
	}

}
