/*
 * Defines the FlipH vector icon as a single dark ArrowsH element.
 */
namespace SolbeRia.Art.VIcons
{
	class FlipHIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.FlipH;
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
		/// Only Index 0 is valid since Count returns 1; FlipVIcon pairs with ArrowsV in the same
		/// way.
		/// </summary>
		public override IVIconElement Vectors(int Index)
		{
			return MyElements[Index];
		}

		#endregion Methods

		#region Fields
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.ArrowsH, DrawColors.Dark)
		};

		#endregion Fields
	}
}
