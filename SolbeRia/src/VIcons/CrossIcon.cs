/*
 * Defines the Cross vector icon as one dark Remove element, the symbol CheckOffIcon uses in red.
 */
namespace SolbeRia.Art.VIcons
{
	class CrossIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Cross;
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
		/// Any Index but 0 throws IndexOutOfRangeException, because Count is 1.
		/// </summary>
		public override IVIconElement Vectors(int Index)
		{
			return MyElements[Index];
		}

		#endregion Methods

		#region Fields
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Remove, DrawColors.Dark)
		};

		#endregion Fields
	}
}
