/*
 * Defines the Document vector icon as two Document entries with integer arguments 0 and 1, in very
 * light grey and white.
 */
namespace SolbeRia.Art.VIcons
{
	class DocumentIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Document;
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
		/// DrawingDocumentIcon starts with these same two entries before adding its own.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Document, 0, DrawColors.VeryLightGrey),
			new IconElement(Symbols.Document, 1, DrawColors.White)
		};

		#endregion Fields
	}
}
