/*
 * Builds the option input icon from three Circle elements, dark grey, white and then black, with
 * rectangles 15,15,70,70, then 22,22,56,56, then 30,30,40,40, each starting further in and
 * smaller.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class InputOptionIcon : AVIcon
	{
		public override Icons Name { get { return Icons.InputOption; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Circle, DrawColors.DarkGrey, new HCRectangle(15, 15, 70, 70)),
			new IconElement(Symbols.Circle, DrawColors.White, new HCRectangle(22, 22, 56,56)),
			new IconElement(Symbols.Circle,  DrawColors.Black,          new HCRectangle(30, 30, 40, 40)),
		};
	}
}
