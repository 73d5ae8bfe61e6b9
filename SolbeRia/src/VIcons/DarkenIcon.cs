/*
 * Defines the Darken vector icon as a dark photo frame plus two Photo entries in dark yellow and
 * dark green, read by index through Vectors.
 */
namespace SolbeRia.Art.VIcons
{
	class DarkenIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Darken;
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
		/// Count is 3; the entries follow the same order as in BrightenIcon.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.PhotoFrame, DrawColors.Dark),
			new IconElement(Symbols.Photo, 0, DrawColors.DarkYellow),
			new IconElement(Symbols.Photo, 1, DrawColors.DarkGreen)
		};

		#endregion Fields
	}
}
