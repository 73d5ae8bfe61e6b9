/*
 * Defines the FlipV vector icon as a single dark ArrowsV element.
 */
namespace SolbeRia.Art.VIcons
{
	class FlipVIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.FlipV;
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
		/// Count is 1, so any Index other than 0 throws IndexOutOfRangeException.
		/// </summary>
		public override IVIconElement Vectors(int Index)
		{
			return MyElements[Index];
		}

		#endregion Methods

		#region Fields
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.ArrowsV, DrawColors.Dark)
		};

		#endregion Fields
	}
}
