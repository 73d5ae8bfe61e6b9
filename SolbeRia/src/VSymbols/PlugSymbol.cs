/*
 * Supplies one closed outline for a tech icon on a 0 to 100 grid, together with a fixed category
 * and symbol name. Count is 1, so Vectors is only meaningful for index 0. Options is ignored, and
 * a new list is produced on every call.
 */
using SolbeRia.Art;
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{

	/// <summary>
	/// Overrides only the category, name, element list and count of AVSymbol.
	/// </summary>
	public class PlugSymbol : AVSymbol
	{ 
		///<summary>Symbol Category </summary>
		public override SymbolCategories Category
		{
			get
			{
				return SymbolCategories.TechIcons;
			}
		}

		///<summary>Symbol Name</summary>
		public override Symbols Name
		{
			get
			{
				return Symbols.Plug;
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
			// Any index other than 0 returns an empty list.
			if (Index == 0) {
				// Starts at (97.9, 25.3), and the last curve returns to this point before VClose.
				vElements.Add(new VMove(97.9, 25.3));
				vElements.Add(new VCurve(100, 30.3, -0.4, 20.7));
				vElements.Add(new VCurve(97.9, 35.4, 0, 20.3));
				vElements.Add(new VLine(75.6, 57.7));
				vElements.Add(new VLine(83.9, 66.1));
				vElements.Add(new VLine(75, 75));
				vElements.Add(new VCurve(53.3, 85.4, 0.3, 17.7));
				vElements.Add(new VCurve(30.3, 79.8, 0.6, 18.1));
				// These three straight segments reach the bottom-left corner at (10.1, 100), (0,
				// 100) and (0, 89.9). This is the only place the outline touches both the left and
				// bottom edges of the grid.
				vElements.Add(new VLine(10.1, 100));
				vElements.Add(new VLine(0, 100));
				vElements.Add(new VLine(0, 89.9));
				vElements.Add(new VLine(20.2, 69.7));
				vElements.Add(new VCurve(14.6, 46.7, -0.6, 18.1));
				vElements.Add(new VCurve(25, 25, -0.3, 17.7));
				vElements.Add(new VLine(33.9, 16.1));
				vElements.Add(new VLine(42.3, 24.4));
				vElements.Add(new VLine(64.6, 2.1));
				vElements.Add(new VCurve(69.7, 0, 0, 20.3));
				vElements.Add(new VCurve(74.7, 2.1, 0.4, 20.7));
				vElements.Add(new VCurve(76.8, 7.1, -0.6, 20.7));
				vElements.Add(new VCurve(74.7, 12.2, 0.6, 20.7));
				vElements.Add(new VLine(52.4, 34.5));
				vElements.Add(new VLine(65.5, 47.6));
				vElements.Add(new VLine(87.8, 25.3));
				vElements.Add(new VCurve(92.9, 23.2, 0, 20.3));
				vElements.Add(new VCurve(97.9, 25.3, 0.4, 20.7));
				// Ends the single sub-path. The entries follow the edge in order and must be kept
				// in this order.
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
		public PlugSymbol()
		{

		}
	}

}
