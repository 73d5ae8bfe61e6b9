/*
 * Supplies two closed vector paths for a symbol reported as Symbols.Viacoin in the BrandIcons
 * category. Both paths use only VMove, VLine and VClose, so their edges are straight. Count
 * returns 2, matching the two cases, and any other Index gives an empty list.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace SolbeRia.Art.VSymbols
{
	/// <summary>
	/// Vector image for 'Viacoin' icon.
	/// </summary>
	public class ViacoinSymbol : AVSymbol
	{
		public ViacoinSymbol()
			:base()
		{
			
		}
		
		
		public override Symbols Name { get { return Symbols.Viacoin; } }
		public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> elems = new List<IVElement>();
			switch (Index)
			{
				// Outline starting and ending at (92.9, 0), with its lowest point at (50, 100). It
				// is symmetric about x = 50: each left x is 100 minus a right x, such as 7.1 and
				// 92.9, 17.9 and 82.1, 39.5 and 60.5.
				case 0:
					elems.Add(new VMove(92.9, 0));
					elems.Add(new VLine(82.1, 25));
					elems.Add(new VLine(92.9, 25));
					elems.Add(new VLine(92.9, 35.7));
					elems.Add(new VLine(77.6, 35.7));
					elems.Add(new VLine(74.5, 42.9));
					elems.Add(new VLine(92.9, 42.9));
					elems.Add(new VLine(92.9, 53.6));
					elems.Add(new VLine(69.9, 53.6));
					elems.Add(new VLine(50, 100));
					elems.Add(new VLine(30.1, 53.6));
					elems.Add(new VLine(7.1, 53.6));
					elems.Add(new VLine(7.1, 42.9));
					elems.Add(new VLine(25.5, 42.9));
					elems.Add(new VLine(22.4, 35.7));
					elems.Add(new VLine(7.1, 35.7));
					elems.Add(new VLine(7.1, 25));
					elems.Add(new VLine(17.9, 25));
					elems.Add(new VLine(7.1, 0));
					elems.Add(new VLine(21.4, 0));
					elems.Add(new VLine(39.5, 42.9));
					elems.Add(new VLine(60.5, 42.9));
					elems.Add(new VLine(78.6, 0));
					elems.Add(new VLine(92.9, 0));
					elems.Add(new VClose());
					break;

				// Triangle with points at (50, 67.9), (56, 53.6) and (44, 53.6). VClose supplies
				// the edge back to the first point.
				case 1:
					elems.Add(new VMove(50, 67.9));
					elems.Add(new VLine(56, 53.6));
					elems.Add(new VLine(44, 53.6));
					elems.Add(new VClose());
					break;
			}

			return elems;

		}

		/// <summary>
		/// Matches the two switch cases.
		/// </summary>
		public override int Count { get { return 2; } }
	}
}
