using SolbeRia.Art;
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{

	/// <summary>
	/// A single triangle pointing right. Its tip is at (95, 50) and its flat side is at x = 5.
	/// </summary>
	public class PlaySymbol : AVSymbol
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
				return Symbols.Play;
			}
		}
	
		/// <summary>
		/// Returns list of Vector Elements
		/// </summary>
		/// <param name="Index">Index of Element</param>
		/// <param name="Options">Icon Element Options</param>
		public override System.Collections.Generic.List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
		      // Any Index other than 0 returns an empty list.
		      List<IVElement> vElements = new List<IVElement>();
			if (Index == 0) {
				vElements.Add(new VMove(93.5, 52));
				vElements.Add(new VLine(8.6, 99.2));
				vElements.Add(new VCurve(6.1, 99.4, 10.4, 28.3));
				vElements.Add(new VCurve(5, 97.1, -9.7, 27.4));
				vElements.Add(new VLine(5, 2.9));
				vElements.Add(new VCurve(6.1, 0.6, 9.7, 27.4));
				vElements.Add(new VCurve(8.6, 0.8, -10.4, 28.3));
				vElements.Add(new VLine(93.5, 48));
				// These two curves round the tip, passing through (95, 50) between (93.5, 48) and
				// (93.5, 52).
				vElements.Add(new VCurve(95, 50, 12.6, 27.8));
				vElements.Add(new VCurve(93.5, 52, -12.6, 27.8));
				vElements.Add(new VClose());
			}

			return vElements;
		}

		/// <summary>
		/// Count
		/// </summary>
		public override int Count
		{
			// This must match the single Index branch in Vectors.
			get {
				return 1;
			}
		}

		/// <summary>
		/// Constructor for Symbol
		/// </summary>
		public PlaySymbol()
		{

		}
	}

}
