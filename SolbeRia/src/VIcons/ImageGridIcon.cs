/*
 * Builds the image grid icon from four copies of the image icon's three parts, a blue PhotoFrame
 * plus light yellow and light green Photo elements. Each copy is given one shared rectangle.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class ImageGridIcon : AVIcon
	{
		public override Icons Name { get { return Icons.ImageGrid; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		/// <summary>
		/// The copies start at (0,5), (50,5), (50,45) and (0,45), with the last two numbers fixed
		/// at 47. The three entries of a copy must keep the same rectangle. Because Vectors indexes
		/// the flat array, index 3 is the second copy's PhotoFrame, and reordering whole triples
		/// changes which copy each index returns.
		/// </summary>
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.PhotoFrame, 1, DrawColors.Blue, new HCRectangle(0, 5, 47, 47)),
			new IconElement(Symbols.Photo, 0, DrawColors.LightYellow, new HCRectangle(0, 5, 47, 47)),
			new IconElement(Symbols.Photo, 1, DrawColors.LightGreen, new HCRectangle(0, 5, 47, 47)),
			new IconElement(Symbols.PhotoFrame, 1, DrawColors.Blue, new HCRectangle(50, 5, 47, 47)),
			new IconElement(Symbols.Photo, 0, DrawColors.LightYellow, new HCRectangle(50, 5, 47, 47)),
			new IconElement(Symbols.Photo, 1, DrawColors.LightGreen, new HCRectangle(50, 5, 47, 47)),
			new IconElement(Symbols.PhotoFrame, 1, DrawColors.Blue, new HCRectangle(50, 45, 47, 47)),
			new IconElement(Symbols.Photo, 0, DrawColors.LightYellow, new HCRectangle(50, 45, 47, 47)),
			new IconElement(Symbols.Photo, 1, DrawColors.LightGreen, new HCRectangle(50, 45, 47, 47)),
			new IconElement(Symbols.PhotoFrame, 1, DrawColors.Blue, new HCRectangle(0, 45, 47, 47)),
			new IconElement(Symbols.Photo, 0, DrawColors.LightYellow, new HCRectangle(0, 45, 47, 47)),
			new IconElement(Symbols.Photo, 1, DrawColors.LightGreen, new HCRectangle(0, 45, 47, 47)),
		};
	}
}
