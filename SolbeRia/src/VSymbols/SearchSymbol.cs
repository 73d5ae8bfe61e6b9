using System;
using System.Collections.Generic;
namespace SolbeRia.Art.VSymbols
{
	/// <summary>Represents Search symbol.</summary>
	public class SearchSymbol : AVSymbol
	{
		/// <summary>
		/// Returns symbol category.
		/// </summary>
		public override SymbolCategories Category { get { return SymbolCategories.MiscIcons; } }
		/// <summary>
		/// Returns symbol name.
		/// </summary>
		public override Symbols Name { get { return Symbols.Search; } }
		/// <summary>
		/// Returns the vector elements for the specified VElement. Often, it returns more than one element in cases such as with the checkbox.
		/// </summary>
		/// <param name="Index">Specifies element index.</param>
		/// <param name="Options">Specifies the VIcon options.</param>
		/// <returns>Returns collection of IVElement objects.</returns>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			// A new list is built on every call. An index outside 0 to 1 returns it empty.
			List<IVElement> e = new List<IVElement>();
			switch (Index)
			{
				// This is the lens circle of radius 26.9 around (42.3, 42.3). It is the same as
				// case 1 in the plus and minus icons, but here it is index 0 because there is no
				// sign.
				case 0:
					e.Add(new VMove(69.2D, 42.3D));
					e.Add(new VCurve(61.3D, 23.3D, -0.2D, -20.7D));
					e.Add(new VCurve(42.3D, 15.4D, 0.2D, -20.7D));
					e.Add(new VCurve(23.3D, 23.3D, -0.2D, -20.7D));
					e.Add(new VCurve(15.4D, 42.3D, 0.2D, -20.7D));
					e.Add(new VCurve(23.3D, 61.3D, -0.2D, -20.7D));
					e.Add(new VCurve(42.3D, 69.2D, 0.2D, -20.7D));
					e.Add(new VCurve(61.3D, 61.3D, -0.2D, -20.7D));
					e.Add(new VCurve(69.2D, 42.3D, 0.2D, -20.7D));
					e.Add(new VClose());
					break;
				// This is the ring and handle. It matches the other search icons except for the
				// first two curves, whose third values are -1.0 and 1.0 rather than 0.0.
				case 1:
					e.Add(new VMove(100.0D, 92.3D));
					e.Add(new VCurve(97.7D, 97.7D, -1.0D, 20.7D));
					e.Add(new VCurve(92.3D, 100.0D, 1.0D, 20.7D));
					e.Add(new VCurve(86.9D, 97.7D, 0.9D, 21.5D));
					e.Add(new VLine(66.3D, 77.2D));
					e.Add(new VCurve(42.3D, 84.6D, -0.3D, 15.6D));
					e.Add(new VCurve(25.9D, 81.3D, 0.2D, 10.2D));
					e.Add(new VCurve(12.3D, 72.3D, 1.5D, 9.7D));
					e.Add(new VCurve(3.3D, 58.7D, -1.5D, 9.7D));
					e.Add(new VCurve(0.0D, 42.3D, -0.2D, 10.2D));
					e.Add(new VCurve(3.3D, 25.9D, 0.2D, 10.2D));
					e.Add(new VCurve(12.3D, 12.3D, 1.5D, 9.7D));
					e.Add(new VCurve(25.9D, 3.3D, -1.5D, 9.7D));
					e.Add(new VCurve(42.3D, 0.0D, -0.2D, 10.2D));
					e.Add(new VCurve(58.7D, 3.3D, 0.2D, 10.2D));
					e.Add(new VCurve(72.3D, 12.3D, 1.5D, 9.7D));
					e.Add(new VCurve(81.3D, 25.9D, -1.5D, 9.7D));
					e.Add(new VCurve(84.6D, 42.3D, -0.2D, 10.2D));
					e.Add(new VCurve(77.2D, 66.3D, 0.3D, 15.6D));
					e.Add(new VLine(97.8D, 86.9D));
					e.Add(new VCurve(100.0D, 92.3D, -0.4D, 20.7D));
					e.Add(new VClose());
					break;
			}
		// Count must stay 2 to match the cases above.
		return e;
		}
		/// <summary>
		/// Returns number of elements in the vector object of the AVSymbol. Usually corresponds to how many times the Vectors(Index) method is to be called to get all the vector elements.
		/// </summary>
		public override int Count { get { return 2; } }
	}
}
