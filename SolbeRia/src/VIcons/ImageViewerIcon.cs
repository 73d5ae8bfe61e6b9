/*
 * Builds the image viewer icon from a dark Frame with no rectangle, followed by the image icon's
 * triple placed at 13, 13, 74, 74. Its last Photo uses Green where the image icon uses LightGreen.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class ImageViewerIcon : AVIcon
	{
		public override Icons Name { get { return Icons.ImageViewer; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Frame,  DrawColors.Dark),
			new IconElement(Symbols.PhotoFrame, 1, DrawColors.Blue, new HCRectangle(13, 13, 74, 74)),
			new IconElement(Symbols.Photo, 0, DrawColors.LightYellow, new HCRectangle(13, 13, 74, 74)),
			new IconElement(Symbols.Photo, 1, DrawColors.Green, new HCRectangle(13, 13, 74, 74))
		};
	}
}
