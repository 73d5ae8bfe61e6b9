/*
 * Defines the Crop vector icon as one dark Crop element without a rectangle argument.
 */
namespace SolbeRia.Art.VIcons
{
	class CropIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Crop;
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
		/// Only Index 0 is in range, since Count returns 1; any other value throws.
		/// </summary>
		public override IVIconElement Vectors(int Index)
		{
			return MyElements[Index];
		}

		#endregion Methods

		#region Fields
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Crop, DrawColors.Dark)
		};

		#endregion Fields
	}
}
