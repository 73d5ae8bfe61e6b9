/*
 * Defines the Check vector icon as a dark Frame followed by a green Check symbol, exposed by index
 * through Vectors.
 */
namespace SolbeRia.Art.VIcons
{
	class CheckIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Check;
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

		public override IVIconElement Vectors(int Index)
		{
			return MyElements[Index];
		}

		#endregion Methods

		#region Fields

		/// <summary>
		/// The Check rectangle's third and fourth numbers differ, 70 and 73, unlike the equal pair
		/// 50, 50 that CheckOffIcon gives its Remove entry.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Frame, DrawColors.Dark),
			new IconElement(Symbols.Check, DrawColors.Green, new HCRectangle(15, 15, 70, 73))
		};

		#endregion Fields
	}
}
