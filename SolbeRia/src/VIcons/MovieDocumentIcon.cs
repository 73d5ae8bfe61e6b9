/*
 * Builds the movie document icon from a Document in red and light red parts, with a white Cyratro
 * element given the rectangle 21, 33, 60, 60.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class MovieDocumentIcon : AVIcon
	{
		public override Icons Name { get { return Icons.MovieDocument; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Document, 0, DrawColors.Red),
			new IconElement(Symbols.Document, 1, DrawColors.LightRed),
			new IconElement(Symbols.Cyratro,  DrawColors.White,   new HCRectangle(21, 33, 60, 60))
		};
	}
}
