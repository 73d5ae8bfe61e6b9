/*
 * Builds the hot spot icon from twelve red Circle elements, each given its own rectangle. Count is
 * 12 and Vectors returns them in array order.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class HotSpotIcon : AVIcon
	{
		public override Icons Name { get { return Icons.HotSpot; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		/// <summary>
		/// Across the entries, the first two rectangle numbers cover every pair from 0, 27, 54 and
		/// 81 that contains a 0 or an 81, which makes twelve pairs, and the last two numbers stay
		/// 19. The pairs are listed with the second number 0, then the second number 81, then the
		/// first number 81, then the first number 0, so index 8 is (81, 27).
		/// </summary>
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Circle,  DrawColors.Red, new HCRectangle(0, 0, 19, 19)),
			new IconElement(Symbols.Circle,  DrawColors.Red, new HCRectangle(27, 0, 19, 19)),
			new IconElement(Symbols.Circle,  DrawColors.Red, new HCRectangle(54, 0, 19, 19)),
			new IconElement(Symbols.Circle,  DrawColors.Red, new HCRectangle(81, 0, 19, 19)),
			new IconElement(Symbols.Circle,  DrawColors.Red, new HCRectangle(0, 81, 19, 19)),
			new IconElement(Symbols.Circle,  DrawColors.Red, new HCRectangle(27, 81, 19, 19)),
			new IconElement(Symbols.Circle,  DrawColors.Red, new HCRectangle(54, 81, 19, 19)),
			new IconElement(Symbols.Circle,  DrawColors.Red, new HCRectangle(81, 81, 19, 19)),
			new IconElement(Symbols.Circle,  DrawColors.Red, new HCRectangle(81, 27, 19, 19)),
			new IconElement(Symbols.Circle,  DrawColors.Red, new HCRectangle(81, 54, 19, 19)),
			new IconElement(Symbols.Circle,  DrawColors.Red, new HCRectangle(0, 27, 19, 19)),
			new IconElement(Symbols.Circle,  DrawColors.Red, new HCRectangle(0, 54, 19, 19)),
		};
	}
}
