/*
 * Supplies one closed outline for a brand icon, drawn on a 0 to 100 grid, together with a fixed
 * category and symbol name. A caller reads Count and then asks Vectors for each index from 0 up to
 * Count minus one. Only index 0 carries data, so this single path is the whole symbol. Vectors
 * builds a new list on every call and never reads Options, so the same options-independent outline
 * comes back each time.
 */
using SolbeRia.Art;
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{

	/// <summary>
	/// Overrides Category, Name, Vectors and Count from AVSymbol; anything else comes from the base
	/// class.
	/// </summary>
	public class PinterestSquareSymbol : AVSymbol
	{ 
		///<summary>Symbol Category </summary>
		public override SymbolCategories Category
		{
			get
			{
				// Constant, so every instance reports the same category whatever its state.
				return SymbolCategories.BrandIcons;
			}
		}

		///<summary>Symbol Name</summary>
		public override Symbols Name
		{
			get
			{
				return Symbols.PinterestSquare;
			}
		}
	
		/// <summary>
		/// Returns list of Vector Elements
		/// </summary>
		/// <param name="Index">Index of Element</param>
		/// <param name="Options">Icon Element Options</param>
		public override System.Collections.Generic.List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
		      // A fresh list is built per call, so a caller that edits the returned list does not
		      // change what later calls return.
		      List<IVElement> vElements = new List<IVElement>();
			// Any other index, including a negative one or one at or past Count, skips this block
			// and yields an empty list rather than an exception.
			if (Index == 0) {
				// The path starts at (81.2, 0) on the top edge, and the last VLine returns to this
				// same point before VClose. In every entry the first two arguments stay within 0
				// to 100.
				vElements.Add(new VMove(81.2, 0));
				vElements.Add(new VCurve(94.5, 5.5, -0.1, 20.7));
				vElements.Add(new VCurve(100, 18.7, 0.1, 20.7));
				// Straight edges lie on the outer border at x = 100, then y = 100, x = 0 and y =
				// 0, with two curves at each corner. This right edge runs from y 18.7 to 81.2.
				vElements.Add(new VLine(100, 81.2));
				vElements.Add(new VCurve(94.5, 94.5, -0.1, 20.7));
				vElements.Add(new VCurve(81.2, 100, 0.1, 20.7));
				// The bottom edge stops at x = 34. The path then turns inward and traces the inner
				// shape until the straight segment at (31.1, 83.5).
				vElements.Add(new VLine(34, 100));
				vElements.Add(new VCurve(41.1, 86.3, 12.4, -8.4));
				vElements.Add(new VCurve(44.5, 72.7, -33.7, -0.2));
				vElements.Add(new VCurve(49.3, 77.1, -8, -14.8));
				vElements.Add(new VCurve(56.6, 78.9, -0.2, -12.5));
				vElements.Add(new VCurve(75.9, 69.3, -1, -24.5));
				vElements.Add(new VCurve(83.3, 45, -5.3, -17));
				vElements.Add(new VCurve(81.1, 34.4, -0.6, -10.6));
				vElements.Add(new VCurve(74.8, 25.4, -0.1, -9.5));
				vElements.Add(new VCurve(64.8, 19, -3.3, -10));
				vElements.Add(new VCurve(52, 16.7, -2, -9.6));
				vElements.Add(new VCurve(39.4, 18.5, 2.3, -7.7));
				vElements.Add(new VCurve(29.4, 23.5, 4.8, -8.8));
				vElements.Add(new VCurve(22.4, 30.6, 0.9, -7.2));
				vElements.Add(new VCurve(18.1, 39, 2.2, -8));
				vElements.Add(new VCurve(16.7, 47.6, 1.5, -7.9));
				vElements.Add(new VCurve(19.2, 59.3, 4.1, -11.9));
				vElements.Add(new VCurve(26.8, 66.5, 1.3, -18.5));
				vElements.Add(new VCurve(28.4, 66.5, 5.3, -21.3));
				vElements.Add(new VCurve(29.3, 65.2, -6.7, -22.2));
				vElements.Add(new VCurve(30.3, 61.3, 21.8, 1.3));
				vElements.Add(new VCurve(29.6, 58.5, -2.3, -26.8));
				vElements.Add(new VCurve(26.3, 48.8, -2.8, 17.6));
				vElements.Add(new VCurve(33, 32.1, 0.3, 20.3));
				vElements.Add(new VCurve(50.7, 25.1, -3.5, 21));
				vElements.Add(new VCurve(65.8, 30.4, 7.1, 19.9));
				vElements.Add(new VCurve(71.2, 44.1, -3, 21.1));
				vElements.Add(new VCurve(66.8, 62.7, 5.6, 13.1));
				vElements.Add(new VCurve(55.5, 70.4, 8.2, 28.4));
				vElements.Add(new VCurve(49.2, 67.5, 1.5, 23.1));
				vElements.Add(new VCurve(47.7, 60.8, -2.4, 25.2));
				vElements.Add(new VCurve(49.4, 54.8, -13.7, 1.7));
				vElements.Add(new VCurve(51.4, 48.1, 7.8, -1.4));
				vElements.Add(new VCurve(52.1, 43.3, 9.3, -6));
				vElements.Add(new VCurve(50.4, 38, 4.4, -17.7));
				vElements.Add(new VCurve(45.4, 35.9, -4.8, -23.6));
				vElements.Add(new VCurve(38.7, 39.6, -4.6, -24.8));
				vElements.Add(new VCurve(35.9, 48.6, -4.4, -16.6));
				vElements.Add(new VCurve(37.5, 56.5, 7.3, -11.4));
				// This is the only straight segment inside the inner shape. The next curve brings
				// the path back to the bottom border at (30.7, 100), and the border then continues
				// to (18.8, 100).
				vElements.Add(new VLine(31.1, 83.5));
				vElements.Add(new VCurve(30.7, 100, -10.4, -8.4));
				vElements.Add(new VLine(18.8, 100));
				vElements.Add(new VCurve(5.5, 94.5, -0.1, 20.7));
				vElements.Add(new VCurve(0, 81.2, 0.1, 20.7));
				vElements.Add(new VLine(0, 18.7));
				vElements.Add(new VCurve(5.5, 5.5, -0.1, 20.7));
				vElements.Add(new VCurve(18.8, 0, 0.1, 20.7));
				vElements.Add(new VLine(81.2, 0));
				// Ends the outline. The entries above are listed in order along the edge, so
				// reordering them changes the shape.
				vElements.Add(new VClose());
			}

			// Holds the outline for index 0 or is empty for any other index.
			return vElements;
		}

		/// <summary>
		/// Count
		/// </summary>
		public override int Count
		{
			// Must match the indices Vectors answers. It is 1 because only the Index == 0 branch
			// adds elements, so raising it without a new branch would give callers an empty list
			// for the extra index.
			get {
				return 1;
			}
		}

		/// <summary>
		/// Constructor for Symbol
		/// </summary>
		public PinterestSquareSymbol()
		{

		}
	}

}
