/*
 * Returns a fixed right triangle for Index 0 with corners (0, 0), (100, 100) and (0, 100), so the
 * right angle sits at (0, 100); any other Index gives an empty list, and Count reports one part.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	public class RightTriangleSymbol : AVSymbol
	{
		public override Symbols Name
		{
			get { return Symbols.RightTriangle; }
		}

		public override VSymbolTypes Type
		{
			get { return VSymbolTypes.Custom; }
		}

		public override SymbolCategories Category
		{
			get { return SymbolCategories.PrimitiveIcons; }
		}

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> tList = new List<IVElement>();

			if (Index == 0)
			{
				tList.Add(new VMove(0, 0));
				tList.Add(new VLine(100, 100));
				tList.Add(new VLine(0, 100));
				tList.Add(new VClose());
			}

			return tList;
		}

		public override int Count
		{
			get { return 1; }
		}
	}
}
