/*
 * Supplies the vector outline of a birthday cake icon in the food category as five closed paths,
 * chosen by index, with every coordinate between 0 and 100. Vectors creates a new list per call,
 * and every case starts with a VMove and ends with a VClose. Paths 0 and 1 make the cake body in
 * two layers separated by a wavy gap. Paths 2 to 4 are three copies of one flame shape, each above
 * one of the three rectangles drawn in path 1.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class BirthdayCakeSymbol : AVSymbol
	{
		public override SymbolCategories Category
		{
			get { return SymbolCategories.FoodIcons; }
		}

		public override Symbols Name
		{
			get { return Symbols.BirthdayCake; }
		}

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			var v = new List<IVElement>();
			// Index values other than 0–4 match no case, so the returned list is empty.
			switch (Index)
			{
				case 0:
					// Bottom layer: a rectangle from y 78.6 to 100 whose top edge is a wave
					// running left to right. The wave has crests at y 71.4 near x 16.7, 50.0 and
					// 83.4, and troughs at y 78.6 at x 0, 33.4, 66.7 and 100.
					v.Add(new VMove(100, 78.6));
					v.Add(new VLine(100, 100));
					v.Add(new VLine(0, 100));
					v.Add(new VLine(0, 78.6));
					v.Add(new VCurve(4.7, 77.8, 1.5, -8.5));
					v.Add(new VCurve(8.0, 76.3, 14.8, -6.5));
					v.Add(new VCurve(10.7, 74.2, -11.3, -2.2));
					v.Add(new VCurve(13.5, 72.0, 12.8, 6.1));
					v.Add(new VCurve(16.7, 71.4, -9.7, 11.6));
					v.Add(new VCurve(19.8, 72.0, 10.7, 12.0));
					v.Add(new VCurve(22.7, 74.2, -14.4, 4.8));
					v.Add(new VCurve(25.3, 76.3, 13.3, -2.0));
					v.Add(new VCurve(28.6, 77.8, -15.9, -6.5));
					v.Add(new VCurve(33.4, 78.6, -2.1, -8.5));
					v.Add(new VCurve(38.1, 77.8, 1.4, -8.8));
					v.Add(new VCurve(41.4, 76.3, 16.2, -5.8));
					v.Add(new VCurve(44.0, 74.2, -14.1, -2.0));
					v.Add(new VCurve(45.8, 72.7, 17.0, 2.8));
					v.Add(new VCurve(47.6, 71.8, -9.8, 6.4));
					v.Add(new VCurve(50.0, 71.4, -3.8, 8.7));
					v.Add(new VCurve(53.2, 72.0, 9.7, 11.6));
					v.Add(new VCurve(56.0, 74.2, -12.8, 6.1));
					v.Add(new VCurve(58.6, 76.3, 11.3, -2.2));
					v.Add(new VCurve(61.9, 77.8, -14.8, -6.5));
					v.Add(new VCurve(66.7, 78.6, -1.5, -8.5));
					v.Add(new VCurve(71.4, 77.8, 1.5, -8.5));
					v.Add(new VCurve(74.7, 76.3, 14.8, -6.5));
					v.Add(new VCurve(77.3, 74.2, -11.3, -2.2));
					v.Add(new VCurve(80.2, 72.0, 12.8, 6.1));
					v.Add(new VCurve(83.4, 71.4, -9.7, 11.6));
					v.Add(new VCurve(86.5, 72.0, 8.9, 11.7));
					v.Add(new VCurve(89.3, 74.2, -12.8, 6.1));
					v.Add(new VCurve(92.0, 76.3, 11.3, -2.2));
					v.Add(new VCurve(95.3, 77.8, -14.8, -6.5));
					v.Add(new VCurve(100, 78.6, -1.5, -8.5));
					v.Add(new VClose());
					break;
				case 1:
					// Upper layer. Its lower edge runs right to left along the same wave raised by
					// about 7, with crests at y 64.3 instead of 71.4, which leaves a wavy band
					// between the two layers. Editing one wave without the other changes that
					// band's thickness.
					v.Add(new VMove(100, 60.7));
					v.Add(new VLine(100, 71.4));
					v.Add(new VCurve(96.9, 70.8, 10.7, 12));
					v.Add(new VCurve(94.0, 68.7, -14.4, 4.8));
					v.Add(new VCurve(91.4, 66.6, 13.3, -2));
					v.Add(new VCurve(88.1, 65.1, -15.9, -6.5));
					v.Add(new VCurve(83.4, 64.3, -1.5, -8.5));
					v.Add(new VCurve(78.6, 65.1, 2.1, -8.5));
					v.Add(new VCurve(75.3, 66.6, 15.9, -6.5));
					v.Add(new VCurve(72.7, 68.7, -13.3, -2));
					v.Add(new VCurve(70.9, 70.2, 18.2, 1.8));
					v.Add(new VCurve(69.1, 71, -11.1, 7.0));
					v.Add(new VCurve(66.7, 71.4, -3.2, 8.5));
					v.Add(new VCurve(63.5, 70.8, 9.7, 11.6));
					v.Add(new VCurve(60.7, 68.7, -12.8, 6.1));
					v.Add(new VCurve(58.0, 66.6, 13.3, -2));
					v.Add(new VCurve(54.8, 65.1, -15.9, -6.5));
					v.Add(new VCurve(50.0, 64.3, -2.1, -8.5));
					v.Add(new VCurve(45.3, 65.1, 1.4, -8.8));
					v.Add(new VCurve(42.0, 66.6, 16.2, -5.8));
					v.Add(new VCurve(39.3, 68.7, -14.1, -2));
					v.Add(new VCurve(37.5, 70.2, 17.0, 2.8));
					v.Add(new VCurve(35.8, 71, -9.8, 6.4));
					v.Add(new VCurve(33.4, 71.4, -3.8, 8.7));
					v.Add(new VCurve(30.2, 70.8, 9.7, 11.6));
					v.Add(new VCurve(27.3, 68.7, -12.8, 6.1));
					v.Add(new VCurve(24.7, 66.6, 11.3, -2.2));
					v.Add(new VCurve(21.4, 65.1, -14.8, -6.5));
					v.Add(new VCurve(16.7, 64.3, -1.5, -8.5));
					v.Add(new VCurve(11.9, 65.1, 2.1, -8.5));
					v.Add(new VCurve(8.6, 66.6, 15.9, -6.5));
					v.Add(new VCurve(6.0, 68.7, -13.3, -2));
					v.Add(new VCurve(3.2, 70.8, 12.8, 6.1));
					v.Add(new VCurve(0.0, 71.4, -9.7, 11.6));
					v.Add(new VLine(0, 60.7));
					v.Add(new VCurve(3.1, 53.1, 0.3, +20.7));
					v.Add(new VCurve(10.7, 50, -0.3, +20.7));
					// Three rectangles rise from y 50 to y 25 at x 14.3–28.6, 42.9–57.1 and
					// 71.4–85.7. Their centres, 21.4, 50.0 and 78.6, are the x positions of the
					// flame tips in paths 2 to 4.
					v.Add(new VLine(14.3, 50));
					v.Add(new VLine(14.3, 25));
					v.Add(new VLine(28.6, 25));
					v.Add(new VLine(28.6, 50));
					v.Add(new VLine(42.9, 50));
					v.Add(new VLine(42.9, 25));
					v.Add(new VLine(57.1, 25));
					v.Add(new VLine(57.1, 50));
					v.Add(new VLine(71.4, 50));
					v.Add(new VLine(71.4, 25));
					v.Add(new VLine(85.7, 25));
					v.Add(new VLine(85.7, 50));
					v.Add(new VLine(89.3, 50));
					v.Add(new VCurve(96.9, 53.1, 0.3, +20.7));
					v.Add(new VCurve(100, 60.7, -0.3, +20.7));
					v.Add(new VClose());
					break;
				case 2:
					// Flame over the first rectangle, with its tip at (21.4, 0.0) and its base
					// near y 21.4. Paths 3 and 4 repeat its points shifted right by about 28.6
					// each (start x 28.6 → 57.1 → 85.7) and keep the same last two VCurve
					// arguments, so a shape change should be copied to all three.
					v.Add(new VMove(28.6, 12.5));
					v.Add(new VCurve(26.6, 19.1, 9.5, 18.1));
					v.Add(new VCurve(21.4, 21.4, -0.6, 22.8));
					v.Add(new VCurve(16.4, 19.3, 0, +20.7));
					v.Add(new VCurve(14.3, 14.3, 0, +20.7));
					v.Add(new VCurve(14.8, 11.4, 5.0, 10.2));
					v.Add(new VCurve(16.1, 9.5, 6.9, 11.4));
					v.Add(new VCurve(17.9, 8.0, -5.9, -1.1));
					v.Add(new VCurve(19.6, 6.2, 2.8, -2.0));
					v.Add(new VCurve(20.9, 3.7, -9.8, -10.2));
					v.Add(new VCurve(21.4, 0.0, -5.6, -7.9));
					v.Add(new VCurve(26.1, 4.1, -24.5, 22.7));
					v.Add(new VCurve(28.6, 12.5, 3.5, 13.9));
					v.Add(new VClose());
					break;
				case 3:
					v.Add(new VMove(57.1, 12.5));
					v.Add(new VCurve(55.1, 19.1, 9.5, 18.1));
					v.Add(new VCurve(50.0, 21.4, -0.6, 22.8));
					v.Add(new VCurve(44.9, 19.3, 0, +20.7));
					v.Add(new VCurve(42.9, 14.3, 0, +20.7));
					v.Add(new VCurve(43.4, 11.4, 5.0, 10.2));
					v.Add(new VCurve(44.7, 9.5, 6.9, 11.4));
					v.Add(new VCurve(46.4, 8.0, -5.9, -1.1));
					v.Add(new VCurve(48.2, 6.2, 2.8, -2.0));
					v.Add(new VCurve(49.5, 3.7, -9.8, -10.2));
					v.Add(new VCurve(50.0, 0.0, -5.6, -7.9));
					v.Add(new VCurve(54.6, 4.1, -24.5, 22.7));
					v.Add(new VCurve(57.1, 12.5, 3.5, 13.9));
					v.Add(new VClose());
					break;
				case 4:
					v.Add(new VMove(85.7, 12.5));
					v.Add(new VCurve(83.7, 19.1, 9.5, 18.1));
					v.Add(new VCurve(78.6, 21.4, -0.6, 22.8));
					v.Add(new VCurve(73.5, 19.3, 0, +20.7));
					v.Add(new VCurve(71.4, 14.3, 0, +20.7));
					v.Add(new VCurve(72.0, 11.4, 5.0, 10.2));
					v.Add(new VCurve(73.3, 9.5, 6.9, 11.4));
					v.Add(new VCurve(75.0, 8.0, -5.9, -1.1));
					v.Add(new VCurve(76.7, 6.2, 2.8, -2.0));
					v.Add(new VCurve(78.0, 3.7, -9.8, -10.2));
					v.Add(new VCurve(78.6, 0.0, -5.6, -7.9));
					v.Add(new VCurve(83.2, 4.1, -24.5, 22.7));
					v.Add(new VCurve(85.7, 12.5, 3.5, 13.9));
					v.Add(new VClose());
					break;
			}
			return v;
		}

		/// <summary>
		/// Count equals the five populated cases; raising it without adding a case would make the
		/// extra index return an empty list.
		/// </summary>
		public override int Count
		{
			get { return 5; }
		}
	}
}
