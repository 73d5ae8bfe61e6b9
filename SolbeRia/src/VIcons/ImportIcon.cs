/*
 * Builds the import icon from a Document in two parts, green and light green, plus a white
 * PlusCircle given the rectangle 27, 31, 46, 46, which gives Count 3.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class ImportIcon : AVIcon
	{
		public override Icons Name { get { return Icons.Import; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Document, 0, DrawColors.Green),
			new IconElement(Symbols.Document, 1, DrawColors.LightGreen),
			new IconElement(Symbols.PlusCircle, DrawColors.White, new HCRectangle(27, 31, 46, 46))
		};
	}
}
