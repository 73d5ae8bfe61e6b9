/*
 * Draws a calendar with a plus mark as five closed paths with coordinates between 0 and 100.
 * Vectors builds a new list for one index, and Count reports that indices 0 to 4 carry shapes. The
 * shapes match the check and minus variants but come in a different order, outer frame first and
 * mark last, and several are traced from other starting corners. An index therefore does not name
 * the same part across these symbols.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	/// <summary>
	/// A class that renders the "Calendar Plus O" icon in vector format.
	/// </summary>
	public class CalendarPlusOSymbol:AVSymbol {
		#region Properties
		/// <summary>
		/// The "Calendar Plus O" icon category.
		/// </summary>
		public override SymbolCategories Category { get { return SymbolCategories.TimeIcons; } }

		/// <summary>
		/// The "Calendar Plus O" icon name.
		/// </summary>
		public override Symbols Name { get { return Symbols.CalendarPlusO; } }

		/// <summary>
		/// Renders the "Calendar Plus O" icon's vectors.
		/// </summary>
		public override List<IVElement> Vectors(int Index,IVIconElementOptions Options) {
			List<IVElement> rlist=new List<IVElement>();
			// An index with no case returns an empty list, so Count must stay equal to the number
			// of cases.
			switch(Index) {
			// The outer frame starts at the top right corner of its body, (89.3, 14.3), runs round
			// the body and both tabs, and closes back there.
			case 0:
				rlist.Add(new VMove(89.3,14.3));
				rlist.Add(new VCurve(94.3,16.4,-1.0,20.7));
				rlist.Add(new VCurve(96.4,21.4,1.0,20.7));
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
				rlist.Add(new VClose());
				break;
			// The right ring comes before the left one here, the reverse of its position in the
			// check and minus variants.
			case 1:
				rlist.Add(new VMove(67.9,8.9));
				rlist.Add(new VLine(67.9,25.0));
				rlist.Add(new VCurve(68.4,26.3,2.8,-20.7));
				rlist.Add(new VCurve(69.6,26.8,-2.8,-20.7));
				rlist.Add(new VLine(73.2,26.8));
				rlist.Add(new VCurve(74.5,26.3,2.8,-20.7));
				rlist.Add(new VCurve(75.0,25.0,-2.8,-20.7));
				rlist.Add(new VLine(75.0,8.9));
				rlist.Add(new VCurve(74.5,7.6,2.8,-20.7));
				rlist.Add(new VCurve(73.2,7.1,-2.8,-20.7));
				rlist.Add(new VLine(69.6,7.1));
				rlist.Add(new VCurve(68.4,7.6,2.8,-20.7));
				rlist.Add(new VCurve(67.9,8.9,-2.8,-20.7));
				rlist.Add(new VClose());
				break;
			// The left ring spans x 25.0 to 32.1, the right ring moved back by 42.9 units.
			case 2:
				rlist.Add(new VMove(25.0,8.9));
				rlist.Add(new VLine(25.0,25.0));
				rlist.Add(new VCurve(25.5,26.3,2.8,-20.7));
				rlist.Add(new VCurve(26.8,26.8,-2.8,-20.7));
				rlist.Add(new VLine(30.4,26.8));
				rlist.Add(new VCurve(31.6,26.3,2.8,-20.7));
				rlist.Add(new VCurve(32.1,25.0,-2.8,-20.7));
				rlist.Add(new VLine(32.1,8.9));
				rlist.Add(new VCurve(31.6,7.6,2.8,-20.7));
				rlist.Add(new VCurve(30.4,7.1,-2.8,-20.7));
				rlist.Add(new VLine(26.8,7.1));
				rlist.Add(new VCurve(25.5,7.6,2.8,-20.7));
				rlist.Add(new VCurve(25.0,8.9,-2.8,-20.7));
				rlist.Add(new VClose());
				break;
			// The page area spans x 10.7 to 89.3 and y 35.7 to 92.9, traced here from (89.3,
			// 92.9).
			case 3:
				rlist.Add(new VMove(89.3,92.9));
				rlist.Add(new VLine(89.3,35.7));
				rlist.Add(new VLine(10.7,35.7));
				rlist.Add(new VLine(10.7,92.9));
				rlist.Add(new VLine(89.3,92.9));
				rlist.Add(new VClose());
				break;
			// The plus sign joins a vertical arm (x 46.4 to 53.6, y 46.4 to 82.1) and a horizontal
			// arm (x 32.1 to 67.9, y 60.7 to 67.9) into one outline. Its four inner corners are
			// sharp, and its eight outer corners are rounded by VCurve pairs. Both arms are 7.2
			// thick (53.6 - 46.4 and 67.9 - 60.7) and cross at (50, 64.3), the page area's centre.
			case 4:
				rlist.Add(new VMove(53.6,60.7));
				rlist.Add(new VLine(66.1,60.7));
				rlist.Add(new VCurve(67.4,61.2,2.8,20.7));
				rlist.Add(new VCurve(67.9,62.5,-2.8,20.7));
				rlist.Add(new VLine(67.9,66.1));
				rlist.Add(new VCurve(67.4,67.4,2.8,20.7));
				rlist.Add(new VCurve(66.1,67.9,-2.8,20.7));
				rlist.Add(new VLine(53.6,67.9));
				rlist.Add(new VLine(53.6,80.4));
				rlist.Add(new VCurve(53.1,81.6,2.8,20.7));
				rlist.Add(new VCurve(51.8,82.1,-2.8,20.7));
				rlist.Add(new VLine(48.2,82.1));
				rlist.Add(new VCurve(46.9,81.6,2.8,20.7));
				rlist.Add(new VCurve(46.4,80.4,-2.8,20.7));
				rlist.Add(new VLine(46.4,67.9));
				rlist.Add(new VLine(33.9,67.9));
				rlist.Add(new VCurve(32.6,67.4,2.8,20.7));
				rlist.Add(new VCurve(32.1,66.1,-2.8,20.7));
				rlist.Add(new VLine(32.1,62.5));
				rlist.Add(new VCurve(32.6,61.2,2.8,20.7));
				rlist.Add(new VCurve(33.9,60.7,-2.8,20.7));
				rlist.Add(new VLine(46.4,60.7));
				rlist.Add(new VLine(46.4,48.2));
				rlist.Add(new VCurve(46.9,46.9,2.8,20.7));
				rlist.Add(new VCurve(48.2,46.4,-2.8,20.7));
				rlist.Add(new VLine(51.8,46.4));
				rlist.Add(new VCurve(53.1,46.9,2.8,20.7));
				rlist.Add(new VCurve(53.6,48.2,-2.8,20.7));
				rlist.Add(new VLine(53.6,60.7));
				rlist.Add(new VClose());
				break;
			}
			// A new list is returned on each call, so a caller may modify it without affecting
			// later calls.
			return rlist;
		}

		/// <summary>
		/// The amount of vector shapes that compose the "Calendar Plus O" symbol
		/// </summary>
		public override int Count { get { return 5; } }
		#endregion
	}
}
