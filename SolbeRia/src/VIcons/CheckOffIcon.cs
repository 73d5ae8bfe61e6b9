/*
 * Defines the CheckOff vector icon as a dark Frame followed by a red Remove symbol, exposed by
 * index through Vectors.
 */
namespace SolbeRia.Art.VIcons
{
	class CheckOffIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.CheckOff;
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
		/// Count is 2; Vectors(1) returns the red Remove entry.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Frame, DrawColors.Dark),
			new IconElement(Symbols.Remove, DrawColors.Red, new HCRectangle(25, 25, 50, 50))
		};

		#endregion Fields
	}
}
