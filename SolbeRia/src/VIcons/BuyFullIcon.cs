/*
 * Builds the BuyFull vector icon from three Ticket entries coloured yellow, orange and yellow,
 * returned by index through Vectors.
 */
namespace SolbeRia.Art.VIcons
{
	class BuyFullIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.BuyFull;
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
		/// The integer arguments run 2, 1, 0, so Vectors(0) returns the Ticket entry built with 2.
		/// </summary>
		IVIconElement[] MyElements = 
		{
			new IconElement(Symbols.Ticket, 2, DrawColors.Yellow),
			new IconElement(Symbols.Ticket, 1, DrawColors.Orange),
			new IconElement(Symbols.Ticket, 0, DrawColors.Yellow)
		};

		#endregion Fields
	}
}
