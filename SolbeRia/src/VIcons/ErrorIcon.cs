/*
 * Defines the Error vector icon as a white circle followed by a red ExclamationCircle, returned by
 * index through Vectors.
 */
namespace SolbeRia.Art.VIcons
{
	class ErrorIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Error;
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
		/// The second rectangle gives 7 + 86 = 93 for both number pairs, the same rectangle
		/// AnimatorIcon gives its red square.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Circle, DrawColors.White),
			new IconElement(Symbols.ExclamationCircle, DrawColors.Red, new HCRectangle(7, 7, 86, 86))
		};

		#endregion Fields
	}
}
