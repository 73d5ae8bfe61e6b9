/*
 * Builds the rss symbol for tech icons as three closed layers of path elements on a 0 to 100 grid:
 * a round shape near the corner at (0, 100) and two curved bands at growing distance from it.
 * Vectors returns a new list that is filled only for Index 0 to 2, and Count gives that number of
 * layers. Each layer starts with a VMove and returns to its starting point before VClose.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	/// <summary>
	/// rss-symbol 
	/// category tech-icons
	/// </summary>
	public class RssSymbol : AVSymbol
	{
		#region properties
		public override SymbolCategories Category
		{
			get
			{
				return SymbolCategories.TechIcons;
			}
		}



		public override Symbols Name
		{
			get
			{
				return Symbols.Rss;
			}
		}
		#endregion properties




		#region methods
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> vectors = new List<IVElement>();
			// Layer 0 is a round shape centred on (13.6, 86.3), with anchors 13.6 away from it:
			// (27.2, 86.3), (13.6, 99.9), (0, 86.3) and (13.6, 72.7).
			if (Index == 0)
			{
				vectors.Add(new VMove(27.2, 86.3));
				vectors.Add(new VCurve(23.3, 96, 0.3, 20.7));
				vectors.Add(new VCurve(13.6, 99.9, -0.3, 20.7));
				vectors.Add(new VCurve(4, 96, 0.3, 20.7));
				vectors.Add(new VCurve(0, 86.3, -0.3, 20.7));
				vectors.Add(new VCurve(4, 76.7, 0.3, 20.7));
				vectors.Add(new VCurve(13.6, 72.7, -0.3, 20.7));
				vectors.Add(new VCurve(23.3, 76.7, 0.3, 20.7));
				vectors.Add(new VCurve(27.2, 86.3, -0.3, 20.7));
				vectors.Add(new VClose());
			}
			// Layer 1 is the inner band, running from an end edge on x 0 (y 40.9 to 50.5) round to
			// an end edge on y 99.9 (x 49.4 to 59).
			if (Index == 1)
			{
				vectors.Add(new VMove(63.5, 95));
				vectors.Add(new VCurve(62.3, 98.4, 0.5, 22.1));
				vectors.Add(new VCurve(59, 99.9, -1.4, 23));
				vectors.Add(new VLine(49.4, 99.9));
				vectors.Add(new VCurve(46.4, 98.8, 0.7, 19.4));
				vectors.Add(new VCurve(45, 95.8, -0.8, 19.6));
				vectors.Add(new VCurve(31.9, 68, 0, -18));
				vectors.Add(new VCurve(4.1, 55, 0, -18));
				vectors.Add(new VCurve(1.2, 53.5, 0.8, 19.6));
				vectors.Add(new VCurve(0, 50.5, -0.7, 19.4));
				vectors.Add(new VLine(0, 40.9));
				vectors.Add(new VCurve(1.5, 37.6, 1.4, 23));
				vectors.Add(new VCurve(4.5, 36.4, -2.3, 20.7));
				vectors.Add(new VLine(4.9, 36.4));
				vectors.Add(new VCurve(26.6, 42.1, -0.1, 8.9));
				vectors.Add(new VCurve(45, 55, 0.1, 9));
				vectors.Add(new VCurve(57.8, 73.3, -0.1, 9));
				vectors.Add(new VCurve(63.5, 95, 0.1, 8.9)); 
				vectors.Add(new VClose());
			}
			// Layer 2 is the outer band, with end edges on x 0 (y 4.6 to 14.8) and on y 99.9 (x
			// 85.2 to 95.3), so it spans almost the full 0 to 100 range on both axes.
			if (Index == 2)
			{
				vectors.Add(new VMove(99.9, 95.2));
				vectors.Add(new VCurve(98.6, 98.5, -1.3, 22.9));
				vectors.Add(new VCurve(95.3, 99.9, -1.2, 22.3));
				vectors.Add(new VLine(85.2, 99.9));
				vectors.Add(new VCurve(82, 98.7, 0.6, 19.9));
				vectors.Add(new VCurve(80.6, 95.7, 0.5, 20.4));
				vectors.Add(new VCurve(73.5, 66.7, 0.3, -9.5));
				vectors.Add(new VCurve(57.1, 42.9, 1.4, -8.9));
				vectors.Add(new VCurve(33.2, 26.5, -1.4, -8.9));
				vectors.Add(new VCurve(4.3, 19.2, -0.3, -9.4));
				vectors.Add(new VCurve(1.2, 17.8, -0.5, 20.4));
				vectors.Add(new VCurve(0, 14.8, 0.5, 19.9));
				vectors.Add(new VLine(0, 4.6));
				vectors.Add(new VCurve(1.4, 1.3, 1.2, 22.3));
				vectors.Add(new VCurve(4.5, 0.1, -0.6, 20.7));
				vectors.Add(new VLine(4.8, 0.1));
				vectors.Add(new VCurve(40.3, 8.6, 0, 9.4));
				vectors.Add(new VCurve(70.5, 29.4, -0.1, 9.3));
				vectors.Add(new VCurve(91.3, 59.6, 0.1, 9.3));
				vectors.Add(new VCurve(99.9, 95.2, 0, 9.4)); 
				vectors.Add(new VClose());
			}
			// An Index other than 0, 1 or 2 reaches this point with the list still empty.
			return vectors;
		}
		#endregion methods




		#region indexer
		/// <summary>
		/// Number of vertex layers
		/// </summary>
		public override int Count
		{
			// Matches the three Index branches of Vectors, and must be raised together with any
			// new layer.
			get => 3;
		}
		#endregion indexer
	}
}
