/*
 * Draws a calendar with a minus mark as five closed paths with coordinates between 0 and 100.
 * Vectors returns a newly built list for one index, and Count says indices 0 to 4 are drawn. Only
 * index 0, the minus bar, differs from the check variant; indices 1 to 4 repeat its page area, two
 * rings and outer frame point for point.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	/// <summary>
	/// A class that renders the "Calendar Minus O" icon in vector format.
	/// </summary>
	public class CalendarMinusOSymbol:AVSymbol {
		#region Properties
		/// <summary>
		/// The "Calendar Minus O" icon category.
		/// </summary>
		public override SymbolCategories Category { get { return SymbolCategories.TimeIcons; } }

		/// <summary>
		/// The "Calendar Minus O" icon name.
		/// </summary>
		public override Symbols Name { get { return Symbols.CalendarMinusO; } }

		/// <summary>
		/// Renders the "Calendar Minus O" icon's vectors.
		/// </summary>
		public override List<IVElement> Vectors(int Index,IVIconElementOptions Options) {
			List<IVElement> rlist=new List<IVElement>();
			// There is no default case, so an index other than 0 to 4 returns an empty list, and
			// adding a case requires raising Count to match.
			switch(Index) {
			// The minus bar spans x 32.1 to 67.9 and y 60.7 to 67.9. Its centre, x = 50 and y =
			// (60.7 + 67.9) / 2 = 64.3, matches the centre of the page area, (35.7 + 92.9) / 2 =
			// 64.3. The corners are rounded by VCurve pairs.
			case 0:
				rlist.Add(new VMove(67.9,62.5));
				rlist.Add(new VLine(67.9,66.1));
				rlist.Add(new VCurve(67.4,67.4,2.8,20.7));
				rlist.Add(new VCurve(66.1,67.9,-2.8,20.7));
				rlist.Add(new VLine(33.9,67.9));
				rlist.Add(new VCurve(32.6,67.4,2.8,20.7));
				rlist.Add(new VCurve(32.1,66.1,-2.8,20.7));
				rlist.Add(new VLine(32.1,62.5));
				rlist.Add(new VCurve(32.6,61.2,2.8,20.7));
				rlist.Add(new VCurve(33.9,60.7,-2.8,20.7));
				rlist.Add(new VLine(66.1,60.7));
				rlist.Add(new VCurve(67.4,61.2,2.8,20.7));
				rlist.Add(new VCurve(67.9,62.5,-2.8,20.7));
				rlist.Add(new VClose());
				break;
			// The page area is traced from its corner at (10.7, 92.9), the same rectangle the
			// check variant uses.
			case 1:
				rlist.Add(new VMove(10.7,92.9));
				rlist.Add(new VLine(89.3,92.9));
				rlist.Add(new VLine(89.3,35.7));
				rlist.Add(new VLine(10.7,35.7));
				rlist.Add(new VLine(10.7,92.9));
				rlist.Add(new VClose());
				break;
			// The left ring is the same outline as the left ring in the check and plus variants,
			// 7.1 units wide and reaching up to y = 7.1.
			case 2:
				rlist.Add(new VMove(32.1,25.0));
				rlist.Add(new VLine(32.1,8.9));
				rlist.Add(new VCurve(31.6,7.6,2.8,-20.7));
				rlist.Add(new VCurve(30.4,7.1,-2.8,-20.7));
				rlist.Add(new VLine(26.8,7.1));
				rlist.Add(new VCurve(25.5,7.6,2.8,-20.7));
				rlist.Add(new VCurve(25.0,8.9,-2.8,-20.7));
				rlist.Add(new VLine(25.0,25.0));
				rlist.Add(new VCurve(25.5,26.3,2.8,-20.7));
				rlist.Add(new VCurve(26.8,26.8,-2.8,-20.7));
				rlist.Add(new VLine(30.4,26.8));
				rlist.Add(new VCurve(31.6,26.3,2.8,-20.7));
				rlist.Add(new VCurve(32.1,25.0,-2.8,-20.7));
				rlist.Add(new VClose());
				break;
			// The right ring spans x 67.9 to 75.0, which is the left ring shifted by 42.9 units.
			case 3:
				rlist.Add(new VMove(75.0,25.0));
				rlist.Add(new VLine(75.0,8.9));
				rlist.Add(new VCurve(74.5,7.6,2.8,-20.7));
				rlist.Add(new VCurve(73.2,7.1,-2.8,-20.7));
				rlist.Add(new VLine(69.6,7.1));
				rlist.Add(new VCurve(68.4,7.6,2.8,-20.7));
				rlist.Add(new VCurve(67.9,8.9,-2.8,-20.7));
				rlist.Add(new VLine(67.9,25.0));
				rlist.Add(new VCurve(68.4,26.3,2.8,-20.7));
				rlist.Add(new VCurve(69.6,26.8,-2.8,-20.7));
				rlist.Add(new VLine(73.2,26.8));
				rlist.Add(new VCurve(74.5,26.3,2.8,-20.7));
				rlist.Add(new VCurve(75.0,25.0,-2.8,-20.7));
				rlist.Add(new VClose());
				break;
			// The outer frame has tabs that extend about 7.1 units beyond each ring on both sides,
			// e.g. 25.0 - 17.9 = 7.1 and 82.1 - 75.0 = 7.1, with its body starting at y = 14.3.
			case 4:
				rlist.Add(new VMove(96.4,21.4));
				rlist.Add(new VLine(96.4,92.9));
				rlist.Add(new VCurve(94.3,97.9,-1.0,20.7));
				rlist.Add(new VCurve(89.3,100.0,1.0,20.7));
				rlist.Add(new VLine(10.7,100.0));
				rlist.Add(new VCurve(5.7,97.9,-1.0,20.7));
				rlist.Add(new VCurve(3.6,92.9,1.0,20.7));
				rlist.Add(new VLine(3.6,21.4));
				rlist.Add(new VCurve(5.7,16.4,-1.0,20.7));
				rlist.Add(new VCurve(10.7,14.3,1.0,20.7));
				rlist.Add(new VLine(17.9,14.3));
				rlist.Add(new VLine(17.9,8.9));
				rlist.Add(new VCurve(20.5,2.6,-0.2,20.7));
				rlist.Add(new VCurve(26.8,0.0,0.2,20.7));
				rlist.Add(new VLine(30.4,0.0));
				rlist.Add(new VCurve(36.7,2.6,-0.2,20.7));
				rlist.Add(new VCurve(39.3,8.9,0.2,20.7));
				rlist.Add(new VLine(39.3,14.3));
				rlist.Add(new VLine(60.7,14.3));
				rlist.Add(new VLine(60.7,8.9));
				rlist.Add(new VCurve(63.3,2.6,-0.2,20.7));
				rlist.Add(new VCurve(69.6,0.0,0.2,20.7));
				rlist.Add(new VLine(73.2,0.0));
				rlist.Add(new VCurve(79.5,2.6,-0.2,20.7));
				rlist.Add(new VCurve(82.1,8.9,0.2,20.7));
				rlist.Add(new VLine(82.1,14.3));
				rlist.Add(new VLine(89.3,14.3));
				rlist.Add(new VCurve(94.3,16.4,-1.0,20.7));
				rlist.Add(new VCurve(96.4,21.4,1.0,20.7));
				rlist.Add(new VClose());
				break;
			}
			// The list is created fresh on every call, so callers may change it freely.
			return rlist;
		}

		/// <summary>
		/// The amount of vector shapes that compose the "Calendar Minus O" symbol
		/// </summary>
		public override int Count { get { return 5; } }
		#endregion
	}
}
