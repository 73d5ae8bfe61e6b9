/*
 * Defines the Down vector icon as a single dark CaretDown element.
 */
namespace SolbeRia.Art.VIcons
{
	class DownIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Down;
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
		/// Count is 1; any Index other than 0 throws IndexOutOfRangeException.
		/// </summary>
		public override IVIconElement Vectors(int Index)
		{
			return MyElements[Index];
		}

		#endregion Methods

		#region Fields
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.CaretDown, DrawColors.Dark)
		};

		#endregion Fields
	}
}
