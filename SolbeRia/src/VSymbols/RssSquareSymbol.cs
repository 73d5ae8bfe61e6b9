/*
 * Supplies a rounded-square symbol for tech icons as four closed layers of path elements on a 0 to
 * 100 grid. Vectors builds a fresh list on each call and picks the layer by Index. Count reports
 * how many Index values yield elements, so the two must change together. Every layer opens with a
 * VMove, ends on the point it started from and finishes with a VClose.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	/// <summary>
	/// rss-square-symbol 
	/// category tech-icons
	/// </summary>
	public class RssSquareSymbol : AVSymbol
	{
		#region properties
		/// <summary>
		/// The category is fixed for this class and does not depend on Index or Options.
		/// </summary>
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
				return Symbols.RssSquare;
			}
		}
		#endregion properties




		#region methods
		/// <summary>
		/// Each call returns a newly built list holding the elements of one layer. An Index outside
		/// 0 to 3 matches no branch, so the list comes back empty rather than causing an error.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> vectors = new List<IVElement>();
			// Layer 0 is a closed ring of eight curves around (25, 75), with every anchor 8.3 from
			// that point: from (33.3, 75) through (25, 66.7), (16.7, 75) and (25, 83.3), then back
			// to (33.3, 75).
			if (Index == 0)
			{
				vectors.Add(new VMove(33.3, 75));
				vectors.Add(new VCurve(30.9, 69.1, 0, -20.7));
				vectors.Add(new VCurve(25, 66.7, 0, -20.7));
				vectors.Add(new VCurve(19.1, 69.1, 0, -20.7));
				vectors.Add(new VCurve(16.7, 75, 0, -20.7));
				vectors.Add(new VCurve(19.1, 80.9, 0, -20.7));
				vectors.Add(new VCurve(25, 83.3, 0, -20.7));
				vectors.Add(new VCurve(30.9, 80.9, 0, -20.7));
				vectors.Add(new VCurve(33.3, 75, 0, -20.7));
				vectors.Add(new VClose());
			}
			// Layer 1 is a curved band from near (16.7, 45) to (56.2, 81.1), with short straight
			// edges on x 16.7 (y 45.9 to 54.2) and on y 83.3 (x 45.8 to 54.1).
			if (Index == 1)
			{
				vectors.Add(new VMove(56.2, 81.1));
				vectors.Add(new VCurve(44.7, 55.3, 0.1, -19.1));
				vectors.Add(new VCurve(18.9, 43.8, -0.1, -19.1));
				vectors.Add(new VCurve(17.3, 44.4, -0.2, -22.8));
				vectors.Add(new VCurve(16.7, 45.9, 2.5, -20.7));
				vectors.Add(new VLine(16.7, 54.2));
				vectors.Add(new VCurve(17.2, 55.7, 1.4, -19.9));
				vectors.Add(new VCurve(18.6, 56.3, -1.5, -19.3));
				vectors.Add(new VCurve(35.8, 64.2, -0.2, 18.7));
				vectors.Add(new VCurve(43.7, 81.4, 0.2, 18.7));
				vectors.Add(new VCurve(44.3, 82.8, 1.5, -19.3));
				vectors.Add(new VCurve(45.8, 83.3, -1.4, -19.9));
				vectors.Add(new VLine(54.1, 83.3));
				vectors.Add(new VCurve(55.6, 82.7, -2.5, -20.7));
				vectors.Add(new VCurve(56.2, 81.1, 0.2, -22.8));
				vectors.Add(new VClose());
			}
			// Layer 2 is a wider band of the same form, closed by straight edges on x 16.7 (y 20.9
			// to 29.2) and on y 83.3 (x 70.8 to 79.1).
			if (Index == 2)
			{
				vectors.Add(new VMove(81.2, 81.2));
				vectors.Add(new VCurve(77.5, 61.8, 0.3, -7.8));
				vectors.Add(new VCurve(68.5, 44.9, 1, -7.8));
				vectors.Add(new VCurve(55.1, 31.5, 0, -6.8));
				vectors.Add(new VCurve(38.2, 22.5, -1, -7.8));
				vectors.Add(new VCurve(18.8, 18.8, -0.3, -7.8));
				vectors.Add(new VCurve(17.3, 19.4, 1.3, -24.4));
				vectors.Add(new VCurve(16.7, 20.9, 2.5, -20.7));
				vectors.Add(new VLine(16.7, 29.2));
				vectors.Add(new VCurve(17.3, 30.7, 0.6, -20.7));
				vectors.Add(new VCurve(18.7, 31.3, -0.7, -18.5));
				vectors.Add(new VCurve(43.3, 38.6, 0.2, 12.9));
				vectors.Add(new VCurve(61.4, 56.7, 0, 12.5));
				vectors.Add(new VCurve(68.7, 81.3, -0.2, 12.9));
				vectors.Add(new VCurve(69.3, 82.7, 0.7, -18.5));
				vectors.Add(new VCurve(70.8, 83.3, -0.6, -20.7));
				vectors.Add(new VLine(79.1, 83.3));
				vectors.Add(new VCurve(80.6, 82.7, -2.5, -20.7));
				vectors.Add(new VCurve(81.2, 81.2, 0.2, -28.2));
				vectors.Add(new VClose());
			}
			// Layer 3 is the surround, with straight edges on x 0, x 100, y 0 and y 100 joined by
			// curved corners. Each straight edge stops 18.7 or 18.8 from a corner, for example
			// running from y 18.7 to 81.2 on x 100.
			if (Index == 3)
			{
				vectors.Add(new VMove(100, 18.7));
				vectors.Add(new VLine(100, 81.2));
				vectors.Add(new VCurve(94.5, 94.5, -0.1, 20.7));
				vectors.Add(new VCurve(81.2, 100, 0.1, 20.7));
				vectors.Add(new VLine(18.8, 100));
				vectors.Add(new VCurve(5.5, 94.5, -0.1, 20.7));
				vectors.Add(new VCurve(0, 81.2, 0.1, 20.7));
				vectors.Add(new VLine(0, 18.7));
				vectors.Add(new VCurve(5.5, 5.5, -0.1, 20.7));
				vectors.Add(new VCurve(18.8, 0, 0.1, 20.7));
				vectors.Add(new VLine(81.2, 0));
				vectors.Add(new VCurve(94.5, 5.5, -0.1, 20.7));
				vectors.Add(new VCurve(100, 18.7, 0.1, 20.7));
				vectors.Add(new VClose());
			}
			return vectors;
		}
		#endregion methods




		#region indexer
		/// <summary>
		/// Number of vertex layers
		/// </summary>
		public override int Count
		{
			// Kept at 4 to match the branches for Index 0 to 3 in Vectors.
			get => 4;
		}
		#endregion indexer
	}
}
