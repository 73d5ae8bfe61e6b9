using System;
using System.Collections.Generic;
namespace SolbeRia.Art.VSymbols
{
	/// <summary>Represents SearchPlus symbol.</summary>
	public class SearchPlusSymbol : AVSymbol
	{
		/// <summary>
		/// Returns symbol category.
		/// </summary>
		public override SymbolCategories Category { get { return SymbolCategories.MiscIcons; } }
		/// <summary>
		/// Returns symbol name.
		/// </summary>
		public override Symbols Name { get { return Symbols.SearchPlus; } }
		/// <summary>
		/// Returns the vector elements for the specified VElement. Often, it returns more than one element in cases such as with the checkbox.
		/// </summary>
		/// <param name="Index">Specifies element index.</param>
		/// <param name="Options">Specifies the VIcon options.</param>
		/// <returns>Returns collection of IVElement objects.</returns>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			// A new list is built on every call. An index outside 0 to 2 returns it empty.
			List<IVElement> e = new List<IVElement>();
			switch (Index)
			{
				// The plus sign is the minus bar from SearchMinusSymbol plus a vertical arm from x
				// 38.5 to 46.2. Both arms are centred on 42.3, the lens centre.
				case 0:
					e.Add(new VMove(61.5D, 40.4D));
					e.Add(new VLine(61.5D, 44.2D));
					e.Add(new VCurve(61.0D, 45.6D, -1.0D, 20.7D));
					e.Add(new VCurve(59.6D, 46.2D, 1.0D, 20.7D));
					// Each arm ends with the same short corner curves, so it stays 7.7 wide, from
					// 46.2 - 38.5, on every side.
					e.Add(new VLine(46.2D, 46.2D));
					e.Add(new VLine(46.2D, 59.6D));
					e.Add(new VCurve(45.6D, 61.0D, -1.0D, 20.7D));
					e.Add(new VCurve(44.2D, 61.5D, 1.0D, 20.7D));
					e.Add(new VLine(40.4D, 61.5D));
					e.Add(new VCurve(39.0D, 61.0D, -1.0D, 20.7D));
					e.Add(new VCurve(38.5D, 59.6D, 1.0D, 20.7D));
					e.Add(new VLine(38.5D, 46.2D));
					e.Add(new VLine(25.0D, 46.2D));
					e.Add(new VCurve(23.6D, 45.6D, -1.0D, 20.7D));
					e.Add(new VCurve(23.1D, 44.2D, 1.0D, 20.7D));
					e.Add(new VLine(23.1D, 40.4D));
					e.Add(new VCurve(23.6D, 39.0D, -1.0D, 20.7D));
					e.Add(new VCurve(25.0D, 38.5D, 1.0D, 20.7D));
					e.Add(new VLine(38.5D, 38.5D));
					e.Add(new VLine(38.5D, 25.0D));
					e.Add(new VCurve(39.0D, 23.6D, -1.0D, 20.7D));
					e.Add(new VCurve(40.4D, 23.1D, 1.0D, 20.7D));
					e.Add(new VLine(44.2D, 23.1D));
					e.Add(new VCurve(45.6D, 23.6D, -1.0D, 20.7D));
					e.Add(new VCurve(46.2D, 25.0D, 1.0D, 20.7D));
					e.Add(new VLine(46.2D, 38.5D));
					e.Add(new VLine(59.6D, 38.5D));
					e.Add(new VCurve(61.0D, 39.0D, -1.0D, 20.7D));
					e.Add(new VCurve(61.5D, 40.4D, 1.0D, 20.7D));
					e.Add(new VClose());
					break;
				// This is the same lens circle as in SearchMinusSymbol, with radius 26.9 around
				// (42.3, 42.3). Keep the two equal so the icons line up.
				case 1:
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
				// The ring and handle match SearchMinusSymbol step for step. Changing one without
				// the other makes the icons drift apart.
				case 2:
					e.Add(new VMove(100.0D, 92.3D));
					e.Add(new VCurve(97.7D, 97.7D, 0.0D, 20.7D));
					e.Add(new VCurve(92.3D, 100.0D, 0.0D, 20.7D));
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
		// Count must stay 3 to match the cases above.
		return e;
		}
		/// <summary>
		/// Returns number of elements in the vector object of the AVSymbol. Usually corresponds to how many times the Vectors(Index) method is to be called to get all the vector elements.
		/// </summary>
		public override int Count { get { return 3; } }
	}
}
