/*
 * Defines the Blur vector icon from five elements: a dark photo frame, then PhotoO and Photo
 * entries. Entries sharing a symbol are told apart by the integer argument 0 or 1.
 */
namespace SolbeRia.Art.VIcons
{
	class BlurIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Blur;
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
		/// Vectors(0) returns the frame and Vectors(4) returns the green Photo entry built with 1.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.PhotoFrame, DrawColors.Dark),
			new IconElement(Symbols.PhotoO, 0, DrawColors.LightYellow),
			new IconElement(Symbols.PhotoO, 1, DrawColors.LightGreen),
			new IconElement(Symbols.Photo, 0, DrawColors.Yellow),
			new IconElement(Symbols.Photo, 1, DrawColors.Green)
		};

		#endregion Fields
	}
}
