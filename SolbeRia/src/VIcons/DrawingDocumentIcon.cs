/*
 * Defines the DrawingDocument vector icon as the two Document entries from DocumentIcon plus a
 * black TriangleO and three blue circles, six elements in all.
 */
namespace SolbeRia.Art.VIcons
{
	class DrawingDocumentIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.DrawingDocument;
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
		/// The two lower circles mirror each other about 50: 20 + 15 = 35 and 65 + 15 = 80, and (20
		/// + 80) / 2 = 50.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Document, 0, DrawColors.VeryLightGrey),
			new IconElement(Symbols.Document, 1, DrawColors.White),
			new IconElement(Symbols.TriangleO, DrawColors.Black,new HCRectangle(28, 35, 44, 44)),
			new IconElement(Symbols.Circle,    DrawColors.Blue,new HCRectangle(43, 28, 15, 15)),
			new IconElement(Symbols.Circle,    DrawColors.Blue,new HCRectangle(20, 71, 15, 15)),
			new IconElement(Symbols.Circle,    DrawColors.Blue,new HCRectangle(65, 71, 15, 15))
		};

		#endregion Fields
	}
}
