/*
 * Builds the select input icon from five elements: an outer box, a white area, a grey area, ABC
 * text and a black CaretDown.
 */
using System;
using System.Drawing;

namespace SolbeRia.Art.VIcons
{
	internal class InputSelectIcon : AVIcon
	{
		public override Icons Name { get { return Icons.InputSelect; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		/// <summary>
		/// The white area 12, 32, 50, 36 and the grey area 63, 32, 24, 36 split the text input's
		/// inner width, with 12 plus 50 giving 62, one short of 63. The CaretDown, 65, 41, 20, 20,
		/// lies inside the grey area's span.
		/// </summary>
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Rectangle, DrawColors.DarkGrey,      new HCRectangle(5, 25, 90, 50)),
			new IconElement(Symbols.Rectangle, DrawColors.White, new HCRectangle(12, 32, 50,36)),
			new IconElement(Symbols.Rectangle, DrawColors.Grey, new HCRectangle(63, 32, 24,36)),
			new IconElement(Symbols.ABC,  DrawColors.Black,          new HCRectangle(20, 30, 40, 42)),
			new IconElement(Symbols.CaretDown, DrawColors.Black,          new HCRectangle(65, 41, 20, 20)),
		};
	}
}
