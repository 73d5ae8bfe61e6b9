/*
 * Defines the Export vector icon as a blue and light blue Document pair with a white
 * ArrowCircleRight added after it.
 */
namespace SolbeRia.Art.VIcons
{
	class ExportIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Export;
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
		/// In the arrow's rectangle 27 + 46 / 2 = 50, and Count returns 3.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Document,            0,DrawColors.Blue),
			new IconElement(Symbols.Document,            1,DrawColors.LightBlue),
			new IconElement(Symbols.ArrowCircleRight,DrawColors.White,new HCRectangle(27, 31, 46, 46))
		};

		#endregion Fields
	}
}
