/*
 * Supplies one closed outline for a transportation icon on a 0 to 100 grid, together with a fixed
 * category and symbol name. Count is 1, so callers ask Vectors only for index 0, and that call
 * returns the whole shape. Vectors ignores Options and returns a newly built list on each call.
 */
using SolbeRia.Art;
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{

	/// <summary>
	/// Overrides Category, Name, Vectors and Count; everything else is inherited from AVSymbol.
	/// </summary>
	public class PlaneSymbol : AVSymbol
	{ 
		///<summary>Symbol Category </summary>
		public override SymbolCategories Category
		{
			get
			{
				return SymbolCategories.TransportationIcons;
			}
		}

		///<summary>Symbol Name</summary>
		public override Symbols Name
		{
			get
			{
				return Symbols.Plane;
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
			// Indices other than 0 get an empty list, not an error.
			if (Index == 0) {
				// The path starts near the top-right corner at (96.9, 3.1). The last curve comes
				// back to this exact point before VClose.
				vElements.Add(new VMove(96.9, 3.1));
				vElements.Add(new VCurve(97.7, 13.5, -12.7, 26.7));
				vElements.Add(new VCurve(90.1, 25.7, -1.6, 11.8));
				vElements.Add(new VLine(78.8, 37));
				vElements.Add(new VLine(90.1, 86));
				vElements.Add(new VCurve(89.2, 88.3, -4, 31.9));
				vElements.Add(new VLine(80.2, 95));
				vElements.Add(new VCurve(78.9, 95.5, -7.4, 18.1));
				vElements.Add(new VCurve(78.4, 95.4, 6, 8));
				vElements.Add(new VCurve(76.9, 94.3, 2.1, 25.4));
				// Two straight segments cut inward from (76.9, 94.3) to (57.3, 58.5) and then to
				// (39.1, 76.7). They form a notch between the two lower protrusions.
				vElements.Add(new VLine(57.3, 58.5));
				vElements.Add(new VLine(39.1, 76.7));
				vElements.Add(new VLine(42.8, 90.4));
				vElements.Add(new VCurve(42.2, 92.6, -2.5, 28.4));
				vElements.Add(new VLine(35.5, 99.3));
				vElements.Add(new VCurve(33.8, 100, -2.8, 20.7));
				vElements.Add(new VLine(33.7, 100));
				vElements.Add(new VCurve(32, 99, 1.8, 19.7));
				vElements.Add(new VLine(18.7, 81.3));
				// These points reach the left edge at x = 1 and x = 0.1. Together with (33.8, 100)
				// near the bottom, they give the outline its full 0 to 100 extent.
				vElements.Add(new VLine(1, 68));
				vElements.Add(new VCurve(0.1, 66.4, -6.4, 23.2));
				vElements.Add(new VCurve(0.7, 64.6, -5.2, 20.1));
				vElements.Add(new VLine(7.5, 57.8));
				vElements.Add(new VCurve(9.1, 57.2, -2.8, 20.7));
				vElements.Add(new VCurve(9.6, 57.2, 23.8, 9.2));
				vElements.Add(new VLine(23.3, 61));
				vElements.Add(new VLine(41.5, 42.8));
				vElements.Add(new VLine(5.8, 23.1));
				vElements.Add(new VCurve(4.6, 21.4, -0.3, 23.1));
				vElements.Add(new VCurve(5.2, 19.5, 1.1, 24.4));
				vElements.Add(new VLine(14.2, 10.5));
				vElements.Add(new VCurve(16.3, 10, 4.4, 28.8));
				vElements.Add(new VLine(63.1, 21.1));
				vElements.Add(new VLine(74.4, 9.9));
				vElements.Add(new VCurve(86.5, 2.3, 1.6, 11.8));
				vElements.Add(new VCurve(96.9, 3.1, 12.7, 26.7));
				// Closes the only sub-path. Its entries follow the edge in order, so their order
				// must be kept.
				vElements.Add(new VClose());
			}

			return vElements;
		}

		/// <summary>
		/// Count
		/// </summary>
		public override int Count
		{
			get {
				// Equals the single Index == 0 branch in Vectors.
				return 1;
			}
		}

		/// <summary>
		/// Constructor for Symbol
		/// </summary>
		public PlaneSymbol()
		{

		}
	}

}
