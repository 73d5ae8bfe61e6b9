/*
 * Supplies one text-editor icon as five closed outlines on a 0 to 100 grid. Count gives how many
 * indexes exist, and Vectors builds a new list for one of them. An index outside 0 to 4 yields an
 * empty list, because the switch has no default branch.
 */
using System;
using System.Collections.Generic;
using SolbeRia.Art.VSymbols;

namespace SolbeRia.Art.VSymbols
{
	public class CopySymbol : AVSymbol
	{
		public override SymbolCategories Category
		{
			get { return SymbolCategories.TextEditorIcons; }

		}
		public override Symbols Name
		{
			get { return Symbols.Copy; }

		}

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			var l = new List<IVElement>();
			switch(Index)
			{
				// Outer silhouette: it starts at (94.6, 21.4), and its final VLine returns there
				// before VClose.
				case 0:
					l.Add(new VMove(94.6, 21.4));
					l.Add(new VCurve(98.4, 23, 0.3, 20.7));
					l.Add(new VCurve(100, 26.8, -0.3, 20.7));
					l.Add(new VLine(100, 94.6));
					l.Add(new VCurve(98.4, 98.4, 0.3, 20.7));
					l.Add(new VCurve(94.6, 100, -0.3, 20.7));
					l.Add(new VLine(41.1, 100));
					l.Add(new VCurve(37.3, 98.4, 0.3, 20.7));
					l.Add(new VCurve(35.7, 94.6, -0.3, 20.7));
					l.Add(new VLine(35.7, 78.6));
					l.Add(new VLine(5.4, 78.6));
					l.Add(new VCurve(1.6, 77, 0.3, 20.7));
					l.Add(new VCurve(0, 73.2, -0.3, 20.7));
					l.Add(new VLine(0, 35.7));
					l.Add(new VCurve(1.1, 30.8, -6.8, 9.8));
					l.Add(new VCurve(3.8, 26.6, 7, 9.7));
					l.Add(new VLine(26.6, 3.8));
					l.Add(new VCurve(30.8, 1.1, -7, 9.7));
					l.Add(new VCurve(35.7, 0, 6.8, 9.8));
					l.Add(new VLine(58.9, 0));
					l.Add(new VCurve(62.7, 1.6, 0.3, 20.7));
					l.Add(new VCurve(64.3, 5.4, -0.3, 20.7));
					l.Add(new VLine(64.3, 23.7));
					l.Add(new VCurve(71.4, 21.4, 7.3, 13.3));
					l.Add(new VLine(94.6, 21.4));
					l.Add(new VClose());
					break;
				// Cases 1 and 2 are right triangles with legs of 16.7. For example, here 64.3 -
				// 47.6 = 16.7 along y = 50, and 50 - 33.3 = 16.7 along x = 64.3.
				case 1:
					l.Add(new VMove(64.3, 33.3));
					l.Add(new VLine(47.6, 50));
					l.Add(new VLine(64.3, 50));
					l.Add(new VLine(64.3, 33.3));
					l.Add(new VClose());
					break;
				case 2:
					l.Add(new VMove(28.6, 11.9));
					l.Add(new VLine(11.9, 28.6));
					l.Add(new VLine(28.6, 28.6));
					l.Add(new VLine(28.6, 11.9));
					l.Add(new VClose());
					break;
				// Cases 3 and 4 trace inner areas set about 7.1 inside the edges of case 0. For
				// example, x = 7.1 here against 0, x = 92.9 in case 4 against 100, and y = 71.4
				// against 78.6.
				case 3:
					l.Add(new VMove(39.5, 48));
					l.Add(new VLine(57.1, 30.4));
					l.Add(new VLine(57.1, 7.1));
					l.Add(new VLine(35.7, 7.1));
					l.Add(new VLine(35.7, 30.4));
					l.Add(new VCurve(34.2, 34.2, 0.3, 20.7));
					l.Add(new VCurve(30.4, 35.7, -0.3, 20.7));
					l.Add(new VLine(7.1, 35.7));
					l.Add(new VLine(7.1, 71.4));
					l.Add(new VLine(35.7, 71.4));
					l.Add(new VLine(35.7, 57.1));
					l.Add(new VCurve(36.8, 52.2, -6.8, 9.8));
					l.Add(new VCurve(39.5, 48, 7, 9.7));
					l.Add(new VClose());
					break;
				case 4:
					l.Add(new VMove(92.9, 92.9));
					l.Add(new VLine(92.9, 28.6));
					l.Add(new VLine(71.4, 28.6));
					l.Add(new VLine(71.4, 51.8));
					l.Add(new VCurve(69.9, 55.6, 0.3, 20.7));
					l.Add(new VCurve(66.1, 57.1, -0.3, 20.7));
					l.Add(new VLine(42.9, 57.1));
					l.Add(new VLine(42.9, 92.9));
					l.Add(new VLine(92.9, 92.9));
					l.Add(new VClose());
					break;
			}
			return l;
		}

		/// <summary>
		/// Must match the five cases in Vectors.
		/// </summary>
		public override int Count
		{
			get { return 5; }
		}
	}
}
