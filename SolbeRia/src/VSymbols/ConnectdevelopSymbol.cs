/*
 * Supplies one brand-category icon as 23 separate closed outlines on a 0 to 100 grid. A caller
 * reads Count and then calls Vectors with an index from 0 to Count - 1; each call builds a fresh
 * list for that one outline. Every outline starts with a VMove, continues with VLine and VCurve
 * steps and ends with VClose. Category and Name return fixed values that identify the icon.
 */
using System;
using System.Collections.Generic;
using SolbeRia.Art.VSymbols;

namespace SolbeRia.Art.VSymbols
{
	public class ConnectdevelopSymbol : AVSymbol
	{
		public override SymbolCategories Category
		{
			get { return SymbolCategories.BrandIcons; }

		}
		public override Symbols Name
		{
			get { return Symbols.Connectdevelop; }
		}

		/// <summary>
		/// Picks the outline for Index through the switch, where the first two numbers of each
		/// VMove, VLine and VCurve are an x, y point on the grid. There is no default branch, so an
		/// Index with no case, such as -1 or 23, returns an empty list.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			// A new list on every call means a caller can keep or change the result without
			// touching later calls.
			var l = new List<IVElement>();
			switch (Index)
			{
				// Outer body: it starts at (100, 50), and its last curve returns to (100, 50)
				// before VClose. Many of its points pair up across x = 50, such as (87.7, 70.1)
				// with (12.3, 70.1), since 100 - 87.7 = 12.3, so an edit on one side usually needs
				// the mirrored edit to keep the outline balanced.
				case 0:
					l.Add(new VMove(100, 50));
					l.Add(new VCurve(99.4, 51.7, 1.1, 18.2));
					l.Add(new VCurve(97.8, 52.7, -0.2, 17.6));
					l.Add(new VLine(87.7, 70.1));
					l.Add(new VCurve(87.9, 70.9, 1.4, 8.1));
					l.Add(new VCurve(87.3, 72.7, 0.1, 17.6));
					l.Add(new VCurve(85.7, 73.6, -0.7, 18.1));
					l.Add(new VLine(76.3, 90.1));
					l.Add(new VCurve(76.4, 90.9, 1.7, 9.1));
					l.Add(new VCurve(75.6, 92.8, -0.9, 20.3));
					l.Add(new VCurve(73.6, 93.7, -0.4, 21.1));
					l.Add(new VCurve(71.6, 92.8, 1.1, 22.4));
					l.Add(new VLine(52.1, 92.8));
					l.Add(new VCurve(50, 93.8, 0.3, 23.1));
					l.Add(new VCurve(47.9, 92.8, -0.3, 23.1));
					l.Add(new VLine(28.4, 92.8));
					l.Add(new VCurve(26.3, 93.8, 0.3, 23.1));
					l.Add(new VCurve(24.4, 92.9, -0.9, 20.3));
					l.Add(new VCurve(23.5, 91, -0.4, 21.1));
					l.Add(new VCurve(23.7, 90, -11.5, 7.7));
					l.Add(new VLine(14.3, 73.6));
					l.Add(new VCurve(12.7, 72.7, 0.7, 18.1));
					l.Add(new VCurve(12.1, 70.9, -0.1, 17.6));
					l.Add(new VCurve(12.3, 70.1, -1.4, 8.1));
					l.Add(new VLine(2.2, 52.7));
					l.Add(new VCurve(0.6, 51.7, 1, 16.8));
					l.Add(new VCurve(0, 50, -0.1, 17.6));
					l.Add(new VCurve(0.7, 48.2, 0.6, 18.7));
					l.Add(new VCurve(2.3, 47.2, 0.2, 17));
					l.Add(new VLine(12, 30.4));
					l.Add(new VCurve(12, 30.3, -17.6, -5.4));
					l.Add(new VCurve(12, 30.1, 17.6, 5.4));
					l.Add(new VCurve(13.6, 27.6, -1.1, 32.6));
					l.Add(new VLine(23.8, 9.9));
					l.Add(new VCurve(23.6, 9, 7.6, 9.4));
					l.Add(new VCurve(24.5, 7.1, 0.4, 21.1));
					l.Add(new VCurve(26.4, 6.3, 0.9, 20.3));
					l.Add(new VCurve(28.6, 7.3, -1.9, 23));
					l.Add(new VLine(47.9, 7.3));
					l.Add(new VCurve(50, 6.3, -0.7, 24.8));
					l.Add(new VCurve(52.1, 7.3, 0.7, 24.8));
					l.Add(new VLine(71.5, 7.3));
					l.Add(new VCurve(73.7, 6.3, 1.9, 23));
					l.Add(new VCurve(75.6, 7.1, -0.9, 20.3));
					l.Add(new VCurve(76.5, 9, -0.4, 21.1));
					l.Add(new VCurve(76.3, 9.9, -18.2, 7.1));
					l.Add(new VLine(86.4, 27.4));
					l.Add(new VCurve(88.3, 28.2, 0, 19.9));
					l.Add(new VCurve(89.1, 30.1, 1.3, 20.3));
					l.Add(new VCurve(88.7, 31.4, -4.9, 11.7));
					l.Add(new VLine(97.9, 47.3));
					l.Add(new VCurve(99.4, 48.2, -0.7, 17.8));
					l.Add(new VCurve(100, 50, -0.1, 17.6));
					l.Add(new VClose());
					break;
				// Lower band piece at y 89, with its upper edge at y 71.7. Its two curves dip
				// through (50, 88.2), which mirrors the dip of case 3 at (50, 11.8), since 100 -
				// 11.8 = 88.2.
				case 1:
					l.Add(new VMove(51.9, 89));
					l.Add(new VLine(70.9, 89));
					l.Add(new VLine(54.2, 71.7));
					l.Add(new VLine(47.2, 71.7));
					l.Add(new VLine(30.5, 89));
					l.Add(new VLine(48.1, 89));
					l.Add(new VCurve(50, 88.2, 3.9, 18.9));
					l.Add(new VCurve(51.9, 89, -3.9, 18.9));
					l.Add(new VClose());
					break;
				// Left-edge piece: its leftmost points near (5.5, 50) sit just inside the outer
				// body's (0, 50). Its right side lies on x = 25.5, the column that cases 9, 10, 19
				// and 20 also use.
				case 2:
					l.Add(new VMove(5.5, 49.3));
					l.Add(new VCurve(5.5, 50, -18.8, 5.3));
					l.Add(new VCurve(5.4, 50.7, 15.5, 8.7));
					l.Add(new VLine(15.6, 68.3));
					l.Add(new VCurve(15.8, 68.3, -7.6, 9.4));
					l.Add(new VCurve(16.1, 68.4, -5.5, 2.1));
					l.Add(new VLine(16.3, 68.6));
					l.Add(new VLine(25.5, 58.8));
					l.Add(new VLine(25.5, 41.9));
					l.Add(new VLine(16.4, 32.4));
					l.Add(new VCurve(14.9, 32.9, -1.4, 10.8));
					l.Add(new VClose());
					break;
				case 3:
					l.Add(new VMove(48.1, 11));
					l.Add(new VLine(29.2, 11));
					l.Add(new VLine(38.5, 20.8));
					l.Add(new VLine(65.5, 11));
					l.Add(new VLine(51.9, 11));
					l.Add(new VCurve(50, 11.8, 0.8, 20.7));
					l.Add(new VCurve(48.1, 11, -0.8, 20.7));
					l.Add(new VClose());
					break;
				// Cases 4, 5, 8, 9 and 16 all end at y = 70.2, while cases 1, 6, 7, 20 and 21
				// begin at y = 71.7. That leaves a 1.5-high band between the two rows of pieces,
				// so moving one of these edges changes that spacing.
				case 4:
					l.Add(new VMove(82.5, 70.2));
					l.Add(new VCurve(82.7, 69.7, -1.4, 13));
					l.Add(new VLine(79.6, 66.4));
					l.Add(new VLine(78.8, 70.2));
					l.Add(new VLine(82.5, 70.2));
					l.Add(new VClose());
					break;
				case 5:
					l.Add(new VMove(77.3, 70.2));
					l.Add(new VLine(78.4, 65.1));
					l.Add(new VLine(66.1, 52.1));
					l.Add(new VLine(51.6, 67.1));
					l.Add(new VLine(54.7, 70.2));
					l.Add(new VLine(77.3, 70.2));
					l.Add(new VClose());
					break;
				case 6:
					l.Add(new VMove(73, 88.2));
					l.Add(new VLine(73.8, 86.8));
					l.Add(new VLine(77, 71.7));
					l.Add(new VLine(56.1, 71.7));
					l.Add(new VLine(72.4, 88.4));
					l.Add(new VCurve(73, 88.2, 13.9, 6.2));
					l.Add(new VClose());
					break;
				// Cases 7, 8, 11, 12 and 15 share the column x = 27, which is 1.5 to the right of
				// the x = 25.5 column used by the left-edge pieces.
				case 7:
					l.Add(new VMove(28.2, 89));
					l.Add(new VLine(28.5, 89));
					l.Add(new VLine(45.2, 71.7));
					l.Add(new VLine(27, 71.7));
					l.Add(new VLine(27, 88));
					l.Add(new VLine(27.1, 88.3));
					l.Add(new VCurve(28.2, 89, 7.1, 11));
					l.Add(new VClose());
					break;
				case 8:
					l.Add(new VMove(27, 70.2));
					l.Add(new VLine(46.6, 70.2));
					l.Add(new VLine(49.7, 67));
					l.Add(new VLine(34.6, 51.3));
					l.Add(new VLine(27, 59.4));
					l.Add(new VLine(27, 70.2));
					l.Add(new VClose());
					break;
				case 9:
					l.Add(new VMove(17.5, 70.2));
					l.Add(new VLine(25.5, 70.2));
					l.Add(new VLine(25.5, 61));
					l.Add(new VLine(17.3, 69.6));
					l.Add(new VCurve(17.5, 70.2, 18.6, 4.7));
					l.Add(new VClose());
					break;
				case 10:
					l.Add(new VMove(17.5, 29.9));
					l.Add(new VCurve(17.5, 30, -2.9, -11.8));
					l.Add(new VCurve(17.5, 30.1, 2.9, 11.8));
					l.Add(new VCurve(17.1, 31.5, 1.3, 14.1));
					l.Add(new VLine(25.5, 40.2));
					l.Add(new VLine(25.5, 27.1));
					l.Add(new VClose());
					break;
				case 11:
					l.Add(new VMove(27, 26.5));
					l.Add(new VLine(27, 41.7));
					l.Add(new VLine(34.4, 49.4));
					l.Add(new VLine(48.9, 34));
					l.Add(new VLine(38, 22.5));
					l.Add(new VClose());
					break;
				case 12:
					l.Add(new VMove(27.1, 11.7));
					l.Add(new VLine(27, 12.1));
					l.Add(new VLine(27, 25));
					l.Add(new VLine(37, 21.3));
					l.Add(new VLine(27.6, 11.5));
					l.Add(new VCurve(27.1, 11.7, 10.6, 1.8));
					l.Add(new VClose());
					break;
				case 13:
					l.Add(new VMove(70.7, 11));
					l.Add(new VLine(69.9, 11));
					l.Add(new VLine(39.6, 22));
					l.Add(new VLine(50, 33));
					l.Add(new VClose());
					break;
				// Central diamond with corners (50, 35.1), (35.4, 50.4), (50.6, 66) and (65.1,
				// 51). It lies between the tip of case 13 at (50, 33) and the apex of case 16 at
				// (50.7, 68.1).
				case 14:
					l.Add(new VMove(50, 35.1));
					l.Add(new VLine(35.4, 50.4));
					l.Add(new VLine(50.6, 66));
					l.Add(new VLine(65.1, 51));
					l.Add(new VClose());
					break;
				case 15:
					l.Add(new VMove(33.6, 50.3));
					l.Add(new VLine(27, 43.4));
					l.Add(new VLine(27, 57.3));
					l.Add(new VClose());
					break;
				case 16:
					l.Add(new VMove(50.7, 68.1));
					l.Add(new VLine(48.6, 70.2));
					l.Add(new VLine(52.8, 70.2));
					l.Add(new VClose());
					break;
				case 17:
					l.Add(new VMove(67.1, 51.1));
					l.Add(new VLine(78.7, 63.3));
					l.Add(new VLine(85.2, 32.9));
					l.Add(new VLine(85, 32.6));
					l.Add(new VLine(85, 32.6));
					l.Add(new VClose());
					break;
				case 18:
					l.Add(new VMove(83.9, 31.5));
					l.Add(new VCurve(83.5, 30.1, -1.3, 14.1));
					l.Add(new VLine(83.5, 30));
					l.Add(new VLine(72.9, 11.7));
					l.Add(new VCurve(72.3, 11.4, -13.9, 6.2));
					l.Add(new VLine(51, 34));
					l.Add(new VLine(66.1, 50));
					l.Add(new VClose());
					break;
				case 19:
					l.Add(new VMove(25.5, 25.5));
					l.Add(new VLine(25.5, 14.6));
					l.Add(new VLine(17.5, 28.4));
					l.Add(new VClose());
					break;
				case 20:
					l.Add(new VMove(25.5, 71.7));
					l.Add(new VLine(17.5, 71.7));
					l.Add(new VLine(25.5, 85.5));
					l.Add(new VLine(25.5, 71.7));
					l.Add(new VClose());
					break;
				case 21:
					l.Add(new VMove(78.5, 71.7));
					l.Add(new VLine(76.1, 82.8));
					l.Add(new VLine(82.5, 71.7));
					l.Add(new VLine(78.5, 71.7));
					l.Add(new VClose());
					break;
				// Right-edge piece: its points near (94.5, 50) sit just inside the outer body's
				// (100, 50), in the same way as case 2 on the left.
				case 22:
					l.Add(new VMove(84.4, 68.3));
					l.Add(new VLine(94.5, 50.6));
					l.Add(new VCurve(94.4, 50, 22, 4));
					l.Add(new VCurve(94.6, 49.2, -44, 1.1));
					l.Add(new VLine(86.2, 34.7));
					l.Add(new VLine(79.9, 64.6));
					l.Add(new VLine(83.7, 68.6));
					l.Add(new VCurve(84.4, 68.3, -15, 3.6));
					l.Add(new VClose());
					break;
			}
			return l;
		}

		/// <summary>
		/// Must stay equal to the number of cases in Vectors, which run 0 to 22 here.
		/// </summary>
		public override int Count
		{
			get { return 23; }
		}
	}
}
