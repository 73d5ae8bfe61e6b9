/*
 * Defines the FloodFill vector icon as two Fill entries, dark yellow with 0 then light yellow with
 * 1, read by index through Vectors.
 */
namespace SolbeRia.Art.VIcons
{
	class FloodFillIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.FloodFill;
			}
		}

		public override int Count
		{
			get
			{
				return MyElements.Length;
			}
		}

		#endregion Properties

		#region Methods

		public override IVIconElement Vectors(int Index)
		{
			return MyElements[Index];
		}

		#endregion Methods

		#region Fields

		/// <summary>
		/// The second rectangle gives -15 + 130 = 115 for both number pairs, and Count returns 2.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Fill,0,DrawColors.DarkYellow),
			new IconElement(Symbols.Fill,1,DrawColors.LightYellow,new HCRectangle(-15, -15, 130, 130))
		};

		#endregion Fields
	}
}
