/*
 * Builds the Draw vector icon from four Pencil entries in red, blue, light blue and light yellow,
 * read by index through Vectors.
 */
namespace SolbeRia.Art.VIcons
{
	class DrawIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Draw;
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
		/// Integer arguments run from 3 down to 0, so Vectors(0) returns Pencil 3 and Vectors(3)
		/// returns Pencil 0.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Pencil,3,DrawColors.Red),
			new IconElement(Symbols.Pencil,2,DrawColors.Blue),
			new IconElement(Symbols.Pencil,1,DrawColors.LightBlue),
			new IconElement(Symbols.Pencil,0,DrawColors.LightYellow)
		};

		#endregion Fields
	}
}
