using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
	/// <summary>
	/// Stands in for a Symbols value that no file draws: it keeps the value's name and has no
	/// paths, so it draws nothing.
	/// </summary>
	public class BlankSymbol : AVSymbol
	{
		private Symbols MyName;

		public BlankSymbol(Symbols NewName)
		{
			MyName = NewName;
		}

		public override Symbols Name => MyName;

		public override int Count => 0;

		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			return new List<IVElement>();
		}
	}
}
