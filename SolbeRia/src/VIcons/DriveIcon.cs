/*
 * Defines the Drive vector icon as a single dark HddO element.
 */
namespace SolbeRia.Art.VIcons
{
	class DriveIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Drive;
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
		/// Count is 1, so only Vectors(0) returns an element; other indices throw
		/// IndexOutOfRangeException.
		/// </summary>
		public override IVIconElement Vectors(int Index)
		{
			return MyElements[Index];
		}

		#endregion Methods

		#region Fields
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.HddO, DrawColors.Dark)
		};

		#endregion Fields
	}
}
