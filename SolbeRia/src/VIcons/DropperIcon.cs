/*
 * Defines the Dropper vector icon from two Eyedropper entries with integer arguments 0 and 1, in
 * light blue and light yellow.
 */
namespace SolbeRia.Art.VIcons
{
	class DropperIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Dropper;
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
		/// The second rectangle starts at negative numbers, and its first number plus its third
		/// gives -18 + 140 = 122.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Eyedropper,0,DrawColors.LightBlue),
			new IconElement(Symbols.Eyedropper,1,DrawColors.LightYellow,new HCRectangle(-18, -22, 140, 140))
		};

		#endregion Fields
	}
}
