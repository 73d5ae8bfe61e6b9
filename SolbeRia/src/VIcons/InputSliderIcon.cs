/*
 * Builds the slider input icon from a bar split into a green and a dark grey Rectangle, then a
 * grey Circle with a smaller white Circle over it.
 */
using System;
using System.Drawing;

namespace SolbeRia.Art.VIcons
{
	internal class InputSliderIcon : AVIcon
	{
		public override Icons Name { get { return Icons.InputSlider; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		/// <summary>
		/// The two halves start at 5 and 50 with width 45 each, so the first ends, at 5 plus 45,
		/// where the second begins.
		/// </summary>
		private IVIconElement[] MyElements = new IVIconElement[]{
			
			new IconElement(Symbols.Rectangle, DrawColors.Green,         new HCRectangle(5, 45, 45, 10)),
			new IconElement(Symbols.Rectangle, DrawColors.DarkGrey,      new HCRectangle(50, 45, 45, 10)),
			new IconElement(Symbols.Circle,  DrawColors.Grey,          new HCRectangle(35, 35, 30, 30)),
			new IconElement(Symbols.Circle,  DrawColors.White,          new HCRectangle(42, 42, 16, 16)),
		};
	}
}
