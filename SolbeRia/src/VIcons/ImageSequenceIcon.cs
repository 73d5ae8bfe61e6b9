/*
 * Builds the image sequence icon from three copies of the image icon's PhotoFrame and Photo
 * triple, nine elements in all.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class ImageSequenceIcon : AVIcon
	{
		public override Icons Name { get { return Icons.ImageSequence; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		/// <summary>
		/// Each triple shares one rectangle whose first two numbers go (0,5), (26,26), (48,48),
		/// with the last two fixed at 47. So Vectors indexes 0 to 2 give the first copy, 3 to 5 the
		/// second and 6 to 8 the third.
		/// </summary>
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.PhotoFrame, 1, DrawColors.Blue, new HCRectangle(0, 5, 47, 47)),
			new IconElement(Symbols.Photo, 0, DrawColors.LightYellow, new HCRectangle(0, 5, 47, 47)),
			new IconElement(Symbols.Photo, 1, DrawColors.LightGreen, new HCRectangle(0, 5, 47, 47)),
			new IconElement(Symbols.PhotoFrame, 1, DrawColors.Blue, new HCRectangle(26, 26, 47, 47)),
			new IconElement(Symbols.Photo, 0, DrawColors.LightYellow, new HCRectangle(26, 26, 47, 47)),
			new IconElement(Symbols.Photo, 1, DrawColors.LightGreen, new HCRectangle(26, 26, 47, 47)),
			new IconElement(Symbols.PhotoFrame, 1, DrawColors.Blue, new HCRectangle(48, 48, 47, 47)),
			new IconElement(Symbols.Photo, 0, DrawColors.LightYellow, new HCRectangle(48, 48, 47, 47)),
			new IconElement(Symbols.Photo, 1, DrawColors.LightGreen, new HCRectangle(48, 48, 47, 47)),
		};
	}
}
