/*
 * Builds the image icon from a blue PhotoFrame followed by two Photo elements with integer
 * arguments 0 and 1, none of them given a rectangle. The image grid, image sequence and image
 * viewer icons repeat this triple.
 */
using System;
using System.Drawing;

namespace SolbeRia.Art.VIcons
{
	internal class ImageIcon : AVIcon
	{
		public override Icons Name { get { return Icons.Image; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.PhotoFrame, 1, DrawColors.Blue),
			new IconElement(Symbols.Photo, 0, DrawColors.LightYellow),
			new IconElement(Symbols.Photo, 1, DrawColors.LightGreen)
		};
	}
}
