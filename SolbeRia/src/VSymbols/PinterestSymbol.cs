/*
 * Supplies one closed outline for a brand icon whose outer edge is round and spans the full 0 to
 * 100 grid, together with a fixed category and symbol name. Callers use Count to learn that only
 * index 0 exists and then ask Vectors for it. The outer edge is broken at the bottom, where the
 * path dips inward to draw an inner shape before returning to the edge. Vectors never reads
 * Options and builds a new list each time.
 */
using SolbeRia.Art;
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{

	/// <summary>
	/// Overrides only the category, name, element list and count; anything else is inherited from
	/// AVSymbol.
	/// </summary>
	public class PinterestSymbol : AVSymbol
	{ 
		///<summary>Symbol Category </summary>
		public override SymbolCategories Category
		{
			get
			{
				return SymbolCategories.BrandIcons;
			}
		}

		///<summary>Symbol Name</summary>
		public override Symbols Name
		{
			get
			{
				return Symbols.Pinterest;
			}
		}
	
		/// <summary>
		/// Returns list of Vector Elements
		/// </summary>
		/// <param name="Index">Index of Element</param>
		/// <param name="Options">Icon Element Options</param>
		public override System.Collections.Generic.List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
		      // A new list per call means the caller owns what it receives.
		      List<IVElement> vElements = new List<IVElement>();
			// Any index except 0 leaves the list empty, which matches Count returning 1.
			if (Index == 0) {
				// Starts at (100, 50), the rightmost point of the outer edge. The final curve ends
				// at the same point, so VClose follows without a separate VLine.
				vElements.Add(new VMove(100, 50));
				vElements.Add(new VCurve(93.3, 75.1, 0.6, 13.5));
				vElements.Add(new VCurve(75.1, 93.3, 0, 13.1));
				// After reaching (50, 100) at the bottom, the path turns inward at (35.8, 97.9)
				// instead of following the edge. It then traces the inner shape.
				vElements.Add(new VCurve(50, 100, -0.6, 13.5));
				vElements.Add(new VCurve(35.8, 97.9, -0.2, 7.3));
				vElements.Add(new VCurve(40.9, 87.2, 10.2, -7.3));
				vElements.Add(new VCurve(44.4, 73.5, -33.9, -0.1));
				vElements.Add(new VCurve(49.2, 77.9, -8.6, -15.1));
				vElements.Add(new VCurve(56.6, 79.8, -0.4, -12.6));
				vElements.Add(new VCurve(70.6, 75.3, 0.9, -16.1));
				vElements.Add(new VCurve(80.2, 63, -3, -13.7));
				vElements.Add(new VCurve(83.6, 45.4, -3.6, -10.3));
				vElements.Add(new VCurve(79.7, 31.5, -0.6, -13.7));
				vElements.Add(new VCurve(68.5, 20.9, -2.8, -13.4));
				vElements.Add(new VCurve(51.9, 16.8, -2.5, -13));
				vElements.Add(new VCurve(39.1, 18.7, 2.4, -7.8));
				vElements.Add(new VCurve(29.1, 23.7, 4.7, -8.5));
				vElements.Add(new VCurve(22, 30.9, 0.7, -7.4));
				vElements.Add(new VCurve(17.6, 39.3, 2.4, -8));
				vElements.Add(new VCurve(16.2, 48, 1.3, -7.8));
				vElements.Add(new VCurve(18.8, 60, 4.2, -11.9));
				vElements.Add(new VCurve(26.4, 67.2, 1.7, -18.5));
				vElements.Add(new VCurve(28.9, 65.9, -1.2, -57.3));
				vElements.Add(new VCurve(29.4, 63.9, -27.3, -0.6));
				vElements.Add(new VCurve(29.9, 61.9, 29.7, 1.2));
				vElements.Add(new VCurve(29.2, 59.1, -3.1, -25.9));
				vElements.Add(new VCurve(25.9, 49.3, -3.5, 18.1));
				vElements.Add(new VCurve(32.7, 32.4, 0.1, 20.2));
				vElements.Add(new VCurve(50.5, 25.3, -3.4, 21.2));
				vElements.Add(new VCurve(65.9, 30.7, 7.2, 19.9));
				vElements.Add(new VCurve(71.4, 44.5, -3.1, 21.1));
				vElements.Add(new VCurve(66.9, 63.3, 5.7, 13.2));
				vElements.Add(new VCurve(55.5, 71.1, 8.2, 28.3));
				vElements.Add(new VCurve(49.1, 68.3, 2, 23.1));
				vElements.Add(new VCurve(47.6, 61.5, -2.9, 25));
				vElements.Add(new VCurve(49.3, 55.4, -13.1, 1.9));
				vElements.Add(new VCurve(51.3, 48.7, 7.2, -1.3));
				vElements.Add(new VCurve(52, 43.7, 9.9, -6.1));
				vElements.Add(new VCurve(50.3, 38.3, 4.5, -17.7));
				vElements.Add(new VCurve(45.2, 36.2, -4.9, -23.5));
				vElements.Add(new VCurve(38.4, 39.9, -4.4, -24.8));
				vElements.Add(new VCurve(35.6, 49.2, -4.8, -16.6));
				vElements.Add(new VCurve(37.2, 57.1, 7.4, -11.8));
				// This is the only straight segment in the outline. It leads down toward the gap
				// in the outer edge.
				vElements.Add(new VLine(30.8, 84.3));
				vElements.Add(new VCurve(29.9, 95.8, -10, -6.7));
				// The outer edge resumes here. The following points (0, 50), (6.7, 24.9), (24.9,
				// 6.7), (50, 0), (75.1, 6.7), (93.3, 24.9) and (100, 50) each lie about 50 from
				// (50, 50). For (6.7, 24.9): 43.3² + 25.1² ≈ 2505 ≈ 50².
				vElements.Add(new VCurve(8.3, 77.5, -0.4, 14.5));
				vElements.Add(new VCurve(0, 50, -0.5, 15.2));
				vElements.Add(new VCurve(6.7, 24.9, 0.6, 13.5));
				vElements.Add(new VCurve(24.9, 6.7, 0, 13.1));
				vElements.Add(new VCurve(50, 0, -0.6, 13.5));
				vElements.Add(new VCurve(75.1, 6.7, 0.6, 13.5));
				vElements.Add(new VCurve(93.3, 24.9, 0, 13.1));
				vElements.Add(new VCurve(100, 50, -0.6, 13.5));
				// Ends the single path. The order of the entries above defines the outline, so
				// they must not be reordered.
				vElements.Add(new VClose());
			}

			// Returns the outline for index 0 or an empty list for any other index.
			return vElements;
		}

		/// <summary>
		/// Count
		/// </summary>
		public override int Count
		{
			get {
				// Must stay equal to the number of index branches in Vectors, here one.
				return 1;
			}
		}

		/// <summary>
		/// Constructor for Symbol
		/// </summary>
		public PinterestSymbol()
		{

		}
	}

}
