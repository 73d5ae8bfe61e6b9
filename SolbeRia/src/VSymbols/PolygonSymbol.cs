/*
 * Generates a regular polygon in a 0–100 box from Options.Points, ignoring Index, as one closed
 * path: a starting point, straight segments to each later vertex, then a close.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class PolygonSymbol : AVSymbol
	{
		public override Symbols Name
		{
			get { return Symbols.Polygon; }
		}

		public override VSymbolTypes Type
		{
			get { return VSymbolTypes.Custom; }
		}

		public override SymbolCategories Category
		{
			get { return SymbolCategories.PrimitiveIcons; }
		}

		public override bool HasPoints
		{
			get { return true; }
		}

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			int nPoints = Options.Points;
			// Point counts are clamped to the range 3–40.
			if (nPoints < 3)
			{
				nPoints = 3;
			}
			else if (nPoints > 40)
			{
				nPoints = 40;
			}

			List<IVElement> tList = new List<IVElement>();

			double tX, tY;
			double step = 2.0 * Math.PI / nPoints;

			double rotation = 0;
			for (int i = 0; i < nPoints; i++)
			{
				// Starting at 3π/2 puts vertex 0 at (50, 0); with 4 points the vertices come out
				// (50, 0), (100, 50), (50, 100), (0, 50).
				rotation = i * step +	(3.0 * Math.PI / 2.0);
				tX = 50.0 + 50.0 * Math.Cos(rotation);
				tY = 50.0 + 50.0 * Math.Sin(rotation);

				if (i == 0)
				{
					tList.Add(new VMove(tX, tY));
				}
				else
				{
					tList.Add(new VLine(tX, tY));
				}
			}
			tList.Add(new VClose());

			return tList;
		}

		public override int Count
		{
			get { return 1; }
		}
	}
}
