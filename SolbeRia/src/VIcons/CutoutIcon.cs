/*
 * Defines the Cutout vector icon as a dark Cut element followed by eight dark Circle entries, nine
 * elements in all, exposed by index through Vectors.
 */
namespace SolbeRia.Art.VIcons
{
	class CutoutIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Cutout;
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
		/// Each circle's first two numbers come from 0, 27, 54 and 81, which step by 27. With 19 as
		/// the size, 0 + 19 = 19, which leaves 8 before 27. The trailing comma after the last entry
		/// is legal C#, and Count stays 9.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Cut, DrawColors.Dark,new HCRectangle(19,2,62,62)),
			new IconElement(Symbols.Circle, DrawColors.Dark,new HCRectangle(0,81,19,19)),
			new IconElement(Symbols.Circle, DrawColors.Dark,new HCRectangle(27,81,19,19)),
			new IconElement(Symbols.Circle, DrawColors.Dark,new HCRectangle(54,81,19,19)),
			new IconElement(Symbols.Circle, DrawColors.Dark,new HCRectangle(81,81,19,19)),
			new IconElement(Symbols.Circle, DrawColors.Dark,new HCRectangle(81,27,19,19)),
			new IconElement(Symbols.Circle, DrawColors.Dark,new HCRectangle(81,54,19,19)),
			new IconElement(Symbols.Circle, DrawColors.Dark,new HCRectangle(0,27,19,19)),
			new IconElement(Symbols.Circle, DrawColors.Dark,new HCRectangle(0,54,19,19)),
		};

		#endregion Fields
	}
}
