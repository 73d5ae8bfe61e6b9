/*
 * Defines the Copy vector icon as a single dark Copy element.
 */
namespace SolbeRia.Art.VIcons
{
	class CopyIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Copy;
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
		/// Count is 1; Vectors(0) returns that element and any other Index throws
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
			new IconElement(Symbols.Copy, DrawColors.Dark)
		};

		#endregion Fields
	}
}
