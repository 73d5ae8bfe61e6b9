/*
 * Builds the ClipArt vector icon from three Archive entries in dark orange, black and light
 * orange, returned by index through Vectors.
 */
namespace SolbeRia.Art.VIcons
{
	class ClipArtIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.ClipArt;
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
		/// Array position and integer argument differ here: Vectors(0) returns Archive 1 and
		/// Vectors(1) returns Archive 0.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Archive, 1, DrawColors.DarkOrange),
			new IconElement(Symbols.Archive, 0, DrawColors.Black),
			new IconElement(Symbols.Archive, 2, DrawColors.LightOrange)
		};

		#endregion Fields
	}
}
