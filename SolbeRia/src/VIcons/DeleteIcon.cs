/*
 * Defines the Delete vector icon as a single dark Trash element.
 */
namespace SolbeRia.Art.VIcons
{
	class DeleteIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Delete;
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
		/// Count is 1, so Vectors accepts only Index 0; any other value makes the array throw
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
			new IconElement(Symbols.Trash, DrawColors.Dark)
		};

		#endregion Fields
	}
}
