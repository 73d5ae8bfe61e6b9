/*
 * Defines the DecreaseContrast vector icon as a dark photo frame plus two grey Photo entries, read
 * by index through Vectors.
 */
namespace SolbeRia.Art.VIcons
{
	class DecreaseContrastIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.DecreaseContrast;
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
		/// Both Photo entries share the Grey colour and differ only in the integer argument, 0 or
		/// 1.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.PhotoFrame, DrawColors.Dark),
			new IconElement(Symbols.Photo, 0, DrawColors.Grey),
			new IconElement(Symbols.Photo, 1, DrawColors.Grey)
		};

		#endregion Fields
	}
}
