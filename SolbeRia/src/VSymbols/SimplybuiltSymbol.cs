/*
 * Supplies the vector outlines for the Simplybuilt symbol in the brand icon category, as three
 * closed paths. Count returns 3. Vectors builds the path for one index as a new list of path
 * elements that begins with a VMove and ends with a VClose. Any index outside 0 to 2 yields an
 * empty list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art
{
	namespace VSymbols
	{
		public class SimplybuiltSymbol : AVSymbol
		{
			public override SymbolCategories Category {
				get {
					return SymbolCategories.BrandIcons;
				}
			}

			public override Symbols Name {
				get {
					return Symbols.Simplybuilt;
				}
			}

			public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
			{
				List<IVElement> P = new List<IVElement>();

				switch (Index)
				{
					case 0:
						// Index 0 is a loop of eight curves spanning x 15.7 to 42.1 and y 43.4 to
						// 69.8. Its first and last points are both x 42.1, y 56.6.
						P.Add(new VMove(42.1, 56.6));
						P.Add(new VCurve(38.3, 47.3, -0.1, -20.7));
						P.Add(new VCurve(28.9, 43.4, 0.1, -20.7));
						P.Add(new VCurve(19.6, 47.3, 0.0, -20.8));
						P.Add(new VCurve(15.7, 56.6, 0.0, -20.6));
						P.Add(new VCurve(19.6, 66.0, 0.1, -20.7));
						P.Add(new VCurve(28.9, 69.8, -0.1, -20.7));
						P.Add(new VCurve(38.3, 66.0, 0.0, -20.6));
						P.Add(new VCurve(42.1, 56.6, 0.0, -20.8));
						P.Add(new VClose());

						break;

					case 1:
						// Index 1 mirrors index 0 about x 50.0. For example, 100.0 minus 84.3
						// gives 15.7, and 100.0 minus 57.9 gives 42.1, so the two loops sit
						// symmetrically.
						P.Add(new VMove(84.3, 56.6));
						P.Add(new VCurve(80.4, 47.3, 0.1, -20.7));
						P.Add(new VCurve(71.1, 43.4, -0.1, -20.7));
						P.Add(new VCurve(61.7, 47.3, 0.0, -20.6));
						P.Add(new VCurve(57.9, 56.6, 0.0, -20.8));
						P.Add(new VCurve(61.7, 66.0, 0.2, -20.8));
						P.Add(new VCurve(71.1, 69.8, 0.0, -20.6));
						P.Add(new VCurve(80.4, 65.9, 0.0, -20.8));
						P.Add(new VCurve(84.3, 56.6, 0.0, -20.6));
						P.Add(new VClose());
						break;

					case 2:
						// Index 2 is a rounded frame from x 0.0 to 100.0 and y 11.9 to 88.1.
						// Between x 31.6 and 68.4, its top edge drops from y 11.9 to y 25.0.
						P.Add(new VMove(100.0, 17.1));
						P.Add(new VLine(100.0, 82.9));
						P.Add(new VCurve(98.5, 86.6, -0.4, 20.7));
						P.Add(new VCurve(94.7, 88.1, -0.3, 20.7));
						P.Add(new VLine(5.3, 88.1));
						P.Add(new VCurve(1.5, 86.6, 0.3, 20.7));
						P.Add(new VCurve(0.0, 82.9, 0.4, 20.7));
						P.Add(new VLine(0.0, 17.1));
						P.Add(new VCurve(1.5, 13.4, -0.4, 20.7));
						P.Add(new VCurve(5.3, 11.9, -0.3, 20.7));
						P.Add(new VLine(26.3, 11.9));
						P.Add(new VCurve(30.0, 13.4, -0.6, 20.5));
						P.Add(new VCurve(31.6, 17.1, 0.6, 20.9));
						P.Add(new VLine(31.6, 25.0));
						P.Add(new VLine(68.4, 25.0));
						P.Add(new VLine(68.4, 17.1));
						P.Add(new VCurve(70.0, 13.4, -0.6, 20.9));
						P.Add(new VCurve(73.7, 11.9, 0.6, 20.5));
						P.Add(new VLine(94.7, 11.9));
						P.Add(new VCurve(98.5, 13.4, 0.3, 20.7));
						P.Add(new VCurve(100.0, 17.1, 0.4, 20.7));
						P.Add(new VClose());
						break;
				}
				// With no default branch, an index above 2 or below 0 returns this list still
				// empty.
				return P;
			}

			/// <summary>
			/// This value must equal the number of cases in Vectors.
			/// </summary>
			public override int Count {
				get {
					return 3;
				}
			}
		}
	}
}
