/*
 * Builds the multiline text input icon from a bordered box that holds ABC and OneTwoThree text,
 * plus a narrow red Rectangle, five elements in all.
 */
using System;
using System.Drawing;

namespace SolbeRia.Art.VIcons
{
	internal class InputMultilineTextIcon : AVIcon
	{
		public override Icons Name { get { return Icons.InputMultilineText; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		/// <summary>
		/// ABC and OneTwoThree have the same first number and size and differ only in the second
		/// number, 10 against 40. The box here is 5, 5, 90, 90 instead of the text input's 5, 25,
		/// 90, 50.
		/// </summary>
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Rectangle, DrawColors.DarkGrey,      new HCRectangle(5, 5, 90, 90)),
			new IconElement(Symbols.Rectangle, DrawColors.White, new HCRectangle(12, 12, 76, 76)),
			new IconElement(Symbols.ABC,  DrawColors.Black,          new HCRectangle(20, 10, 42, 42)),
			new IconElement(Symbols.OneTwoThree,  DrawColors.Black,          new HCRectangle(20, 40, 42, 42)),
			new IconElement(Symbols.Rectangle, DrawColors.Red,         new HCRectangle(65, 51, 4, 22)),
		};
	}
}
