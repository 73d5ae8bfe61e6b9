/*
 * Defines the DrawLine vector icon as a dark Line, a blue Circle and the four Pencil entries from
 * DrawIcon. Every entry gets an explicit rectangle.
 */
namespace SolbeRia.Art.VIcons
{
	class DrawLineIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.DrawLine;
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
		/// All four Pencil entries share the rectangle 7, 0, 50, 50 and keep DrawIcon's 3-to-0
		/// order. The Pencil set therefore starts at Vectors(2).
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Line,DrawColors.Dark,new HCRectangle(7, 14, 86, 86)),
			new IconElement(Symbols.Circle,DrawColors.Blue,new HCRectangle(0,50,15,15)),
			new IconElement(Symbols.Pencil, 3, DrawColors.Red,new HCRectangle(7, 0, 50, 50)),
			new IconElement(Symbols.Pencil, 2, DrawColors.Blue,new HCRectangle(7, 0, 50, 50)),
			new IconElement(Symbols.Pencil, 1, DrawColors.LightBlue,new HCRectangle(7, 0, 50, 50)),
			new IconElement(Symbols.Pencil, 0, DrawColors.LightYellow,new HCRectangle(7, 0, 50, 50))
		};

		#endregion Fields
	}
}
