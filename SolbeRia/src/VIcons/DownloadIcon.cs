/*
 * Defines the Download vector icon as two CloudDownload entries, purple then white, returned by
 * index through Vectors.
 */
namespace SolbeRia.Art.VIcons
{
	class DownloadIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Download;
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
		/// The integer arguments run 1 then 0, so Vectors(0) returns the purple entry built with 1.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.CloudDownload, 1, DrawColors.Purple),
			new IconElement(Symbols.CloudDownload, 0, DrawColors.White)
		};

		#endregion Fields
	}
}
