/*
 * Supplies the OGG symbol as four closed vector outlines that Vectors builds fresh from fixed
 * point lists, one per index, while Count tells callers how many indexes exist. Name, Type and
 * Category label the symbol for grouping. Every outline starts with a VMove, runs through VCurve
 * and VLine steps and ends with a VClose. All points lie between 0 and 100 on both axes.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class OGGSymbol : AVSymbol
	{
		public override Symbols Name // MANDATORY
		{
			get{ return Symbols.OGG; }
		}
		public override VSymbolTypes Type // MANDATORY
		{
			get{ return VSymbolTypes.Custom; }
		}

		public override SymbolCategories Category // MANDATORY
		{
			get{ return SymbolCategories.TextIcons; }
		}

		/// <summary>
		/// Builds a new list on every call, so a caller can change the result without affecting
		/// later calls. An Index with no matching case, such as 4 or -1, falls past the switch and
		/// returns an empty list.
		/// </summary>
		public override List<IVElement> Vectors(Int32 Index, IVIconElementOptions Options)
		{
			List<IVElement> L = new List<IVElement>();

			switch(Index)
			{
				// Closed loop around the point (16,50), reaching x 0 to 32 and y 33.9 to 66.1.
				case 0:
				L.Add(new VMove(32.0,50.0));
				L.Add(new VCurve(27.7,61.8,-50,0));
				L.Add(new VCurve(16,66.1,-93.9,-21));
				L.Add(new VCurve(4.2,61.8,-106.2,-20.9));
				L.Add(new VCurve(0,50,-94.2,-20.1));
				L.Add(new VCurve(4.2,38.2,-105.6,-20));
				L.Add(new VCurve(16,33.9,-93.9,-20.6));
				L.Add(new VCurve(27.7,38.2,-106,-20.8));
				L.Add(new VCurve(32,50,-94.2,-20.2));
				L.Add(new VClose());
				break;

				// Smaller loop lying wholly inside outline 0, spanning x 8.3 to 23.6 and y 39.7 to
				// 60.3.
				case 1:
				L.Add(new VMove(21.4,57.9));
				L.Add(new VCurve(23.1,54.5,-50,0));
				L.Add(new VCurve(23.6,50,-93.1,7.1));
				L.Add(new VCurve(23,45.2,-103.8,7.3));
				L.Add(new VCurve(21.3,42.1,-106.6,9.8));
				L.Add(new VCurve(18.9,40.3,-100.9,11.6));
				L.Add(new VCurve(16,39.7,-100.4,9.7));
				L.Add(new VCurve(13.1,40.2,-100.4,9.5));
				L.Add(new VCurve(10.7,42,-96.5,11.8));
				L.Add(new VCurve(9,45.3,-94.6,11.2));
				L.Add(new VCurve(8.3,50,-94.5,8));
				L.Add(new VCurve(8.9,54.7,-106.3,7.4));
				L.Add(new VCurve(10.6,57.9,-106.4,10.3));
				L.Add(new VCurve(13.1,59.7,-101.7,12));
				L.Add(new VCurve(16,60.3,-99.5,10));
				L.Add(new VCurve(18.9,59.7,-100.5,10));
				L.Add(new VCurve(21.4,57.9,-97.8,12.4));
				L.Add(new VClose());
				break;

				// The curved outer edge ends at (65.3,36.6), and two straight lines step across to
				// (64.4,43.9). An inner curve then runs back round to (57.3,60.4), and five lines
				// trace a stepped bar through (51.1,54.3) and (65.4,48.4) back to the start.
				case 2:
				L.Add(new VMove(65.4,63.7));
				L.Add(new VCurve(59.9,65.4,-50,0));
				L.Add(new VCurve(53.1,66.1,-100.8,-6));
				L.Add(new VCurve(40.7,61.9,-74.6,-8.5));
				L.Add(new VCurve(36.2,50,-94,-21.1));
				L.Add(new VCurve(40.7,38.3,-106.6,-22));
				L.Add(new VCurve(53.3,33.9,-92.9,-19.9));
				L.Add(new VCurve(59.2,34.5,-187.3,-13.2));
				L.Add(new VCurve(65.3,36.6,-92.8,-6.1));
				L.Add(new VLine(65.3,43.9));
				L.Add(new VLine(64.4,43.9));
				L.Add(new VCurve(62.7,42.7,-50,0));
				L.Add(new VCurve(60.6,41.3,-103.5,2.6));
				L.Add(new VCurve(57.7,40.2,-88.5,4.3));
				L.Add(new VCurve(54.3,39.7,-98.6,7.2));
				L.Add(new VCurve(50.5,40.3,-95.8,7.4));
				L.Add(new VCurve(47.4,42.2,-99.3,10.3));
				L.Add(new VCurve(45.3,45.4,-98.1,11.7));
				L.Add(new VCurve(44.5,49.8,-95.3,9.7));
				L.Add(new VCurve(47.3,57.7,-78.6,9.9));
				L.Add(new VCurve(55.3,60.4,-90.7,20.1));
				L.Add(new VCurve(56.3,60.4,-583.1,11.1));
				L.Add(new VCurve(57.3,60.4,-103,1.2));
				L.Add(new VLine(57.3,54.3));
				L.Add(new VLine(51.1,54.3));
				L.Add(new VLine(51.1,48.4));
				L.Add(new VLine(65.4,48.4));
				L.Add(new VLine(65.4,63.7));
				L.Add(new VClose());
				break;

				// Same outline as case 2 shifted right by 34.6 so the two sit side by side: the
				// start 65.4 becomes 100 and the bar edge 51.1 becomes 85.7. A few points, such as
				// 53.1 against 87.6, differ from an exact shift by 0.1.
				case 3:
				L.Add(new VMove(100,63.7));
				L.Add(new VCurve(94.5,65.4,-50,0));
				L.Add(new VCurve(87.6,66.1,-100.8,-6));
				L.Add(new VCurve(75.2,61.9,-74.6,-8.5));
				L.Add(new VCurve(70.8,50,-94,-21.1));
				L.Add(new VCurve(75.3,38.3,-106.6,-22));
				L.Add(new VCurve(87.9,33.9,-92.9,-19.9));
				L.Add(new VCurve(93.7,34.5,-187.3,-13.2));
				L.Add(new VCurve(99.9,36.6,-92.8,-6.1));
				L.Add(new VLine(99.9,43.9));
				L.Add(new VLine(99,43.9));
				L.Add(new VCurve(97.3,42.7,-50,0));
				L.Add(new VCurve(95.1,41.3,-103.5,2.6));
				L.Add(new VCurve(92.3,40.2,-88.5,4.3));
				L.Add(new VCurve(88.9,39.7,-98.6,7.2));
				L.Add(new VCurve(85,40.3,-95.8,7.4));
				L.Add(new VCurve(81.9,42.2,-99.3,10.3));
				L.Add(new VCurve(79.8,45.4,-98.1,11.7));
				L.Add(new VCurve(79.1,49.8,-95.3,9.7));
				L.Add(new VCurve(81.8,57.7,-78.6,9.9));
				L.Add(new VCurve(89.9,60.4,-90.7,20.1));
				L.Add(new VCurve(90.9,60.4,-583.1,11.1));
				L.Add(new VCurve(91.9,60.4,-103,1.2));
				L.Add(new VLine(91.9,54.3));
				L.Add(new VLine(85.7,54.3));
				L.Add(new VLine(85.7,48.4));
				L.Add(new VLine(100,48.4));
				L.Add(new VLine(100,63.7));
				L.Add(new VClose());
				break;
			}

			return L;
		}

		/// <summary>
		/// Must equal the number of cases in Vectors, here indexes 0 to 3. A larger value hands
		/// callers empty lists for the extra indexes, and a smaller one hides outlines.
		/// </summary>
		public override int Count // MANDATORY
		{
			get{ return 4; }
		}
	}
}
