/*
 * Defines the Earth vector icon as two Globe entries, blue with 0 and light green with 1, read by
 * index through Vectors.
 */
namespace SolbeRia.Art.VIcons
{
	class EarthIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Earth;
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

		/// <summary>
		/// Any Index outside 0 to 1 throws IndexOutOfRangeException.
		/// </summary>
		public override IVIconElement Vectors(int Index)
		{
			return MyElements[Index];
		}

		#endregion Methods

		#region Fields

		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Globe,0,DrawColors.Blue),
			new IconElement(Symbols.Globe,1,DrawColors.LightGreen)
		};

		#endregion Fields
	}
}
