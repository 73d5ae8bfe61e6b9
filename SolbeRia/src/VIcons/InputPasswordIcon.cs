/*
 * Builds the password input icon from the text input's dark grey and white boxes, three black
 * Circle elements where that icon has its ABC text, and a red narrow Rectangle.
 */
using System;
using System.Drawing;

namespace SolbeRia.Art.VIcons
{
	internal class InputPasswordIcon : AVIcon
	{
		public override Icons Name { get { return Icons.InputPassword; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		
		
		/// <summary>
		/// The circles' first numbers 20, 40 and 60 step by 20 with size 14, and the red rectangle
		/// starts at 80 where the text icon's starts at 65.
		/// </summary>
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Rectangle, DrawColors.DarkGrey,      new HCRectangle(5, 25, 90, 50)),
			new IconElement(Symbols.Rectangle, DrawColors.White, new HCRectangle(12, 32, 76,36)),
			new IconElement(Symbols.Circle,  DrawColors.Black,          new HCRectangle(20, 44, 14, 14)),
			new IconElement(Symbols.Circle,  DrawColors.Black,          new HCRectangle(40, 44, 14, 14)),
			new IconElement(Symbols.Circle,  DrawColors.Black,          new HCRectangle(60, 44, 14, 14)),
			new IconElement(Symbols.Rectangle, DrawColors.Red,         new HCRectangle(80, 40, 4, 22)),
		};
	}
}
