/*
 * Defines the ClosedFolder vector icon as a single orange Folder element built without a rectangle
 * argument.
 */
namespace SolbeRia.Art.VIcons
{
	class ClosedFolderIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.ClosedFolder;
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

		/// <summary>
		/// Count is 1, so 0 is the only Index that returns an element.
		/// </summary>
		public override IVIconElement Vectors(int Index)
		{
			return MyElements[Index];
		}

		#endregion Methods

		#region Fields

		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Folder, DrawColors.Orange)
		};

		#endregion Fields
	}
}
