/*
 * Defines the Close vector icon as a single dark PowerOff element.
 */
namespace SolbeRia.Art.VIcons
{
	class CloseIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Close;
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
		/// With one element Count is 1, and any Index other than 0 throws IndexOutOfRangeException.
		/// </summary>
		public override IVIconElement Vectors(int Index)
		{
			return MyElements[Index];
		}

		#endregion Methods

		#region Fields
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.PowerOff, DrawColors.Dark)
		};

		#endregion Fields
	}
}
