/*
 * Defines the EMail vector icon as two Envelope entries, yellow with 0 and light yellow with 1,
 * read by index through Vectors.
 */
namespace SolbeRia.Art.VIcons
{
	class EMailIcon : AVIcon
	{
		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.EMail;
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
		/// Count is 2, so Index must be 0 or 1.
		/// </summary>
		public override IVIconElement Vectors(int Index)
		{
			return MyElements[Index];
		}

		#endregion Methods

		#region Fields

		IVIconElement[] MyElements = new IVIconElement[]
		{
			new IconElement(Symbols.Envelope,0,DrawColors.Yellow),
			new IconElement(Symbols.Envelope,1,DrawColors.LightYellow)
		};

		#endregion Fields
	}
}
