/*
 * Defines the Comment vector icon from five Indent entries numbered 0 to 4, read by index through
 * Vectors.
 */
namespace SolbeRia.Art.VIcons
{
	class CommentIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Comment;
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
		/// Colours run green, dark, green, green, dark, so Vectors(1) and Vectors(4) return the
		/// dark entries.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Indent, 0, DrawColors.Green),
			new IconElement(Symbols.Indent, 1, DrawColors.Dark),
			new IconElement(Symbols.Indent, 2, DrawColors.Green),
			new IconElement(Symbols.Indent, 3, DrawColors.Green),
			new IconElement(Symbols.Indent, 4, DrawColors.Dark)
		};

		#endregion Fields
	}
}
