/*
 * Defines the Button vector icon as a red square followed by a white Play symbol, both exposed by
 * index through Vectors.
 */
namespace SolbeRia.Art.VIcons
{
	class ButtonIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Button;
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
		/// Count is 2, so only Vectors(0) and Vectors(1) return an element.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Square, DrawColors.Red),
			new IconElement(Symbols.Play, DrawColors.White, new HCRectangle(30, 27, 46, 46))
		};

		#endregion Fields
	}
}
