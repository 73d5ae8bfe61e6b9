namespace SolbeRia.Art.VIcons
{
	/// <summary>
	/// Stands in for an Icons value that no file draws: it keeps the value's name and has no
	/// elements, so it draws nothing.
	/// </summary>
	internal class BlankIcon : AVIcon
	{
		private Icons MyName;

		public BlankIcon(Icons NewName)
		{
			MyName = NewName;
		}

		public override Icons Name => MyName;

		public override int Count => 0;

		public override IVIconElement Vectors(int Index)
		{
			return new IconElement(Symbols.None, DrawColors.Dark);
		}
	}
}
