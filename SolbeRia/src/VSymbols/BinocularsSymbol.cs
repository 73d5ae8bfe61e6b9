/*
 * Supplies the vector outline of a binoculars icon in the misc category as five closed paths,
 * picked by index, with every coordinate between 0 and 100. Vectors rebuilds a new list on every
 * call, and Count matches the five populated cases, indices 0 to 4.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class BinocularsSymbol : AVSymbol
	{
		public override SymbolCategories Category
		{
			get { return SymbolCategories.MiscIcons; }
		}

		public override Symbols Name
		{
			get { return Symbols.Binoculars; }
		}

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			var v = new List<IVElement>();
			// An Index outside 0–4 yields an empty list.
			switch (Index)
			{
				case 0:
					// Left body. Path 2 is its mirror about x = 50: (39.3, 17.9) here pairs with
					// (60.7, 17.9) there, and (0, 67.9) pairs with (100, 67.9), so shape changes
					// must be applied to both.
					v.Add(new VMove(39.3, 17.9));
					v.Add(new VLine(39.3, 60.7));
					v.Add(new VCurve(38.2, 63.2, -1, +20.7));
					v.Add(new VCurve(35.7, 64.3, 1, +20.7));
					v.Add(new VLine(35.7, 96.4));
					v.Add(new VCurve(34.7, 98.9, -1, +20.7));
					v.Add(new VCurve(32.1, 100, 1, +20.7));
					v.Add(new VLine(3.6, 100));
					v.Add(new VCurve(1.1, 98.9, -1, +20.7));
					v.Add(new VCurve(0, 96.4, 1, +20.7));
					v.Add(new VLine(0, 67.9));
					v.Add(new VLine(13.9, 19.1));
					v.Add(new VCurve(15.6, 17.9, 0.1, +37));
					v.Add(new VLine(39.3, 17.9));
					v.Add(new VClose());
					break;
				case 1:
					// Centre bridge rectangle covering x 42.9–57.1 and y 17.9–57.1, filling the
					// gap between the two bodies.
					v.Add(new VMove(57.1, 17.9));
					v.Add(new VLine(57.1, 57.1));
					v.Add(new VLine(42.9, 57.1));
					v.Add(new VLine(42.9, 17.9));
					v.Add(new VLine(57.1, 17.9));
					v.Add(new VClose());
					break;
				case 2:
					// Right body, the mirror of path 0, running from the outer edge at x = 100 in
					// to x 60.7.
					v.Add(new VMove(100, 67.9));
					v.Add(new VLine(100, 96.4));
					v.Add(new VCurve(98.9, 98.9, -1, +20.7));
					v.Add(new VCurve(96.4, 100, 1, +20.7));
					v.Add(new VLine(67.9, 100));
					v.Add(new VCurve(65.3, 98.9, -1, +20.7));
					v.Add(new VCurve(64.3, 96.4, 1, +20.7));
					v.Add(new VLine(64.3, 64.3));
					v.Add(new VCurve(61.8, 63.2, -1, +20.7));
					v.Add(new VCurve(60.7, 60.7, 1, +20.7));
					v.Add(new VLine(60.7, 17.9));
					v.Add(new VLine(84.4, 17.9));
					v.Add(new VCurve(86.1, 19.1, -0.1, +37));
					v.Add(new VClose());
					break;
				case 3:
					// Top tab over the left body, covering x 21.4–41.1 and y 0–14.3. Path 4 is the
					// same tab shifted right by 37.5, so 21.4 becomes 58.9 and 41.1 becomes 78.6.
					v.Add(new VMove(41.1, 1.8));
					v.Add(new VLine(41.1, 14.3));
					v.Add(new VLine(21.4, 14.3));
					v.Add(new VLine(21.4, 1.8));
					v.Add(new VCurve(21.9, 0.5, 2.8, +20.7));
					v.Add(new VCurve(23.2, 0, -2.8, +20.7));
					v.Add(new VLine(39.3, 0));
					v.Add(new VCurve(40.6, 0.5, 2.8, +20.7));
					v.Add(new VCurve(41.1, 1.8, -2.8, +20.7));
					v.Add(new VClose());
					break;
				case 4:
					v.Add(new VMove(78.6, 1.8));
					v.Add(new VLine(78.6, 14.3));
					v.Add(new VLine(58.9, 14.3));
					v.Add(new VLine(58.9, 1.8));
					v.Add(new VCurve(59.4, 0.5, 2.8, +20.7));
					v.Add(new VCurve(60.7, 0, -2.8, +20.7));
					v.Add(new VLine(76.8, 0));
					v.Add(new VCurve(78.1, 0.5, 2.8, +20.7));
					v.Add(new VCurve(78.6, 1.8, -2.8, +20.7));
					v.Add(new VClose());
					break;
			}
			return v;
		}

		 /// <summary>
		 /// Count must stay equal to the number of populated cases so that each index from 0 to
		 /// Count − 1 returns a path.
		 /// </summary>
		 public override int Count
    {
      get
			{
				return 5;
			}
		}
	}
}
