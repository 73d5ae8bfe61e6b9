/*
 * Defines the Folder vector icon as a dark orange Folder with an orange FolderOpen entry after it,
 * read by index through Vectors.
 */
namespace SolbeRia.Art.VIcons
{
	class FolderIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Folder;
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
		/// Only the Folder entry gets a rectangle, and its third and fourth numbers differ, 80 and
		/// 95.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Folder    , DrawColors.DarkOrange,new HCRectangle(0, 0, 80, 95)),
			new IconElement(Symbols.FolderOpen, 0, DrawColors.Orange)
		};

		#endregion Fields
	}
}
