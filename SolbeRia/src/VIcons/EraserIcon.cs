/*
 * Defines the Eraser vector icon as two Eraser entries, light yellow with 1 then dark orange with
 * 0, read by index through Vectors.
 */
namespace SolbeRia.Art.VIcons
{
	class EraserIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Eraser;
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
		/// Vectors(0) returns the entry built with 1. The second entry's rectangle gives -7 + 120 =
		/// 113.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Eraser,   1,DrawColors.LightYellow),
			new IconElement(Symbols.Eraser,   0,DrawColors.DarkOrange, new HCRectangle(-7, -13, 120, 120))
		};

		#endregion Fields
	}
}
