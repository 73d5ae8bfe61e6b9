/*
 * Defines the Brighten vector icon as a dark photo frame plus two Photo entries in light yellow
 * and light green, read by index through Vectors.
 */
namespace SolbeRia.Art.VIcons
{
	class BrightenIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Brighten;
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
		/// DarkenIcon and DecreaseContrastIcon use this same three-entry layout and change only the
		/// colours.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.PhotoFrame, DrawColors.Dark),
			new IconElement(Symbols.Photo, 0, DrawColors.LightYellow),
			new IconElement(Symbols.Photo, 1, DrawColors.LightGreen)
		};

		#endregion Fields
	}
}
