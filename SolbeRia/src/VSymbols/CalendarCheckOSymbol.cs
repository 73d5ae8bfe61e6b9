/*
 * Draws a calendar with a check mark as five closed paths with coordinates between 0 and 100: the
 * mark, the page area, two binding rings, and the outer frame with two top tabs. Vectors builds
 * the path for one index on each call, and Count reports that indices 0 to 4 carry shapes. Indices
 * 1 to 4 repeat the minus variant's geometry point for point, so a change to the frame here leaves
 * the two out of step unless it is repeated there.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
	/// <summary>
	/// A class that renders the "Calendar Check O" icon in vector format.
	/// </summary>
	public class CalendarCheckOSymbol:AVSymbol {
		#region Properties
		/// <summary>
		/// The "Calendar Check O" icon category.
		/// </summary>
		public override SymbolCategories Category { get { return SymbolCategories.TimeIcons; } }

		/// <summary>
		/// The "Calendar Check O" icon name.
		/// </summary>
		public override Symbols Name { get { return Symbols.CalendarCheckO; } }

		/// <summary>
		/// Renders the "Calendar Check O" icon's vectors.
		/// </summary>
		public override List<IVElement> Vectors(int Index,IVIconElementOptions Options) {
			List<IVElement> rlist=new List<IVElement>();
			// Indices outside 0 to 4 match no case and yield an empty list, so adding a shape
			// means adding a case and raising Count together.
			switch(Index) {
			// The check mark has a short arm ending near (29.1, 63.8), a vertex near (46.4, 82.9)
			// and a long arm reaching (73.7, 48.7). Its inner corner is at (46.4, 73.5), which
			// makes the stroke about 82.9 - 73.5 = 9.4 units deep at the vertex.
			case 0:
				rlist.Add(new VMove(76.3,53.8));
				rlist.Add(new VLine(47.7,82.4));
				rlist.Add(new VCurve(46.4,82.9,1.0,19.2));
				rlist.Add(new VCurve(45.1,82.4,-1.0,19.2));
				rlist.Add(new VLine(29.1,66.3));
				rlist.Add(new VCurve(28.6,65.0,1.0,19.2));
				rlist.Add(new VCurve(29.1,63.8,0.6,20.7));
				rlist.Add(new VLine(31.6,61.2));
				rlist.Add(new VCurve(32.9,60.7,-0.6,20.7));
				rlist.Add(new VCurve(34.2,61.2,-1.0,19.2));
				rlist.Add(new VLine(46.4,73.5));
				rlist.Add(new VLine(71.2,48.7));
				rlist.Add(new VCurve(72.5,48.2,1.0,19.2));
				rlist.Add(new VCurve(73.7,48.7,0.6,20.7));
				rlist.Add(new VLine(76.3,51.3));
				rlist.Add(new VCurve(76.8,52.5,-0.6,20.7));
				rlist.Add(new VCurve(76.3,53.8,-1.0,19.2));
				rlist.Add(new VClose());
				break;
			// The page area spans x 10.7 to 89.3 and y 35.7 to 92.9, a 78.6 by 57.2 rectangle that
			// wholly contains the mark (x 28.6 to 76.8, y 48.2 to 82.9).
			case 1:
				rlist.Add(new VMove(10.7,92.9));
				rlist.Add(new VLine(89.3,92.9));
				rlist.Add(new VLine(89.3,35.7));
				rlist.Add(new VLine(10.7,35.7));
				rlist.Add(new VLine(10.7,92.9));
				rlist.Add(new VClose());
				break;
			// The left binding ring is a rounded bar 7.1 units wide (25.0 to 32.1) running from y
			// 7.1 to 26.8. It stands over the frame's left tab, which spans x 17.9 to 39.3.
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
			// The right ring is the left one moved 42.9 units along x, for example 25.0 + 42.9 =
			// 67.9.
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
			// The outer frame's body runs from x 3.6 to 96.4 and y 14.3 to 100. Two tabs rise to y
			// = 0 over x 17.9 to 39.3 and 60.7 to 82.1, each about 7.1 units wider than its ring
			// on both sides (25.0 - 17.9 = 7.1).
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
			// A new list is made on every call, so a caller may alter the result without affecting
			// later calls.
			return rlist;
		}

		/// <summary>
		/// The amount of vector shapes that compose the "Calendar Check O" symbol
		/// </summary>
		public override int Count { get { return 5; } }
		#endregion
	}
}
