/*
 * Builds the import library icon from a dark Book with no rectangle, then a PlusCircle in two
 * parts, integer arguments 1 and then 0, that share the rectangle 55, 55, 45, 45.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class ImportLibraryIcon : AVIcon
	{
		public override Icons Name { get { return Icons.ImportLibrary; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Book, DrawColors.Dark),
			new IconElement(Symbols.PlusCircle, 1, DrawColors.Green, new HCRectangle(55, 55, 45, 45)),
			new IconElement(Symbols.PlusCircle, 0, DrawColors.White, new HCRectangle(55, 55, 45, 45))
		};
	}
}
