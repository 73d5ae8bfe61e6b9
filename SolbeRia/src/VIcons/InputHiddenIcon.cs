/*
 * Builds the hidden input icon from four elements, listed in the order Vectors returns them.
 */
using System;
using System.Drawing;

namespace SolbeRia.Art.VIcons
{
	internal class InputHiddenIcon : AVIcon
	{
		public override Icons Name { get { return Icons.InputHidden; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		/// <summary>
		/// The purple inner rectangle 12, 32, 76, 36 is the outer 5, 25, 90, 50 with each start
		/// moved by 7 and each size reduced by 14. The text, password and multiline input icons use
		/// the same inset.
		/// </summary>
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Rectangle, DrawColors.DarkGrey,      new HCRectangle(5, 25, 90, 50)),
			new IconElement(Symbols.Rectangle, DrawColors.Purple, new HCRectangle(12, 32, 76,36)),
			new IconElement(Symbols.ABC,  DrawColors.White,          new HCRectangle(20, 30, 40, 42)),
			new IconElement(Symbols.Rectangle, DrawColors.White,         new HCRectangle(65, 40, 4, 22)),
		};
	}
}
