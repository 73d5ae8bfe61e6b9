/*
 * Supplies the vector outlines for the SignIn symbol in the directional icon category, as two
 * separate closed paths. A caller reads Count to learn how many paths exist, then calls Vectors
 * once for each index from 0 to Count minus 1. Each call builds a fresh list that starts with a
 * VMove, continues with VLine and VCurve segments, and ends with a VClose. The segment just before
 * each VClose lands back on the starting point. Every coordinate lies between 0.0 and 100.0 on
 * both axes.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art
{
	namespace VSymbols
	{
		public class SignInSymbol : AVSymbol
		{
			public override SymbolCategories Category {
				get {
					return SymbolCategories.DirectionalIcons;
				}
			}

			public override Symbols Name {
				get {
					return Symbols.SignIn;
				}
			}

			public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
			{
				// A new list is built on every call, so a caller can change the returned list
				// without affecting later calls.
				List<IVElement> P = new List<IVElement>();

				switch (Index)
				{
					case 0:

						// Index 0 starts at x 77.1, y 50.0, the rightmost point of the path. It
						// reaches x 0.0 through a band between y 33.3 and y 66.7, and the final
						// curve returns to this same point before the close.
						P.Add(new VMove(77.1, 50.0));
						P.Add(new VCurve(75.8, 52.9, -1.0, 20.7));
						P.Add(new VLine(40.4, 88.3));
						P.Add(new VCurve(37.5, 89.6, 1.0, 20.7));
						P.Add(new VCurve(34.6, 88.3, -1.0, 20.7));
						P.Add(new VCurve(33.3, 85.4, 1.0, 20.7));
						P.Add(new VLine(33.3, 66.7));
						P.Add(new VLine(4.2, 66.7));
						P.Add(new VCurve(1.2, 65.4, -1.0, 20.7));
						P.Add(new VCurve(0.0, 62.5, 1.0, 20.7));
						P.Add(new VLine(0.0, 37.5));
						P.Add(new VCurve(1.2, 34.6, -1.0, 20.7));
						P.Add(new VCurve(4.2, 33.3, 1.0, 20.7));
						P.Add(new VLine(33.3, 33.3));
						P.Add(new VLine(33.3, 14.6));
						P.Add(new VCurve(34.6, 11.7, -1.0, 20.7));
						P.Add(new VCurve(37.5, 10.4, 1.0, 20.7));
						P.Add(new VCurve(40.4, 11.7, -1.0, 20.7));
						P.Add(new VLine(75.8, 47.1));
						P.Add(new VCurve(77.1, 50.0, 1.0, 20.7));
						P.Add(new VClose());

						break;

					case 1:
						// Index 1 has an outer edge at x 100.0 and an inner edge at x 91.7. These
						// edges are joined by horizontal runs that end near x 58.3, at y 8.3 to
						// 16.7 at the top and y 83.3 to 91.7 at the bottom.
						P.Add(new VMove(100.0, 27.1));
						P.Add(new VLine(100.0, 72.9));
						P.Add(new VCurve(94.5, 86.2, -0.1, 20.7));
						P.Add(new VCurve(81.2, 91.7, 0.1, 20.7));
						P.Add(new VLine(60.4, 91.7));
						P.Add(new VCurve(59.0, 91.0, -1.0, 20.7));
						P.Add(new VCurve(58.3, 89.6, 1.0, 20.7));
						P.Add(new VCurve(58.3, 88.3, -30.1, -1.0));
						P.Add(new VCurve(58.2, 86.6, 10.4, 2.6));
						P.Add(new VCurve(58.4, 85.0, -5.8, 3.5));
						P.Add(new VCurve(59.1, 83.8, 8.0, 16.9));
						P.Add(new VCurve(60.4, 83.3, -7.6, 18.3));
						P.Add(new VLine(81.2, 83.3));
						P.Add(new VCurve(88.6, 80.3, -0.2, -20.7));
						P.Add(new VCurve(91.7, 72.9, 0.2, -20.7));
						P.Add(new VLine(91.7, 27.1));
						P.Add(new VCurve(88.6, 19.7, -0.2, -20.7));
						P.Add(new VCurve(81.2, 16.7, 0.2, -20.7));
						// These three VLine steps all stay on y 16.7, from x 62.5 down to 60.9,
						// before the curves round the end of the top run.
						P.Add(new VLine(62.5, 16.7));
						P.Add(new VLine(61.8, 16.7));
						P.Add(new VLine(60.9, 16.7));
						P.Add(new VCurve(60.2, 16.6, -50.0, 0.0));
						P.Add(new VCurve(59.4, 16.4, 45.8, 16.3));
						P.Add(new VCurve(58.9, 16.0, -38.3, -17.0));
						P.Add(new VCurve(58.5, 15.5, 17.3, 36.5));
						P.Add(new VCurve(58.3, 14.6, -11.2, -13.2));
						P.Add(new VCurve(58.3, 13.3, -30.0, -1.0));
						P.Add(new VCurve(58.2, 11.6, 10.4, 2.6));
						P.Add(new VCurve(58.4, 10.0, -5.8, 3.5));
						P.Add(new VCurve(59.1, 8.8, 8.0, 16.9));
						P.Add(new VCurve(60.4, 8.3, -7.6, 18.3));
						P.Add(new VLine(81.2, 8.3));
						P.Add(new VCurve(94.5, 13.8, -0.1, 20.7));
						P.Add(new VCurve(100.0, 27.1, 0.1, 20.7));
						P.Add(new VClose());

						break;
				}
				// There is no default branch, so any Index other than 0 or 1 reaches this line
				// with the list still empty.
				return P;
			}

			/// <summary>
			/// This count must match the case labels in Vectors. If it is raised without adding a
			/// case, the extra index returns an empty list.
			/// </summary>
			public override int Count {
				get {
					return 2;
				}
			}
		}
	}
}
