/*
 * Draws a pair of rulers set in an L for art icons, as three closed layers built only from
 * straight lines on a 0 to 100 grid. Layer 0 is the L-shaped frame. Layers 1 and 2 are its two
 * arms, each with an edge notched into tick marks, and both lie entirely inside layer 0. Unlike
 * the other symbols shown here, this class also overrides Type to report Custom. Vectors yields
 * elements only for Index 0 to 2, which matches Count.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	/// <summary>
	/// rulers-symbol 
	/// category art-icons
	/// </summary>
	public class RulersSymbol : AVSymbol
	{
		#region properties
		public override Symbols Name
		{
			get
			{
				return Symbols.Rulers;
			}
		}



		public override SymbolCategories Category
		{
			get
			{
				return SymbolCategories.ArtIcons;
			}
		}



		/// <summary>
		/// Reports Custom instead of leaving Type to the base class, as the other symbols in these
		/// files do.
		/// </summary>
		public override VSymbolTypes Type
		{
			get
			{
				return VSymbolTypes.Custom;
			}
		}
		#endregion properties




		#region methods
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> vectors = new List<IVElement>();
			// Layer 0 is the L: one arm covers x 0 to 35.8 over y 2.7 to 97.3, and the other
			// covers y 2.7 to 38.6 over x 0 to 100. The VLine back to (0, 2.7) closes the outline
			// before VClose.
			if (Index == 0)
			{
				vectors.Add(new VMove(0, 2.7));
				vectors.Add(new VLine(0, 97.3));
				vectors.Add(new VLine(35.8, 97.3));
				vectors.Add(new VLine(35.8, 38.6));
				vectors.Add(new VLine(100, 38.6));
				vectors.Add(new VLine(100, 2.7));
				vectors.Add(new VLine(0, 2.7));
				vectors.Add(new VClose());
			}
			// Layer 1 is the arm at x 5.9 to 29.9, y 38.6 to 91.3, with notches cut in from x 5.9
			// about every 6 units. Most notches reach x 13.8, and the one at y 68.1 to 74 reaches
			// x 19.8.
			if (Index == 1)
			{
				vectors.Add(new VMove(29.9, 91.3));
				vectors.Add(new VLine(5.9, 91.3));
				vectors.Add(new VLine(5.9, 85.9));
				vectors.Add(new VLine(13.8, 85.9));
				vectors.Add(new VLine(13.8, 79.9));
				vectors.Add(new VLine(5.9, 79.9));
				vectors.Add(new VLine(5.9, 74));
				vectors.Add(new VLine(19.8, 74));
				vectors.Add(new VLine(19.8, 68.1));
				vectors.Add(new VLine(5.9, 68.1));
				vectors.Add(new VLine(5.9, 62.1));
				vectors.Add(new VLine(13.8, 62.1));
				vectors.Add(new VLine(13.8, 56.2));
				vectors.Add(new VLine(5.9, 56.2));
				vectors.Add(new VLine(5.9, 50.2));
				vectors.Add(new VLine(13.8, 50.2));
				vectors.Add(new VLine(13.8, 44.3));
				vectors.Add(new VLine(5.9, 44.3));
				vectors.Add(new VLine(5.9, 38.6));
				vectors.Add(new VLine(29.9, 38.6));
				vectors.Add(new VLine(29.9, 91.3));
				vectors.Add(new VClose());
			}
			// Layer 2 is the arm at x 5.9 to 94.1, y 8.7 to 32.6, with notches cut in from y 32.6
			// in steps of 5.9 to 6 units. Most notches reach y 24.7, while those at x 70.8 to 76.8
			// and x 35.1 to 41.1 reach y 18.8.
			if (Index == 2)
			{
				vectors.Add(new VMove(94.1, 32.6));
				vectors.Add(new VLine(88.6, 32.6));
				vectors.Add(new VLine(88.6, 24.7));
				vectors.Add(new VLine(82.7, 24.7));
				vectors.Add(new VLine(82.7, 32.6));
				vectors.Add(new VLine(76.8, 32.6));
				vectors.Add(new VLine(76.8, 18.8));
				vectors.Add(new VLine(70.8, 18.8));
				vectors.Add(new VLine(70.8, 32.6));
				vectors.Add(new VLine(64.9, 32.6));
				vectors.Add(new VLine(64.9, 24.7));
				vectors.Add(new VLine(58.9, 24.7));
				vectors.Add(new VLine(58.9, 32.6));
				vectors.Add(new VLine(53, 32.6));
				vectors.Add(new VLine(53, 24.7));
				vectors.Add(new VLine(47, 24.7));
				vectors.Add(new VLine(47, 32.6));
				vectors.Add(new VLine(41.1, 32.6));
				vectors.Add(new VLine(41.1, 18.8));
				vectors.Add(new VLine(35.1, 18.8));
				vectors.Add(new VLine(35.1, 32.6));
				vectors.Add(new VLine(29.2, 32.6));
				vectors.Add(new VLine(29.2, 24.7));
				vectors.Add(new VLine(23.3, 24.7));
				vectors.Add(new VLine(23.3, 32.6));
				vectors.Add(new VLine(17.3, 32.6));
				vectors.Add(new VLine(17.3, 24.7));
				vectors.Add(new VLine(11.4, 24.7));
				vectors.Add(new VLine(11.4, 32.6));
				vectors.Add(new VLine(5.9, 32.6));
				vectors.Add(new VLine(5.9, 8.7));
				vectors.Add(new VLine(94.1, 8.7));
				vectors.Add(new VLine(94.1, 32.6));
				vectors.Add(new VClose());
			}
			// An Index outside 0 to 2 leaves the list empty.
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
