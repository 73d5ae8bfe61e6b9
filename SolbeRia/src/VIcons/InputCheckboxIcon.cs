/*
 * Builds the checkbox input icon from a dark grey Rectangle, a smaller white Rectangle and a green
 * Check.
 */
using System;
using System.Drawing;

namespace SolbeRia.Art.VIcons
{
	internal class InputCheckboxIcon : AVIcon
	{
		public override Icons Name { get { return Icons.InputCheckbox; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		/// <summary>
		/// The white rectangle's numbers 22, 22, 56, 56 are the outer 15, 15, 70, 70 with each
		/// start moved in by 7 and each size reduced by 14.
		/// </summary>
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Rectangle, DrawColors.DarkGrey, new HCRectangle(15, 15, 70, 70)),
			new IconElement(Symbols.Rectangle, DrawColors.White, new HCRectangle(22, 22, 56,56)),
			new IconElement(Symbols.Check,  DrawColors.Green,          new HCRectangle(30, 30, 40, 42)),
		};
	}
}
