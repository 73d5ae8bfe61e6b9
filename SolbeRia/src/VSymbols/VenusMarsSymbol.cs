/*
 * Supplies the vector paths for a symbol reported as Symbols.VenusMars in the GenderIcons
 * category. Vectors returns a new list for one of four closed paths chosen by Index. Each path
 * opens with VMove and ends with VClose. Count returns 4 to match cases 0 to 3. An index outside
 * that range matches no case and gives back an empty list rather than an error.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace SolbeRia.Art.VSymbols
{
	/// <summary>
	/// Vector image for 'VenusMars' icon.
	/// </summary>
	public class VenusMarsSymbol : AVSymbol
	{
		public VenusMarsSymbol()
			:base()
		{
			
		}
		
		
		public override Symbols Name { get { return Symbols.VenusMars; } }
		public override SymbolCategories Category { get { return SymbolCategories.GenderIcons; } }
		/// <summary>
		/// Allocates a new list per call and fills it from the case that matches Index. Without a
		/// match, the empty list is returned as is.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> elems = new List<IVElement>();
			switch (Index)
			{
				// Outer outline, starting and ending at (81.4, 8.2). It reaches x = 100 in the
				// upper right corner, from y 9.7 to 23.7. A cross-shaped part lies lower left,
				// spanning x 19.4 to 38 and y 74.6 to 93.4.
				case 0:
					elems.Add(new VMove(81.4, 8.2));
					elems.Add(new VCurve(81.8, 7, 2.8, 20.7));
					elems.Add(new VCurve(83, 6.6, -2.8, 20.7));
					elems.Add(new VLine(96.9, 6.6));
					elems.Add(new VCurve(99.1, 7.5, -1, 20.7));
					elems.Add(new VCurve(100, 9.7, 1, 20.7));
					elems.Add(new VLine(100, 23.7));
					elems.Add(new VCurve(99.6, 24.8, 2.8, 20.7));
					elems.Add(new VCurve(98.5, 25.2, -2.8, 20.7));
					elems.Add(new VLine(95.4, 25.2));
					elems.Add(new VCurve(94.2, 24.8, 2.8, 20.7));
					elems.Add(new VCurve(93.8, 23.7, -2.8, 20.7));
					elems.Add(new VLine(93.8, 17.2));
					// This diagonal and the one added later from (77.1, 25.1) to (89.4, 12.8) both
					// move 12.3 in x and 12.3 in y. The two edges therefore stay parallel, and
					// changing one end alone would skew them.
					elems.Add(new VLine(81.5, 29.5));
					elems.Add(new VCurve(86.7, 39.9, -0.3, 10.6));
					elems.Add(new VCurve(87.2, 51.8, -1.4, 10.9));
					elems.Add(new VCurve(79.2, 66.9, -0.4, 16));
					elems.Add(new VCurve(64, 74.5, 0.4, 16.2));
					elems.Add(new VCurve(44.2, 70.1, 0.3, 19.4));
					elems.Add(new VCurve(31.8, 74.6, 0.2, 12.2));
					elems.Add(new VLine(31.8, 81));
					elems.Add(new VLine(36.5, 81));
					elems.Add(new VCurve(37.6, 81.4, 2.8, 20.7));
					elems.Add(new VCurve(38, 82.5, -2.8, 20.7));
					elems.Add(new VLine(38, 85.6));
					elems.Add(new VCurve(37.6, 86.8, 2.8, 20.7));
					elems.Add(new VCurve(36.5, 87.2, -2.8, 20.7));
					elems.Add(new VLine(31.8, 87.2));
					elems.Add(new VLine(31.8, 91.8));
					elems.Add(new VCurve(31.4, 93, 2.8, 20.7));
					elems.Add(new VCurve(30.3, 93.4, -2.8, 20.7));
					elems.Add(new VLine(27.2, 93.4));
					elems.Add(new VCurve(26.1, 93, 2.8, 20.7));
					elems.Add(new VCurve(25.6, 91.8, -2.8, 20.7));
					elems.Add(new VLine(25.6, 87.2));
					elems.Add(new VLine(21, 87.2));
					elems.Add(new VCurve(19.9, 86.8, 2.8, 20.7));
					elems.Add(new VCurve(19.4, 85.6, -2.8, 20.7));
					elems.Add(new VLine(19.4, 82.5));
					elems.Add(new VCurve(19.9, 81.4, 2.8, 20.7));
					elems.Add(new VCurve(21, 81, -2.8, 20.7));
					elems.Add(new VLine(25.6, 81));
					elems.Add(new VLine(25.6, 74.6));
					elems.Add(new VCurve(12.1, 69.3, 0.1, 13.6));
					elems.Add(new VCurve(3, 57.8, -0.5, 13.4));
					elems.Add(new VCurve(1.1, 42.9, -1, 14));
					elems.Add(new VCurve(8.8, 27.3, -0.3, 16.8));
					elems.Add(new VCurve(24.4, 19.3, 0.4, 16.4));
					elems.Add(new VCurve(44.2, 23.7, 0.4, 19.4));
					elems.Add(new VCurve(59.7, 19, 0.2, 15.1));
					elems.Add(new VCurve(77.1, 25.1, -0.2, 17.5));
					elems.Add(new VLine(89.4, 12.8));
					elems.Add(new VLine(83, 12.8));
					elems.Add(new VCurve(81.8, 12.4, 2.8, 20.7));
					elems.Add(new VCurve(81.4, 11.3, -2.8, 20.7));
					elems.Add(new VLine(81.4, 8.2));
					elems.Add(new VClose());
					break;

				// Closed loop that starts and ends at (44.2, 62.1). Its side points at x 50.4 and
				// 38 sit 6.2 either side of x = 44.2.
				case 1:
					elems.Add(new VMove(44.2, 62.1));
					elems.Add(new VCurve(50.4, 46.9, 0.2, -20.4));
					elems.Add(new VCurve(44.2, 31.7, -0.2, -20.4));
					elems.Add(new VCurve(38, 46.9, 0.2, -20.4));
					elems.Add(new VCurve(44.2, 62.1, -0.2, -20.4));
					elems.Add(new VClose());
					break;

				// Closed loop that starts and ends at (7, 46.9) and stays between x 7 and 39.3.
				case 2:
					elems.Add(new VMove(7, 46.9));
					elems.Add(new VCurve(13.4, 62.2, -0.2, -20.7));
					elems.Add(new VCurve(28.7, 68.6, 0.2, -20.7));
					elems.Add(new VCurve(39.3, 65.8, 0.2, -13.1));
					elems.Add(new VCurve(31.8, 46.9, 0.4, 19.5));
					elems.Add(new VCurve(39.3, 28, -0.4, 19.5));
					elems.Add(new VCurve(28.7, 25.2, -0.2, -13.1));
					elems.Add(new VCurve(13.4, 31.6, -0.2, -20.7));
					elems.Add(new VCurve(7, 46.9, 0.2, -20.7));
					elems.Add(new VClose());
					break;

				// Most x values here equal 88.4 minus those of case 2, such as 7 to 81.4 and 28.7
				// to 59.7. This reflects that path about x = 44.2, the centre of case 1. The pair
				// 39.3 and 49.2 sums to 88.5 instead.
				case 3:
					elems.Add(new VMove(59.7, 68.6));
					elems.Add(new VCurve(75, 62.2, -0.2, -20.7));
					elems.Add(new VCurve(81.4, 46.9, 0.2, -20.7));
					elems.Add(new VCurve(75, 31.6, -0.2, -20.7));
					elems.Add(new VCurve(59.7, 25.2, 0.2, -20.7));
					elems.Add(new VCurve(49.2, 28, 0.2, -13.1));
					elems.Add(new VCurve(56.6, 46.9, 0.4, 19.5));
					elems.Add(new VCurve(49.2, 65.8, -0.4, 19.5));
					elems.Add(new VCurve(59.7, 68.6, -0.2, -13.1));
					elems.Add(new VClose());
					break;
			}

			return elems;

		}

		/// <summary>
		/// Kept equal to the four switch cases, so indexes 0 to 3 each return a path.
		/// </summary>
		public override int Count { get { return 4; } }
	}
}
