/*
 * Builds the grayscale icon from a dark PhotoFrame and two Photo elements. The two Photo elements
 * differ only in their integer argument, 0 or 1, and in their shade, light or dark grey.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class GrayscaleIcon : AVIcon
	{
		public override Icons Name { get { return Icons.Grayscale; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.PhotoFrame,  DrawColors.Dark),
			new IconElement(Symbols.Photo, 0, DrawColors.LightGrey),
			new IconElement(Symbols.Photo, 1, DrawColors.DarkGrey)
		};
	}
}
