/*
 * Builds the Color vector icon from six Segment elements. Each one is made by GetSegment from an
 * Angle and a colour.
 */
using System.Drawing;

namespace SolbeRia.Art.VIcons
{
	class ColorIcon : AVIcon
	{
		#region Methods

		/// <summary>
		/// Must stay static because the MyElements field initializer calls it, and C# field
		/// initializers cannot call instance methods.
		/// </summary>
		private static IVIconElement GetSegment(int Angle, DrawColors Color)
		{
			IVIconElement res = new IconElement(Symbols.Segment, Color);
			res.Options = IconElementOptions.CreateSegment(Angle, 60);
			return res;
		}

		#endregion Methods

		#region Properties

		public override Icons Name
		{
			get
			{
				return Icons.Color;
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
		/// The Angle values step by 60, the same number passed as CreateSegment's second argument,
		/// and the last one gives 300 + 60 = 360.
		/// </summary>
		IVIconElement[] MyElements = new IVIconElement[]
		{
			GetSegment(0,DrawColors.Red),
			GetSegment(60,DrawColors.Orange),
			GetSegment(120,DrawColors.Yellow),
			GetSegment(180,DrawColors.Green),
			GetSegment(240,DrawColors.Blue),
			GetSegment(300,DrawColors.Purple)
		};

		#endregion Fields
	}
}
