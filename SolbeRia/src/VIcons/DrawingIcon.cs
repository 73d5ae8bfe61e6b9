/*
 * Builds the Drawing vector icon from a red square followed by nine white Circle entries, ten
 * elements returned by index through Vectors.
 */
namespace SolbeRia.Art.VIcons
{
	class DrawingIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Drawing;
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
		/// Every pairing of 20, 43 and 66 appears once among the circles' first two numbers, nine
		/// in all. With the size 14 they span 20 to 66 + 14 = 80. That sits inside the square's 10
		/// to 10 + 80 = 90, with 10 to spare on each side.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Square, DrawColors.Red, new HCRectangle(10, 10, 80, 80)),
			new IconElement(Symbols.Circle, DrawColors.White, new HCRectangle(20, 20, 14, 14)),
			new IconElement(Symbols.Circle, DrawColors.White, new HCRectangle(20, 66, 14, 14)),
			new IconElement(Symbols.Circle, DrawColors.White, new HCRectangle(66, 20, 14, 14)),
			new IconElement(Symbols.Circle, DrawColors.White, new HCRectangle(66, 66, 14, 14)),
			new IconElement(Symbols.Circle, DrawColors.White, new HCRectangle(43, 66, 14, 14)),
			new IconElement(Symbols.Circle, DrawColors.White, new HCRectangle(43, 20, 14, 14)),
			new IconElement(Symbols.Circle, DrawColors.White, new HCRectangle(20, 43, 14, 14)),
			new IconElement(Symbols.Circle, DrawColors.White, new HCRectangle(43, 43, 14, 14)),
			new IconElement(Symbols.Circle, DrawColors.White, new HCRectangle(66, 43, 14, 14))
		};

		#endregion Fields
	}
}
