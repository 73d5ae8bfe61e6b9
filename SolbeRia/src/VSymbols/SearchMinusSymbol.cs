using System;
using System.Collections.Generic;
namespace SolbeRia.Art.VSymbols
{
	/// <summary>Represents SearchMinus symbol.</summary>
	public class SearchMinusSymbol : AVSymbol
	{
		/// <summary>
		/// Returns symbol category.
		/// </summary>
		public override SymbolCategories Category { get { return SymbolCategories.MiscIcons; } }
		/// <summary>
		/// Returns symbol name.
		/// </summary>
		public override Symbols Name { get { return Symbols.SearchMinus; } }
		/// <summary>
		/// Returns the vector elements for the specified VElement. Often, it returns more than one element in cases such as with the checkbox.
		/// </summary>
		/// <param name="Index">Specifies element index.</param>
		/// <param name="Options">Specifies the VIcon options.</param>
		/// <returns>Returns collection of IVElement objects.</returns>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			// The minus sign, the lens ring and the body share one 0 to 100 square. An index
			// outside 0 to 2 returns an empty list.
			List<IVElement> e = new List<IVElement>();
			switch (Index)
			{
				// The minus bar spans x 23.1 to 61.5 and y 38.5 to 46.2. Both ranges are centred
				// on 42.3, the lens centre in case 1.
				case 0:
					e.Add(new VMove(61.5D, 40.4D));
					e.Add(new VLine(61.5D, 44.2D));
					e.Add(new VCurve(61.0D, 45.6D, -1.0D, 20.7D));
					e.Add(new VCurve(59.6D, 46.2D, 1.0D, 20.7D));
					e.Add(new VLine(25.0D, 46.2D));
					e.Add(new VCurve(23.6D, 45.6D, -1.0D, 20.7D));
					e.Add(new VCurve(23.1D, 44.2D, 1.0D, 20.7D));
					e.Add(new VLine(23.1D, 40.4D));
					e.Add(new VCurve(23.6D, 39.0D, -1.0D, 20.7D));
					e.Add(new VCurve(25.0D, 38.5D, 1.0D, 20.7D));
					e.Add(new VLine(59.6D, 38.5D));
					e.Add(new VCurve(61.0D, 39.0D, -1.0D, 20.7D));
					e.Add(new VCurve(61.5D, 40.4D, 1.0D, 20.7D));
					e.Add(new VClose());
					break;
				// This is the lens interior, a circle of radius 26.9 around (42.3, 42.3), from
				// 69.2 - 42.3.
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
				// This is the ring of radius 42.3 around (42.3, 42.3), joined to a handle that
				// reaches the (100, 100) corner. It starts and closes at (100, 92.3).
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
