/*
 * Builds the text input icon from a dark grey box, a white inner box, black ABC text and a thin
 * red Rectangle. The hidden, password and select input icons reuse the outer box 5, 25, 90, 50.
 */
using System;
using System.Drawing;

namespace SolbeRia.Art.VIcons
{
	internal class InputTextIcon : AVIcon
	{
		public override Icons Name { get { return Icons.InputText; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Rectangle, DrawColors.DarkGrey,      new HCRectangle(5, 25, 90, 50)),
			new IconElement(Symbols.Rectangle, DrawColors.White, new HCRectangle(12, 32, 76,36)),
			new IconElement(Symbols.ABC,  DrawColors.Black,          new HCRectangle(20, 30, 40, 42)),
			new IconElement(Symbols.Rectangle, DrawColors.Red,         new HCRectangle(65, 40, 4, 22)),
		};
	}
}
